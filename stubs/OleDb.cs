// 替身：Jet OLE DB（System.Data.OleDb）。Mono 自带的 System.Data.OleDb 只会抛出 "OleDb is not implemented"，Jet 在此也不可得。
// 这里只有页面调用到的类型与成员，工作交给 Mono.Data.Sqlite，打开连接串 Data Source 所指的文件（SQLite 格式）。
// 与 Jet 一样：select top N ... 即 ... limit N；delete * from 即 delete from；? 按位置绑定；
// 日期格式的文本存为日期（AddTime），按时间排序；读取器一次读完全部行，页面未关闭的读取器不会挡住之后的写入。
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            string file = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value;
            Sqlite = new SqliteConnection("Data Source=" + file.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True");
        }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter { Value = value };
            Add(parameter);
            return parameter;
        }

        /// <summary>
        /// The name and type are dropped, so the parameter holds a null Value until it is set; the
        /// library's Add(string, OleDbType) gives the new parameter that name and type.
        /// </summary>
        public OleDbParameter Add(string name, OleDbType type) { return AddWithValue(name, null); }
    }

    public class OleDbCommand
    {
        readonly string text;
        readonly OleDbConnection connection;
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string text, OleDbConnection connection)
        {
            this.text = text;
            this.connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            string sql = Regex.Replace(text, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            sql = Regex.Replace(sql, @"^\s*delete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(sql, connection.Sqlite);
            foreach (OleDbParameter parameter in Parameters)
            {
                DateTime date;
                object value = parameter.Value;
                if (value is string && DateTime.TryParseExact((string)value, "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                    value = date;
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite()) return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            DataTable table = new DataTable();
            using (SqliteCommand command = ToSqlite()) new SqliteDataAdapter(command).Fill(table);
            return new OleDbDataReader(table);
        }
    }

    public class OleDbDataReader : IEnumerable
    {
        readonly DataTable table;
        int row = -1;

        internal OleDbDataReader(DataTable table) { this.table = table; }

        public bool Read() { return ++row < table.Rows.Count; }

        public object this[string name] { get { return table.Rows[row][name]; } }

        /// <summary>
        /// Enumerates the row views of the table that is already filled and leaves the Read
        /// position alone, whereas the library's reader yields records by reading forward, so
        /// enumerating it uses the reader up.
        /// </summary>
        public IEnumerator GetEnumerator() { return table.DefaultView.GetEnumerator(); }
    }

    public class OleDbDataAdapter
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(string text, OleDbConnection connection) { command = new OleDbCommand(text, connection); }

        public int Fill(DataSet dataSet, string table)
        {
            using (SqliteCommand sqlite = command.ToSqlite()) return new SqliteDataAdapter(sqlite).Fill(dataSet, table);
        }
    }
}
