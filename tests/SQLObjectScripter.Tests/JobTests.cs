/*
 * Runs each of the program's jobs end to end through its main form against the MariaDB server.
 * Every test starts the form with Gui.Run, drives controls by name, and asserts on labels, list
 * contents and dialog texts; some tests also check the exported XML file or the databases
 * themselves. Export tests first load Source through LoadSource. Sync tests first export it to a
 * temp file and open that file on the Synchronize tab. Synchronize and ConnectSync recreate Target
 * empty with Db.Make first. Tests run one at a time because they share the databases and file
 * names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SQLObjectScripter.Tests
{
    //one test for each job of the program, through its main form
    public class JobTests : Steps
    {
        [Fact]
        public void Start()
        {
            Gui.Run(form =>
            {
                Assert.Equal("SQL 2005 Object Scripter", form.Text);
                Assert.Equal("Export Database", form.Find<TabPage>("tpgExport").Text);
                Assert.Equal("Synchronize Database", form.Find<TabPage>("tpgSync").Text);
                Assert.NotNull(form.Icon);
                // Before any database is loaded, all four count labels are empty.
                Assert.All(new[] { "lblTableCount", "lblViewCount", "lblStoredProcCount", "lblFunctionCount" }, l => Assert.Equal("", form.Find<Label>(l).Text));
            });
        }

        [Fact]
        public void FindServers()
        {
            Gui.Run(form =>
            {
                ComboBox servers = form.Find<ComboBox>("cboSqlServers");
                // Each load button is pressed with its own tab in front. After either one, both
                // tabs' server lists must hold exactly one entry, this machine's name.
                foreach (string[] tab in new[] { new[] { "tpgExport", "btnLoadExportDBs" }, new[] { "tpgSync", "btnLoadSyncDBs" } })
                {
                    form.Tab(tab[0]);
                    form.Press(tab[1]);
                    Assert.Equal(new[] { Environment.MachineName }, servers.Items.Cast<string>());
                    Assert.Equal(new[] { Environment.MachineName }, form.Find<ComboBox>("cboSqlServersSync").Items.Cast<string>());
                }
                // The found server is chosen rather than typed. Connecting to it must then list
                // the Source database.
                servers.SelectedIndex = 0;
                form.Tab("tpgExport");
                form.Press("btnConnect");
                Assert.Contains(Source, form.Find<ComboBox>("cboDatabases").Items.Cast<string>());
            });
        }

        [Fact]
        public void ConnectExport()
        {
            Gui.Run(form =>
            {
                form.Find<ComboBox>("cboSqlServers").Text = "localhost";
                form.Press("btnConnect");
                string[] databases = form.Find<ComboBox>("cboDatabases").Items.Cast<string>().ToArray();
                Assert.Contains(Source, databases);
                // The server's system schemas must be left out of the database list.
                Assert.Empty(databases.Intersect(new[] { "information_schema", "mysql", "performance_schema", "sys" }));
            });
        }

        [Fact]
        public void LoadDatabase()
        {
            Gui.Run(form =>
            {
                LoadSource(form);
                // The lists are in name order (basket before customer), unlike the dependency
                // order that CreateXmlFile expects in the file.
                Assert.Equal(new[] { "basket", "customer" }, form.Items("lbxTables"));
                Assert.Equal(new[] { "best_customers", "customer_totals" }, form.Items("lbxViews"));
                Assert.Equal(new[] { "baskets_of" }, form.Items("lbxStoredProcs"));
                Assert.Equal(new[] { "with_tax" }, form.Items("lbxFunctions"));
                Assert.Equal("2 Tables", form.Find<Label>("lblTableCount").Text);
                Assert.Equal("2 Views", form.Find<Label>("lblViewCount").Text);
                // Count labels have no singular form: one procedure reads "1 Stored Procedures".
                Assert.Equal("1 Stored Procedures", form.Find<Label>("lblStoredProcCount").Text);
                Assert.Equal("1 Functions", form.Find<Label>("lblFunctionCount").Text);
            });
        }

        [Fact]
        public void SelectAndClearExport()
        {
            Gui.Run(form =>
            {
                LoadSource(form);
                form.Press("btnSelectAllObj");
                Assert.Equal("2 Tables Selected", form.Find<Label>("lblSelTbls").Text);
                Assert.Equal("2 Views Selected", form.Find<Label>("lblSelVws").Text);
                // The procedures label uses the short form "SP's".
                Assert.Equal("1 SP's Selected", form.Find<Label>("lblSelProcs").Text);
                Assert.Equal("1 Functions Selected", form.Find<Label>("lblSelFns").Text);
                form.Press("btnClearAllObj");
                Assert.Equal("0 Tables Selected", form.Find<Label>("lblSelTbls").Text);
                Assert.Equal("0 Functions Selected", form.Find<Label>("lblSelFns").Text);
                // The views page is brought to the front so its own buttons can be pressed.
                // btnSelVws selects only the views list.
                form.Tab("tpgViews");
                form.Press("btnSelVws");
                Assert.Equal(2, form.Find<ListBox>("lbxViews").SelectedItems.Count);
                form.Press("btnClrSelVws");
                Assert.Equal("0 Views Selected", form.Find<Label>("lblSelVws").Text);
                // Selecting an item directly, with no button, must update the label too.
                form.Find<ListBox>("lbxStoredProcs").SetSelected(0, true);
                Assert.Equal("1 SP's Selected", form.Find<Label>("lblSelProcs").Text);
            });
        }

        [Fact]
        public void CreateXmlFile()
        {
            string file = TempFile("scripter_export.xml");
            Gui.Run(form =>
            {
                // The file is deleted inside the run, so the later checks prove this export wrote
                // it.
                File.Delete(file);
                LoadSource(form);
                form.Press("btnSelectAllObj");
                // Dialogs answers the save dialog with the file path and then the confirmation
                // box. The message ends with the path, a space, a newline and "has been created.".
                var shown = Gui.Dialogs(() => form.Press("btnCreateXMLFile"), file);
                Assert.Contains(shown, s => s.EndsWith(file + " \nhas been created."));
                // Creating the file also clears the selection.
                Assert.Equal("0 Tables Selected", form.Find<Label>("lblSelTbls").Text);
            });
            XElement db = XElement.Load(file);
            Assert.Equal(Source, (string)db.Element("DBName"));
            // The file lists objects in dependency order: customer before basket, which references
            // it, and customer_totals before best_customers, which selects from it.
            Assert.Equal(new[] { "customer", "basket" }, db.Descendants("TableName").Select(e => (string)e));
            Assert.Equal(new[] { "customer_totals", "best_customers" }, db.Descendants("ViewName").Select(e => (string)e));
            XElement basket = db.Descendants("SQLTable").Single(t => (string)t.Element("TableName") == "basket");
            // This joins the leaf values of one basket column, skipping the first leaf, with
            // single spaces; for id it gives "Int False 4 1".
            Func<string, string> column = name => string.Join(" ", basket.Descendants("tblColumn").Single(c => (string)c.Element("tblColName") == name).Descendants().Where(e => !e.HasElements).Skip(1).Select(e => e.Value));
            Assert.Equal("Int False 4 1", column("id"));
            // The decimal is written as scale, then precision ("2,10"), and the default of 0 comes
            // back as 0.00.
            Assert.Equal("Decimal 2,10 False 0.00", column("total"));
            // The default is expected as the server reports it: lowercase, with parentheses.
            Assert.Equal("DateTime False current_timestamp()", column("placed"));
            // NText, because the TEXT column reads back with a utf character set and DataType.Read
            // maps text with such a set to NText; a latin1 column would give Text.
            Assert.Equal("NText True", column("note"));
            XElement customer = db.Descendants("SQLTable").Single(t => (string)t.Element("TableName") == "customer");
            // This uses the second column's direct children only, skipping its name: VARCHAR(50)
            // gives "NVarChar 50 False".
            Assert.Equal("NVarChar 50 False", string.Join(" ", customer.Descendants("tblColumn").ElementAt(1).Elements().Skip(1).Select(e => e.Value)));
            // Indexes are expected in name order. The primary key carries the name "PRIMARY", and
            // the plain index has key type None.
            Assert.Equal(new[] { "PRIMARY DriPrimaryKey True True id", "ix_customer_name None False False name", "ux_customer_email DriUniqueKey False True email" },
                customer.Descendants("Index").Select(i => string.Join(" ", i.Descendants().Where(e => !e.HasElements).Select(e => e.Value))));
            XElement fk = basket.Descendants("ForeignKey").Single();
            // The leaves include the column pair "customer_id,id", the referenced key PRIMARY and
            // table customer, with Cascade on delete and NoAction on update.
            Assert.Equal("fk_basket_customer 1 True True False Cascade NoAction customer_id,id PRIMARY customer", string.Join(" ", fk.Descendants().Where(e => !e.HasElements).Select(e => e.Value)));
            // The header gets the name in backquotes and keeps the parameter list as written.
            Assert.Equal("CREATE PROCEDURE `baskets_of`(IN who INT)", (string)db.Descendants("ProcHeader").Single());
            // The return type is lowercase as the server reports it, though the Shop script wrote
            // DECIMAL; the body is kept apart from the header.
            Assert.Equal("CREATE FUNCTION `with_tax`(amount DECIMAL(10,2)) RETURNS decimal(10,2) DETERMINISTIC", (string)db.Descendants("FunctionHeader").Single());
            Assert.Equal("RETURN amount * 1.2", (string)db.Descendants("FunctionBody").Single());
        }

        [Fact]
        public void OpenXmlFile()
        {
            string file = TempFile("scripter_open.xml");
            Gui.Run(form =>
            {
                Export(form, file);
                form.Tab("tpgSync");
                // Browse is answered with the file path, which must then fill the path text box.
                Gui.Dialogs(() => form.Press("btnBrowse"), file);
                Assert.Equal(file, form.Find<TextBox>("txtXMLFilePath").Text);
                form.Press("btnOpenFile");
                // The sync lists are in name order, as on the export tab.
                Assert.Equal(new[] { "basket", "customer" }, form.Items("lbxSyncTbls"));
                Assert.Equal(new[] { "best_customers", "customer_totals" }, form.Items("lbxSyncViews"));
                Assert.Equal(new[] { "baskets_of" }, form.Items("lbxSyncProcs"));
                Assert.Equal(new[] { "with_tax" }, form.Items("lbxSyncFns"));
                Assert.Equal("2 Tables", form.Find<Label>("lblSyncTableCount").Text);
                Assert.Equal("1 Functions", form.Find<Label>("lblSyncFnCount").Text);
            });
        }

        [Fact]
        public void ConnectSync()
        {
            // Target is recreated empty, so it can be chosen and loading it must raise no dialog
            // at all.
            Db.Make(Target);
            Gui.Run(form =>
            {
                form.Tab("tpgSync");
                form.Find<ComboBox>("cboSqlServersSync").Text = "localhost";
                form.Press("btnConnectSync");
                ComboBox databases = form.Find<ComboBox>("cboDatabasesSync");
                Assert.Contains(Target, databases.Items.Cast<string>());
                Assert.DoesNotContain("mysql", databases.Items.Cast<string>());
                databases.SelectedItem = Target;
                Assert.Empty(Gui.Dialogs(() => form.Press("btnLoadSync")));
            });
        }

        [Fact]
        public void Synchronize()
        {
            string file = TempFile("scripter_sync.xml");
            Db.Make(Target);
            Gui.Run(form =>
            {
                Export(form, file);
                OpenForSync(form, file);
                form.Press("btnSelectAllObjSync");
                // Exactly one dialog is expected: its caption, then its message.
                Assert.Equal(new[] { "Database Sync: Objects have been synchronized." }, Gui.Dialogs(() => form.Press("btnSyncDB")));
            });
            foreach (string table in new[] { "customer", "basket" })
                Assert.Equal(Db.Rows(Source, "SHOW CREATE TABLE " + table), Db.Rows(Target, "SHOW CREATE TABLE " + table));
            foreach (string view in new[] { "customer_totals", "best_customers" })
                Assert.Equal(Db.Rows(Source, "SHOW CREATE VIEW " + view)[0].Replace(Source, Target), Db.Rows(Target, "SHOW CREATE VIEW " + view)[0]);
            // The function is compared by its result: 10 * 1.2 gives 12.00 in both databases.
            Assert.Equal(Db.Rows(Source, "SELECT with_tax(10)"), Db.Rows(Target, "SELECT with_tax(10)"));
            // These copies rely on Target's tables being empty after the sync; otherwise the ids
            // would clash. Customer goes first because of the foreign key.
            Db.Run(Target, "INSERT INTO customer SELECT * FROM " + Source + ".customer", "INSERT INTO basket SELECT * FROM " + Source + ".basket");
            // Customer 1 has baskets 1 and 2 from the Shop inserts, returned in id order with
            // totals 150.00 and 20.00.
            Assert.Equal(new[] { "1|150.00", "2|20.00" }, Db.Rows(Target, "CALL baskets_of(1)"));
            // A view over a view: only Ann, with 150 + 20 = 170 > 100, appears in both databases.
            Assert.Equal(Db.Rows(Source, "SELECT * FROM best_customers"), Db.Rows(Target, "SELECT * FROM best_customers"));
        }

        [Fact]
        public void SelectAndClearSync()
        {
            string file = TempFile("scripter_lists.xml");
            Gui.Run(form =>
            {
                Export(form, file);
                form.Tab("tpgSync");
                // The path is typed directly instead of going through Browse.
                form.Find<TextBox>("txtXMLFilePath").Text = file;
                form.Press("btnOpenFile");
                form.Press("btnSelectAllObjSync");
                Assert.Equal("2 Tables Selected", form.Find<Label>("lblSelSyncTbls").Text);
                Assert.Equal("2 Views Selected", form.Find<Label>("lblSelSyncVws").Text);
                Assert.Equal("1 SP's Selected", form.Find<Label>("lblSelSyncProcs").Text);
                Assert.Equal("1 Functions Selected", form.Find<Label>("lblSelSyncFns").Text);
                form.Press("btnClrAllObjSync");
                Assert.Equal("0 Tables Selected", form.Find<Label>("lblSelSyncTbls").Text);
                Assert.Equal("0 Functions Selected", form.Find<Label>("lblSelSyncFns").Text);
                form.Press("btnSelectAllTablesSync");
                Assert.Equal("2 Tables Selected", form.Find<Label>("lblSelSyncTbls").Text);
                form.Press("btnClearAllTablesSync");
                Assert.Equal("0 Tables Selected", form.Find<Label>("lblSelSyncTbls").Text);
                // Index 1 is the second view; selecting it alone gives "1 Views Selected".
                form.Find<ListBox>("lbxSyncViews").SetSelected(1, true);
                Assert.Equal("1 Views Selected", form.Find<Label>("lblSelSyncVws").Text);
            });
        }

        [Fact]
        public void About()
        {
            Gui.Run(form =>
            {
                // The About box must be the only dialog. Its entry is the caption, then its labels
                // joined by newlines.
                List<string> shown = Gui.Dialogs(() => form.Find<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick());
                // The version comes from the assembly, here 1.0.0.0.
                Assert.StartsWith("About SQL Object Scripter: SQL Object Scripter\nVersion 1.0.0.0\n", Assert.Single(shown));
            });
        }

        [Fact]
        public void Exit()
        {
            Gui.Run(form =>
            {
                // After Exit, no form of the program may remain open.
                form.Find<ToolStripMenuItem>("mnuFileExit").PerformClick();
                Assert.Empty(Application.OpenForms);
            });
        }
    }
}
