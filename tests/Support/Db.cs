/*
 * Opens a new connection for each call from the ERP connection string in the test config. Values
 * are bound as @p0, @p1 ... in argument order. Each call returns the first column of the first
 * row, that value as an int, or a filled table, and Employee seeds a row through Id.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace QuadeTra.EmployeeManage.Tests.Support
{
    /// <summary>Reads and seeds the test database directly (values always as parameters @p0, @p1 ...).</summary>
    public static class Db
    {
        private static int counter;

        /// <summary>A code no other test or run has used.</summary>
        public static string Unique(string prefix)
        {
            // Ticks / 10000 is milliseconds, cut to the last eight digits and followed by a
            // counter that rises on each call. For prefix W, 12345678 ms and the first call, the
            // result is W123456781.
            return prefix + (DateTime.Now.Ticks / 10000 % 100000000) + (++counter);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = Command(connection, sql, values))
            {
                // The connection and command are disposed as soon as the scalar is read.
                return command.ExecuteScalar();
            }
        }

        public static int Id(string sql, params object[] values)
        {
            // Convert.ToInt32 accepts both the long that PostgreSQL returns for count(*) and int
            // keys from RETURNING.
            return Convert.ToInt32(Scalar(sql, values));
        }

        public static DataTable Table(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = Command(connection, sql, values))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>An employee of the type under the root Fda and District; returns its EmployeeID.</summary>
        public static int Employee(string code, string name, int employeeTypeID)
        {
            // The employee is placed under FdaID 1 and DistrictID 1 with Flag 1, and RETURNING
            // hands back the new key as the scalar.
            return Id("INSERT INTO Employee (Code, Name, Sex, FdaID, DistrictID, EmployeeTypeID, Flag) VALUES (@p0, @p1, '男', 1, 1, @p2, 1) RETURNING EmployeeID",
                code, name, employeeTypeID);
        }

        /// <summary>
        /// The caller owns the opened connection and has to dispose it.
        /// </summary>
        public static NpgsqlConnection Open()
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ERP"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // A null value is sent as DBNull.Value, so SQL NULL is stored. The names p0, p1
                // ... match the placeholders by position.
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
