// Replacement of the web service that ran the client's SQL on the server: runs it on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace QuadeTra.CommonWeb
{
    public class ERPWeb
    {
        private static readonly Regex LeadingTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        // A word of SQL text; quoted values and comments match too, but give no word.
        private static readonly Regex Word = new Regex(@"'[^']*'|""[^""]*""|--[^\n]*|/\*.*?\*/|([A-Za-z_][A-Za-z0-9_]*)", RegexOptions.Singleline);
        // A column declaration of db/schema.sql (embedded into this assembly at build time).
        private static readonly Regex Declaration = new Regex(@"^\s+([A-Za-z_][A-Za-z0-9_]*)\s+(serial|integer|text|real|date)\b", RegexOptions.Multiline);
        private static readonly string[] DeclaredColumns = Declaration.Matches(Schema())
            .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        private readonly string connectionString;

        public ERPWeb(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Runs a query into a new DataSet holding one table of the given name. Values go as
        /// parameters @p0, @p1 ... A leading SQL Server "SELECT TOP n" becomes PostgreSQL's "LIMIT n".
        /// </summary>
        public bool LoadDBdata(string sql, string tableName, out DataSet ds, out string error, params object[] parameters)
        {
            ds = null;
            error = "";
            Match top = LeadingTop.Match(sql);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            try
            {
                DataSet result = new DataSet();
                using (NpgsqlConnection connection = Open())
                using (NpgsqlCommand command = Command(connection, null, sql, parameters))
                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                {
                    adapter.Fill(result, tableName);
                }
                Respell(result, sql);
                ds = result;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>Inserts every row of the table (all columns but the key) and writes each new key back into its row.</summary>
        public bool InsertSingleTableRecord(ref DataSet ds, string tableName, string keyColumn, out string error)
        {
            DataTable table = ds.Tables[tableName];
            List<DataColumn> columns = OtherColumns(table, keyColumn);
            string sql = "INSERT INTO " + tableName + " (" + string.Join(", ", columns.Select(c => c.ColumnName))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ") RETURNING " + keyColumn;
            return InTransaction(out error, (connection, transaction) =>
            {
                foreach (DataRow row in Rows(table))
                {
                    using (NpgsqlCommand command = Command(connection, transaction, sql, columns.Select(c => row[c]).ToArray()))
                    {
                        row[keyColumn] = command.ExecuteScalar();
                    }
                }
            });
        }

        /// <summary>Updates every other column of each row by its key, whatever the row's state.</summary>
        public bool UpdateOneKeyAllFieldTable(ref DataSet ds, string tableName, string keyColumn, out string error)
        {
            DataTable table = ds.Tables[tableName];
            List<DataColumn> columns = OtherColumns(table, keyColumn);
            string sql = "UPDATE " + tableName + " SET " + string.Join(", ", columns.Select((c, i) => c.ColumnName + " = @p" + i))
                + " WHERE " + keyColumn + " = @p" + columns.Count;
            return InTransaction(out error, (connection, transaction) =>
            {
                foreach (DataRow row in Rows(table))
                {
                    object[] values = columns.Select(c => row[c]).Concat(new[] { row[keyColumn] }).ToArray();
                    using (NpgsqlCommand command = Command(connection, transaction, sql, values))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            });
        }

        public bool DeleteOneKeyRecord(object keyValue, string tableName, string keyColumn, out string error)
        {
            return InTransaction(out error, (connection, transaction) =>
            {
                using (NpgsqlCommand command = Command(connection, transaction, "DELETE FROM " + tableName + " WHERE " + keyColumn + " = @p0", keyValue))
                {
                    command.ExecuteNonQuery();
                }
            });
        }

        /// <summary>The first letter of each character's pinyin, upper case (张三 gives ZS).</summary>
        public string GetPyCode(string name)
        {
            return Initials(name, RimeTable.Pinyin);
        }

        /// <summary>The first letter of each character's Wubi code, upper case (张三 gives XD).</summary>
        public string GetWbCode(string name)
        {
            return Initials(name, RimeTable.Wubi);
        }

        private static string Initials(string name, IDictionary<char, char> table)
        {
            StringBuilder code = new StringBuilder();
            foreach (char c in name ?? "")
            {
                char initial;
                if (table.TryGetValue(c, out initial))
                {
                    code.Append(initial);
                }
                else if (c < 128 && char.IsLetterOrDigit(c))
                {
                    code.Append(char.ToUpperInvariant(c));
                }
            }
            return code.ToString();
        }

        /// <summary>
        /// PostgreSQL folds unquoted names to lower case; SQL Server returns a column as the query spells it
        /// or, for "*", as its table declares it. Gives each result column that spelling.
        /// </summary>
        private static void Respell(DataSet ds, string sql)
        {
            Dictionary<string, string> spellings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            IEnumerable<string> queryWords = Word.Matches(sql).Cast<Match>().Where(m => m.Groups[1].Success).Select(m => m.Groups[1].Value);
            foreach (string word in queryWords.Concat(DeclaredColumns))
            {
                if (!spellings.ContainsKey(word))
                    spellings.Add(word, word);
            }
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    string spelling;
                    if (spellings.TryGetValue(column.ColumnName, out spelling))
                        column.ColumnName = spelling;
                }
            }
        }

        private static string Schema()
        {
            using (StreamReader reader = new StreamReader(typeof(ERPWeb).Assembly.GetManifestResourceStream("schema.sql")))
            {
                return reader.ReadToEnd();
            }
        }

        private NpgsqlConnection Open()
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static NpgsqlCommand Command(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection, transaction);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        private bool InTransaction(out string error, Action<NpgsqlConnection, NpgsqlTransaction> work)
        {
            error = "";
            try
            {
                using (NpgsqlConnection connection = Open())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    work(connection, transaction);
                    transaction.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        private static List<DataColumn> OtherColumns(DataTable table, string keyColumn)
        {
            return table.Columns.Cast<DataColumn>()
                .Where(c => !string.Equals(c.ColumnName, keyColumn, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static IEnumerable<DataRow> Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
        }
    }
}
