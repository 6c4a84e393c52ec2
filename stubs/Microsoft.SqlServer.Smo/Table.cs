// Replacement of SQL Server Management Objects (SMO) backed by MariaDB: tables with their columns,
// indexes and foreign keys, read from MariaDB's information_schema and made with its DDL.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum IndexKeyType { None, DriPrimaryKey, DriUniqueKey }

    public enum ForeignKeyAction { NoAction, Cascade, SetNull, SetDefault }

    public class Table : SqlSmoObject
    {
        SmoCollection<Column> columns;
        SmoCollection<Index> indexes;
        SmoCollection<ForeignKey> foreignKeys;

        //a new table, made by Create()
        public Table(Database parent, string name) : base(name, parent)
        {
            columns = new SmoCollection<Column>();
            indexes = new SmoCollection<Index>();
            foreignKeys = new SmoCollection<ForeignKey>();
        }

        //a table of the database, read when first asked for
        internal Table(Database parent, string name, bool stored) : base(name, parent) { }

        /// <summary>
        /// Fixed to false here; SMO reports whether the table is a system one.
        /// </summary>
        public bool IsSystemObject => false;

        public SmoCollection<Column> Columns { get { Read(); return columns; } }

        public SmoCollection<Index> Indexes { get { Read(); return indexes; } }

        public SmoCollection<ForeignKey> ForeignKeys { get { Read(); return foreignKeys; } }

        internal Database Database => (Database)Parent;

        //a table depends on the tables that its foreign keys reference
        internal override IEnumerable<SqlSmoObject> Dependencies()
        {
            SmoCollection<Table> tables = Database.Tables;
            return ForeignKeys.Select(fk => tables[fk.ReferencedTable]).Where(t => t != null);
        }

        public void Create()
        {
            Column identity = Columns.FirstOrDefault(c => c.Identity);
            Database.Execute("CREATE TABLE " + Quote(Name) + " (\n  "
                + string.Join(",\n  ", Columns.Select(c => c.Definition()).Concat(Indexes.Select(i => i.Definition())))
                + "\n)" + (identity != null ? " AUTO_INCREMENT=" + identity.IdentitySeed : ""));
            MarkStored();
        }

        //adds the columns and indexes added since the table was read
        public void Alter()
        {
            List<string> changes = Columns.Where(c => !c.Stored).Select(c => "ADD COLUMN " + c.Definition())
                .Concat(Indexes.Where(i => !i.Stored).Select(i => "ADD " + i.Definition())).ToList();
            if (changes.Count > 0)
                Database.Execute("ALTER TABLE " + Quote(Name) + " " + string.Join(", ", changes));
            MarkStored();
        }

        void MarkStored()
        {
            foreach (Column col in columns)
                col.Stored = true;
            foreach (Index ind in indexes)
                ind.Stored = true;
        }

        void Read()
        {
            if (columns != null)
                return;
            columns = new SmoCollection<Column>();
            indexes = new SmoCollection<Index>();
            foreignKeys = new SmoCollection<ForeignKey>();
            foreach (object[] r in Database.Query("SELECT c.COLUMN_NAME, c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, c.NUMERIC_SCALE, c.CHARACTER_SET_NAME, "
                + "c.IS_NULLABLE, c.EXTRA, c.COLUMN_DEFAULT, t.AUTO_INCREMENT FROM information_schema.COLUMNS c JOIN information_schema.TABLES t "
                + "ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = @p0 ORDER BY c.ORDINAL_POSITION", Name))
            {
                Column col = new Column(this, (string)r[0]);
                col.DataType = DataType.Read((string)r[1], r[2], r[3], r[4], r[5] as string);
                col.Nullable = (string)r[6] == "YES";
                col.Identity = ((string)r[7]).Contains("auto_increment");
                col.IdentitySeed = r[9] is DBNull ? 1 : Convert.ToInt64(r[9]);
                if (r[8] is string && (string)r[8] != "NULL")
                    col.AddDefaultConstraint().Text = (string)r[8];
                col.Stored = true;
                columns.Add(col);
            }
            foreach (object[] r in Database.Query("SELECT r.CONSTRAINT_NAME, r.REFERENCED_TABLE_NAME, r.UNIQUE_CONSTRAINT_NAME, r.DELETE_RULE, r.UPDATE_RULE, k.COLUMN_NAME, k.REFERENCED_COLUMN_NAME, "
                + "(SELECT COUNT(*) FROM information_schema.REFERENTIAL_CONSTRAINTS o WHERE o.CONSTRAINT_SCHEMA = r.CONSTRAINT_SCHEMA AND o.CONSTRAINT_NAME <= r.CONSTRAINT_NAME) "
                + "FROM information_schema.REFERENTIAL_CONSTRAINTS r JOIN information_schema.KEY_COLUMN_USAGE k ON k.CONSTRAINT_SCHEMA = r.CONSTRAINT_SCHEMA "
                + "AND k.TABLE_NAME = r.TABLE_NAME AND k.CONSTRAINT_NAME = r.CONSTRAINT_NAME WHERE r.CONSTRAINT_SCHEMA = DATABASE() AND r.TABLE_NAME = @p0 "
                + "ORDER BY r.CONSTRAINT_NAME, k.ORDINAL_POSITION", Name))
            {
                ForeignKey fk = foreignKeys[(string)r[0]];
                if (fk == null)
                {
                    fk = new ForeignKey(this, (string)r[0]);
                    fk.ReferencedTable = (string)r[1];
                    fk.ReferencedKey = (string)r[2];
                    fk.DeleteAction = ForeignKey.Action((string)r[3]);
                    fk.UpdateAction = ForeignKey.Action((string)r[4]);
                    // ID here counts the database's foreign keys whose names sort at or before
                    // this one, so the third by name gets 3; SMO's ID is the server's object ID.
                    fk.ID = Convert.ToInt32(r[7]);
                    foreignKeys.Add(fk);
                }
                fk.Columns.Add(new ForeignKeyColumn(fk, (string)r[5], (string)r[6]));
            }
            foreach (object[] r in Database.Query("SELECT INDEX_NAME, NON_UNIQUE, COLUMN_NAME FROM information_schema.STATISTICS "
                + "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0 ORDER BY INDEX_NAME <> 'PRIMARY', INDEX_NAME, SEQ_IN_INDEX", Name))
            {
                Index ind = indexes[(string)r[0]];
                if (ind == null)
                {
                    ind = new Index(this, (string)r[0]);
                    ind.IsUnique = Convert.ToInt32(r[1]) == 0;
                    // A clustered index is taken to be the primary key here, where SMO reads
                    // whether the index is clustered; every unique non-primary index becomes
                    // DriUniqueKey, where SMO keeps that for unique constraints and leaves unique
                    // indexes at None.
                    ind.IsClustered = ind.Name == "PRIMARY";
                    ind.IndexKeyType = ind.IsClustered ? IndexKeyType.DriPrimaryKey : ind.IsUnique ? IndexKeyType.DriUniqueKey : IndexKeyType.None;
                    ind.Stored = true;
                    indexes.Add(ind);
                }
                ind.IndexedColumns.Add(new IndexedColumn(ind, (string)r[2]));
            }
            //the plain index that holds a foreign key's columns is MariaDB's, part of that key
            foreach (ForeignKey fk in foreignKeys)
                foreach (Index ind in indexes.Where(i => i.IndexKeyType == IndexKeyType.None && i.IndexedColumns.Select(c => c.Name).SequenceEqual(fk.Columns.Select(c => c.Name))).ToList())
                    indexes.Remove(ind);
        }
    }

    public class DefaultConstraint
    {
        public string Text { get; set; }
    }

    public class Column : SqlSmoObject
    {
        public Column(Table parent, string name) : base(name, parent) { }

        public DataType DataType { get; set; }

        public bool Nullable { get; set; }

        public bool Identity { get; set; }

        public long IdentitySeed { get; set; }

        //MariaDB has no increment for each column
        public long IdentityIncrement { get; set; } = 1;

        public DefaultConstraint DefaultConstraint { get; private set; }

        internal bool Stored { get; set; }

        public DefaultConstraint AddDefaultConstraint() => DefaultConstraint = new DefaultConstraint();

        //changes the column in place
        public void Alter()
        {
            Table table = (Table)Parent;
            table.Database.Execute("ALTER TABLE " + Quote(table.Name) + " MODIFY COLUMN " + Definition());
        }

        internal string Definition() => Quote(Name) + " " + DataType.Sql() + (Nullable ? " NULL" : " NOT NULL")
            + (Identity ? " AUTO_INCREMENT" : "") + (DefaultConstraint != null ? " DEFAULT " + DefaultConstraint.Text : "");
    }

    public class Index : SqlSmoObject
    {
        public Index(Table parent, string name) : base(name, parent) { }

        public IndexKeyType IndexKeyType { get; set; }

        public bool IsClustered { get; set; }

        public bool IsUnique { get; set; }

        public SmoCollection<IndexedColumn> IndexedColumns { get; } = new SmoCollection<IndexedColumn>();

        internal bool Stored { get; set; }

        public void Drop()
        {
            Table table = (Table)Parent;
            //SQL Server lets an index go while a foreign key uses it; MariaDB does so only with the checks off
            table.Database.Execute("SET foreign_key_checks = 0; ALTER TABLE " + Quote(table.Name) + " DROP INDEX " + Quote(Name));
            table.Indexes.Remove(this);
        }

        internal string Definition()
        {
            string cols = " (" + string.Join(", ", IndexedColumns.Select(c => Quote(c.Name))) + ")";
            if (IndexKeyType == IndexKeyType.DriPrimaryKey)
                return "PRIMARY KEY" + cols;
            return (IsUnique || IndexKeyType == IndexKeyType.DriUniqueKey ? "UNIQUE KEY " : "KEY ") + Quote(Name) + cols;
        }
    }

    public class IndexedColumn : SqlSmoObject
    {
        public IndexedColumn(Index parent, string name) : base(name, parent) { }
    }

    public class ForeignKey : SqlSmoObject
    {
        //MariaDB's rules, in the order of ForeignKeyAction
        static readonly string[] Rules = { "NO ACTION", "CASCADE", "SET NULL", "SET DEFAULT" };

        public ForeignKey(Table parent, string name) : base(name, parent) { }

        public int ID { get; internal set; }

        //MariaDB checks each foreign key, always
        public bool IsChecked { get; set; } = true;

        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Fixed to false and read-only here; SMO reads NotForReplication from the server and lets
        /// it be set.
        /// </summary>
        public bool NotForReplication => false;

        public ForeignKeyAction DeleteAction { get; set; }

        public ForeignKeyAction UpdateAction { get; set; }

        public SmoCollection<ForeignKeyColumn> Columns { get; } = new SmoCollection<ForeignKeyColumn>();

        public string ReferencedKey { get; internal set; }

        public string ReferencedTable { get; set; }

        internal static ForeignKeyAction Action(string rule) => (ForeignKeyAction)Math.Max(0, Array.IndexOf(Rules, rule));

        //adds the key to its table at once
        public void Create()
        {
            Table table = (Table)Parent;
            table.Database.Execute("ALTER TABLE " + Quote(table.Name) + " ADD CONSTRAINT " + Quote(Name)
                + " FOREIGN KEY (" + string.Join(", ", Columns.Select(c => Quote(c.Name))) + ") REFERENCES " + Quote(ReferencedTable)
                + " (" + string.Join(", ", Columns.Select(c => Quote(c.ReferencedColumn))) + ")"
                + (DeleteAction != ForeignKeyAction.NoAction ? " ON DELETE " + Rules[(int)DeleteAction] : "")
                + (UpdateAction != ForeignKeyAction.NoAction ? " ON UPDATE " + Rules[(int)UpdateAction] : ""));
            if (!table.ForeignKeys.Contains(Name))
                table.ForeignKeys.Add(this);
        }

        public void Drop()
        {
            Table table = (Table)Parent;
            table.Database.Execute("ALTER TABLE " + Quote(table.Name) + " DROP FOREIGN KEY " + Quote(Name));
            table.ForeignKeys.Remove(this);
        }
    }

    public class ForeignKeyColumn : SqlSmoObject
    {
        public ForeignKeyColumn(ForeignKey parent, string name, string referencedColumn) : base(name, parent)
        {
            ReferencedColumn = referencedColumn;
        }

        public string ReferencedColumn { get; }
    }
}
