/*
 * These xUnit tests drive the main form through the Gui helper and check the exact dialog text it
 * shows, along with what reaches the MariaDB databases through Db. Each test is built by the Steps
 * constructor, which makes Source, and then by this constructor, which makes Target. Most tests
 * first write Source to an XML file through the Export tab with Export, and then open that file
 * against Target with OpenForSync. The refusal tests check the message and that nothing changed,
 * while the sync tests compare the target schema with what the file describes.
 */
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SQLObjectScripter.Tests
{
    //the rules and error paths that the jobs rest on
    public class RuleTests : Steps
    {
        public RuleTests()
        {
            // Target is made with no statements after the base constructor has built Source, and
            // xUnit runs both constructors again for every test.
            Db.Make(Target);
        }

        [Fact]
        public void ConnectWithoutServerOrToNone()
        {
            Gui.Run(form =>
            {
                // Each triple lists the tab page, then its server combo box, then its connect
                // button, so both tabs face the same two checks.
                foreach (string[] tab in new[] { new[] { "tpgExport", "cboSqlServers", "btnConnect" }, new[] { "tpgSync", "cboSqlServersSync", "btnConnectSync" } })
                {
                    form.Tab(tab[0]);
                    Assert.Equal(new[] { "No Server Selected: Select SQL Server or Type Name of Server first" }, Gui.Dialogs(() => form.Press(tab[2])));
                    // A name under the reserved .invalid domain can never resolve, so the connect
                    // attempt has to fail inside SMO.
                    form.Find<ComboBox>(tab[1]).Text = "no-such-server.invalid";
                    // Single also proves that the failed connect shows exactly one dialog.
                    string shown = Gui.Dialogs(() => form.Press(tab[2])).Single();
                    Assert.StartsWith("SMO Exception: ", shown);
                    Assert.Contains("Unable to connect", shown);
                }
            });
        }

        [Fact]
        public void LoadWithoutDatabase()
        {
            Gui.Run(form =>
            {
                form.Find<ComboBox>("cboSqlServers").Text = "localhost";
                form.Press("btnConnect");
                // Connecting without choosing a database makes Load refuse, and the table list
                // stays empty.
                Assert.Equal(new[] { "Select Database: No Database Selected" }, Gui.Dialogs(() => form.Press("btnLoad")));
                Assert.Empty(form.Items("lbxTables"));
                form.Tab("tpgSync");
                form.Find<ComboBox>("cboSqlServersSync").Text = "localhost";
                form.Press("btnConnectSync");
                Assert.Equal(new[] { "Select Database: No Database Selected" }, Gui.Dialogs(() => form.Press("btnLoadSync")));
            });
        }

        [Fact]
        public void NothingSelected()
        {
            string file = TempFile("scripter_nothing.xml");
            Gui.Run(form =>
            {
                Export(form, file);
                // Pressing create again right after the export reports that nothing is selected.
                Assert.Equal(new[] { "Nothing Selected: Select Objects first." }, Gui.Dialogs(() => form.Press("btnCreateXMLFile")));
                form.Tab("tpgSync");
                // The file is opened on the Synchronize tab without connecting first, so even with
                // everything selected the sync is refused.
                form.Find<TextBox>("txtXMLFilePath").Text = file;
                form.Press("btnOpenFile");
                form.Press("btnSelectAllObjSync");
                Assert.Equal(new[] { "Incomplete Data: Must connect to Database and Load XML File first." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
                // After a proper connect and reopen, nothing is selected yet, which gives the same
                // refusal.
                OpenForSync(form, file);
                Assert.Equal(new[] { "Incomplete Data: Must connect to Database and Load XML File first." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
            });
            // Neither refusal created anything in Target.
            Assert.Empty(Db.Rows(Target, "SHOW TABLES"));
        }

        [Fact]
        public void FileThatBreaksTheSchemaOrIsMissing()
        {
            string good = TempFile("scripter_good.xml");
            string bad = TempFile("scripter_bad.xml");
            Gui.Run(form =>
            {
                Export(form, good);
                // The search text matches both the opening and the closing tag, so the file stays
                // well-formed but uses an element name the schema does not know.
                File.WriteAllText(bad, File.ReadAllText(good).Replace("TableName>", "TableNam>"));
                form.Tab("tpgSync");
                // The three inputs are a file that breaks the schema, a path this test never
                // writes, and an empty path.
                foreach (string file in new[] { bad, TempFile("scripter_missing.xml"), "" })
                {
                    form.Find<TextBox>("txtXMLFilePath").Text = file;
                    string shown = Gui.Dialogs(() => form.Press("btnOpenFile")).Single();
                    Assert.StartsWith("Invalid XML File: ", shown);
                    // Only the schema-breaking file has a message that names the unknown element.
                    if (file == bad)
                        Assert.Contains("TableNam", shown);
                    Assert.Empty(form.Items("lbxSyncTbls"));
                    Assert.Empty(form.Items("lbxSyncFns"));
                }
            });
        }

        [Fact]
        public void SynchronizeTwiceChangesNothing()
        {
            string file = TempFile("scripter_twice.xml");
            string[] show = { "SHOW CREATE TABLE customer", "SHOW CREATE TABLE basket", "SHOW CREATE VIEW best_customers", "SHOW CREATE PROCEDURE baskets_of", "SHOW CREATE FUNCTION with_tax" };
            Gui.Run(form =>
            {
                Export(form, file);
                OpenForSync(form, file);
                form.Press("btnSelectAllObjSync");
                Assert.Equal(new[] { "Database Sync: Objects have been synchronized." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
                // Rows are added after the first sync so the second sync can show that it neither
                // drops the tables nor copies data.
                Db.Run(Target, "INSERT INTO customer (name) VALUES ('Cy')", "INSERT INTO basket (customer_id, total) VALUES (3, 5)");
                var before = show.Select(sql => Db.Rows(Target, sql)).ToList();
                form.Press("btnSelectAllObjSync");
                Assert.Equal(new[] { "Database Sync: Objects have been synchronized." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
                // The CREATE text of all five objects must match what it was before the repeat.
                Assert.Equal(before, show.Select(sql => Db.Rows(Target, sql)).ToList());
            });
            // The row inserted here is the only basket row, and Db.Rows joins the columns with a
            // bar.
            Assert.Equal(new[] { "3|5.00" }, Db.Rows(Target, "SELECT customer_id, total FROM basket"));
        }

        [Fact]
        public void SynchronizeAltersAnExistingTable()
        {
            string file = TempFile("scripter_alter.xml");
            // Target already holds a narrower customer table, with no email column and one row,
            // for the sync to change.
            Db.Run(Target, "CREATE TABLE customer (id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, name VARCHAR(20) NOT NULL)", "INSERT INTO customer (name) VALUES ('Dee')");
            Gui.Run(form =>
            {
                Export(form, file);
                OpenForSync(form, file);
                // Only customer is chosen, so the views and routines that depend on basket are
                // left alone.
                form.Find<ListBox>("lbxSyncTbls").SelectedItem = "customer";
                Assert.Equal(new[] { "Database Sync: Objects have been synchronized." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
            });
            // The name column is widened to 50 and email is added at the end, in place rather than
            // by recreating the table.
            Assert.Equal(new[] { "id|int(11)", "name|varchar(50)", "email|varchar(100)" },
                Db.Rows(Target, "SELECT COLUMN_NAME, COLUMN_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'customer' ORDER BY ORDINAL_POSITION"));
            // The existing row survives, and its new email column is empty.
            Assert.Equal(new[] { "1|Dee|" }, Db.Rows(Target, "SELECT * FROM customer"));
            // The indexes described in the file are added next to the existing primary key.
            Assert.Equal(new[] { "ix_customer_name", "PRIMARY", "ux_customer_email" }, Db.Rows(Target, "SELECT DISTINCT INDEX_NAME FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() ORDER BY 1"));
        }

        [Fact]
        public void StatementThatMariaDbRefuses()
        {
            string file = TempFile("scripter_refused.xml");
            Gui.Run(form =>
            {
                Export(form, file);
                OpenForSync(form, file);
                // Only the view is chosen, and the customer table it reads does not exist in
                // Target.
                form.Find<ListBox>("lbxSyncViews").SelectedItem = "best_customers";
                string shown = Gui.Dialogs(() => form.Press("btnSyncDB")).Single();
                // The MariaDB error text is passed through after a Sync Error prefix.
                Assert.StartsWith("Sync Error: Table '" + Target + ".customer' doesn't exist", shown);
            });
        }

        //each MariaDB type is exported as the SQL Server type that synchronizes back to it
        [Fact]
        public void SynchronizeKeepsEachType()
        {
            string file = TempFile("scripter_types.xml");
            // Source is made again with a single table that holds one column of each type,
            // including character set and default variants.
            Db.Make(Source, "CREATE TABLE kinds (a TINYINT NOT NULL, b SMALLINT, c INT, d BIGINT, e BIT, f DECIMAL(12,3), g FLOAT, h DOUBLE, i DATETIME, j TIMESTAMP NULL, "
                + "k CHAR(3) CHARACTER SET latin1, l CHAR(4), m VARCHAR(5) CHARACTER SET latin1, n VARCHAR(6) DEFAULT 'x', o TEXT CHARACTER SET latin1, p TEXT, "
                + "q LONGTEXT CHARACTER SET latin1, r LONGTEXT, s BINARY(7), t VARBINARY(8), u BLOB, v LONGBLOB, w UUID, x DECIMAL(5,0) DEFAULT 7, y LONGBLOB)");
            Gui.Run(form =>
            {
                Export(form, file);
                //SQL Server's numeric and xml, which MariaDB keeps as decimal and longtext
                File.WriteAllText(file, File.ReadAllText(file).Replace(">Decimal<", ">Numeric<").Replace(">NVarCharMax<", ">Xml<"));
                OpenForSync(form, file);
                form.Press("btnSelectAllObjSync");
                Assert.Equal(new[] { "Database Sync: Objects have been synchronized." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
            });
            // Identical SHOW CREATE output means every type, length, character set and default
            // came back unchanged.
            Assert.Equal(Db.Rows(Source, "SHOW CREATE TABLE kinds"), Db.Rows(Target, "SHOW CREATE TABLE kinds"));
        }
    }
}
