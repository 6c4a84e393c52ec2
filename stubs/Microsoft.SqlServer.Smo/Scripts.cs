// Replacement of SQL Server Management Objects (SMO) backed by MariaDB: views, stored procedures and
// functions, each a CREATE statement's header and body as SHOW CREATE gives them in their database.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Smo
{
    public abstract class ScriptedObject : SqlSmoObject
    {
        readonly string kind;
        string header;
        string body;

        protected ScriptedObject(Database parent, string name, string kind) : base(name, parent)
        {
            this.kind = kind;
        }

        /// <summary>
        /// Fixed to false here, whereas SMO reports whether the object is a system one.
        /// </summary>
        public bool IsSystemObject => false;

        //the CREATE statement up to the body, without DEFINER and the other clauses MariaDB adds
        public string TextHeader { get { Read(); return header; } set { header = value; } }

        public string TextBody { get { Read(); return body; } set { body = value; } }

        protected Database Database => (Database)Parent;

        public void Create() => Database.Execute(TextHeader + "\n" + TextBody);

        protected void Replace() => Database.Execute(Regex.Replace(TextHeader, @"^\s*CREATE\b", "CREATE OR REPLACE", RegexOptions.IgnoreCase) + "\n" + TextBody);

        protected void DropObject() => Database.Execute("DROP " + kind + " " + Quote(Name));

        void Read()
        {
            if (header != null || body != null)
                return;
            object[] row = Database.Query("SHOW CREATE " + kind + " " + Quote(Name))[0];
            string create = (string)row[kind == "VIEW" ? 1 : 2];
            body = kind == "VIEW"
                ? Regex.Match(create, @"\bVIEW `(?:``|[^`])*` AS (.*)$", RegexOptions.Singleline).Groups[1].Value
                : (string)Database.Query("SELECT ROUTINE_DEFINITION FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = @p0 AND ROUTINE_NAME = @p1", kind, Name)[0][0];
            header = Regex.Replace(create.Substring(0, create.Length - body.Length), @"^CREATE\s.*?\b" + kind + @"\s", "CREATE " + kind + " ", RegexOptions.Singleline);
            header = Regex.Replace(header, @"\s+", " ").Trim();
        }
    }

    public class View : ScriptedObject
    {
        public View(Database parent, string name) : base(parent, name, "VIEW") { }

        /// <summary>
        /// Alter reruns the header as CREATE OR REPLACE with the body, where SMO sends an ALTER
        /// VIEW.
        /// </summary>
        public void Alter() => Replace();

        //a view depends on the tables and views that its body selects from
        internal override IEnumerable<SqlSmoObject> Dependencies()
        {
            SmoCollection<Table> tables = Database.Tables;
            SmoCollection<View> views = Database.Views;
            foreach (Match m in Regex.Matches(TextBody, @"\b(?:from|join)[\s(]+`((?:``|[^`])*)`(?!\.)", RegexOptions.IgnoreCase))
            {
                string name = m.Groups[1].Value.Replace("``", "`");
                if (tables.Contains(name))
                    yield return tables[name];
                else if (views.Contains(name))
                    yield return views[name];
            }
        }
    }

    public class StoredProcedure : ScriptedObject
    {
        public StoredProcedure(Database parent, string name) : base(parent, name, "PROCEDURE") { }

        public void Drop() => DropObject();
    }

    public class UserDefinedFunction : ScriptedObject
    {
        public UserDefinedFunction(Database parent, string name) : base(parent, name, "FUNCTION") { }

        public void Alter() => Replace();
    }
}
