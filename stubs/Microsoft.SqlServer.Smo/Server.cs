// Replacement of SQL Server Management Objects (SMO) backed by MariaDB: the servers, their databases
// and the collections of SQL Object Scripter, read from and run against MariaDB through MySqlConnector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoException : Exception
    {
        public SmoException(string message, Exception inner) : base(message, inner) { }
    }

    public static class SmoApplication
    {
        //a row for each MariaDB server that answers: here the one on this machine
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            // The table has only Server and Instance columns, and the localOnly flag is ignored;
            // SMO's table also has Name, IsClustered, Version and IsLocal, and it searches the
            // network unless localOnly is set.
            DataTable servers = new DataTable();
            servers.Columns.Add("Server");
            servers.Columns.Add("Instance");
            try
            {
                new Server(Environment.MachineName).Query(null, "SELECT 1");
                servers.Rows.Add(Environment.MachineName, "");
            }
            catch (SmoException) { }
            return servers;
        }
    }

    //a MariaDB server, reached as the current OS user: on this machine through its local socket
    public class Server
    {
        readonly string connectionString;

        public Server(string name)
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            if (name.Equals("localhost", StringComparison.OrdinalIgnoreCase) || name.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                csb.Server = "/run/mysqld/mysqld.sock";
                csb.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
                csb.Server = name;
            csb.UserID = Environment.UserName;
            csb.AllowUserVariables = true;
            connectionString = csb.ConnectionString;
        }

        public SmoCollection<Database> Databases
        {
            get
            {
                // Each read runs SHOW DATABASES again and gives new Database objects, so changes
                // made to one are not seen through the next read; SMO keeps one collection on the
                // Server.
                SmoCollection<Database> databases = new SmoCollection<Database>();
                foreach (object[] row in Query(null, "SHOW DATABASES"))
                    databases.Add(new Database(this, (string)row[0]));
                return databases;
            }
        }

        //the replacement reads each object's properties with the object
        public void SetDefaultInitFields(bool allFields) { }

        //runs a statement in a database (none: no database), its arguments as @p0, @p1, ...; MariaDB's refusal as SmoException
        internal List<object[]> Query(string database, string sql, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    conn.Open();
                    if (database != null)
                        conn.ChangeDatabase(database);
                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                }
            }
            catch (MySqlException ex)
            {
                throw new SmoException(ex.Message, ex);
            }
            return rows;
        }
    }

    public class Database : SqlSmoObject
    {
        static readonly string[] SystemDatabases = { "information_schema", "mysql", "performance_schema", "sys" };

        internal Database(Server server, string name) : base(name, null)
        {
            Server = server;
        }

        internal Server Server { get; }

        public bool IsSystemObject => Array.IndexOf(SystemDatabases, Name.ToLowerInvariant()) >= 0;

        public SmoCollection<Table> Tables => Objects("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", name => new Table(this, name, true));

        public SmoCollection<View> Views => Objects("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'VIEW' ORDER BY TABLE_NAME", name => new View(this, name));

        public SmoCollection<StoredProcedure> StoredProcedures => Objects("SELECT ROUTINE_NAME FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ROUTINE_NAME", name => new StoredProcedure(this, name));

        public SmoCollection<UserDefinedFunction> UserDefinedFunctions => Objects("SELECT ROUTINE_NAME FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'FUNCTION' ORDER BY ROUTINE_NAME", name => new UserDefinedFunction(this, name));

        internal List<object[]> Query(string sql, params object[] args) => Server.Query(Name, sql, args);

        internal void Execute(string sql) => Server.Query(Name, sql);

        SmoCollection<T> Objects<T>(string sql, Func<string, T> make) where T : SqlSmoObject
        {
            SmoCollection<T> objects = new SmoCollection<T>();
            foreach (object[] row in Query(sql))
                objects.Add(make((string)row[0]));
            return objects;
        }
    }

    //the objects of one kind, found by name as in SQL Server's default collation
    public class SmoCollection<T> : IEnumerable<T> where T : SqlSmoObject
    {
        readonly List<T> items = new List<T>();

        public int Count => items.Count;

        public T this[string name] => items.Find(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(string name) => this[name] != null;

        /// <summary>
        /// Duplicate names are accepted here, while SMO's collections throw on adding an object
        /// whose name is already present.
        /// </summary>
        public void Add(T obj) => items.Add(obj);

        internal void Remove(T obj) => items.Remove(obj);

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class SqlSmoObject
    {
        protected SqlSmoObject(string name, SqlSmoObject parent)
        {
            Name = name;
            Parent = parent;
        }

        public string Name { get; }

        internal SqlSmoObject Parent { get; }

        public Urn Urn => new Urn(GetType().Name, Name, Parent?.Urn);

        //what this object needs in place before it can be made
        internal virtual IEnumerable<SqlSmoObject> Dependencies() => new SqlSmoObject[0];

        internal static string Quote(string name) => "`" + name.Replace("`", "``") + "`";
    }

    public class Urn
    {
        readonly string name;
        readonly Urn parent;

        internal Urn(string type, string name, Urn parent)
        {
            Type = type;
            this.name = name;
            this.parent = parent;
        }

        public string Type { get; }

        public string GetNameForType(string type) => type == Type ? name : parent?.GetNameForType(type);

        public override string ToString() => (parent == null ? "" : parent + "/") + Type + "[@Name='" + name.Replace("'", "''") + "']";
    }
}
