/*
 * Static SQLite access. Each Query, Execute or Scalar call opens its own connection to the
 * configured file and disposes it afterwards. The first open in the process, or the first after
 * Database changes, runs the schema script, and also runs the seed script when the file did not
 * exist before. Arguments bind by position as @p0, @p1 and so on, and And builds matching filter
 * fragments.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 数据库访问：库文件取自配置项 Database，第一次使用时按 Data/schema.sql 建表并载入 Data/seed.sql
    /// </summary>
    public static class DbHelper
    {
        private static string _database = ConfigurationManager.AppSettings["Database"] ?? "bpm_ma.db";
        private static bool _ready;

        /// <summary>
        /// 库文件路径，相对路径取自程序目录
        /// </summary>
        public static string Database
        {
            get { return _database; }
            // Clearing _ready makes the next open run the scripts against the new file.
            set { _database = value; _ready = false; }
        }

        private static string ProgramFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        private static SqliteConnection Open()
        {
            string file = Path.Combine(ProgramFolder, Database);
            // Checked before Open, which creates a missing file, so seed data goes only into a
            // newly created database.
            bool created = !File.Exists(file);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3");
            conn.Open();
            if (!_ready)
            {
                // The schema script also runs against an existing file on the first open, so it
                // must be able to run again over tables it already created.
                RunScript(conn, "schema.sql");
                if (created) RunScript(conn, "seed.sql");
                _ready = true;
            }
            return conn;
        }

        private static void RunScript(SqliteConnection conn, string name)
        {
            string file = Path.Combine(Path.Combine(ProgramFolder, "Data"), name);
            // A missing script is skipped without error.
            if (!File.Exists(file)) return;
            using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(file), conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // Null arguments are bound as DBNull, so they reach SQL as NULL.
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 查询，参数依次为 @p0、@p1 ...
        /// </summary>
        public static DataTable Query(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(Command(conn, sql, args)))
            {
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 查询条件" AND column op @pN"，值为空时不作条件；op 为 LIKE 时按包含匹配
        /// </summary>
        public static string And(List<object> args, string column, object value, string op = "=")
        {
            if (value == null || value as string == "") return "";
            args.Add(op == "LIKE" ? "%" + value + "%" : value);
            // The placeholder number is the value's position in args, so pass the same list to
            // Query. Example: an empty list and "01" give " AND ocode = @p0"; LIKE with "ab" binds
            // "%ab%".
            return " AND " + column + " " + op + " @p" + (args.Count - 1);
        }

        /// <summary>
        /// 取表的下一个系统代码 ccode
        /// </summary>
        public static string NewCode(string table)
        {
            // The INTEGER cast takes the numeric maximum: ccodes 1, 2 and 10 give 11. An empty
            // table gives 1.
            return Convert.ToString(Scalar("SELECT IFNULL(MAX(CAST(ccode AS INTEGER)), 0) + 1 FROM " + table));
        }
    }
}
