// Replacement of the shared WinForms library's filter entry: one condition of a filter form.
namespace QuadeTra.SharedWinForm
{
    public class ClsFilter
    {
        /// <summary>What the condition line shows.</summary>
        public string Text;

        public object Value1;

        public object Value2;
    }
}
