/*
 * Carries one chosen item out of a selection form: Title holds the text shown to the user,
 * FieldName the record's ID as a string.
 */
namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 选择窗口返回的一项：显示名称与其ID
    /// </summary>
    public class DataField
    {
        private string title;
        private string fieldName;

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// ID(字符串)
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
    }
}
