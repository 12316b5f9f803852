// Replacement of the shared pickers library's filtered table editor view: the rows of a table with one column fixed to a value.
namespace QuadeTra.SharedSelect
{
    public class DataBaseExpandView : DataBaseView
    {
        /// <summary>Lists rows where filterColumn = filterValue; new rows get that value; the column is hidden.</summary>
        public DataBaseExpandView(string tableName, string keyField, string title, string filterColumn, object filterValue)
            : base(tableName, keyField, title, filterColumn, filterValue)
        {
        }
    }
}
