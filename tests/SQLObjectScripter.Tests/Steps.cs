using System.IO;
using System.Windows.Forms;

namespace SQLObjectScripter.Tests
{
    //the steps that several tests take through the main form
    public abstract class Steps
    {
        protected const string Source = "scripter_shop";
        protected const string Target = "scripter_copy";

        protected Steps()
        {
            // This runs before any derived constructor, so every test starts from the same shop
            // database.
            Db.Make(Source, Db.Shop);
        }

        protected static string TempFile(string name) => Path.Combine(Path.GetTempPath(), name);

        //Connect, a database, Load on the Export tab
        protected static void LoadSource(Form form)
        {
            form.Find<ComboBox>("cboSqlServers").Text = "localhost";
            form.Press("btnConnect");
            form.Find<ComboBox>("cboDatabases").SelectedItem = Source;
            form.Press("btnLoad");
        }

        //the whole source database written to a file through the Export tab
        protected static void Export(Form form, string file)
        {
            // Deleting first stops a file left over from an earlier run from passing as this
            // export.
            File.Delete(file);
            LoadSource(form);
            form.Press("btnSelectAllObj");
            Gui.Dialogs(() => form.Press("btnCreateXMLFile"), file);
        }

        //Connect, the target database, Load on the Synchronize tab, and the file opened
        protected static void OpenForSync(Form form, string file)
        {
            form.Tab("tpgSync");
            form.Find<ComboBox>("cboSqlServersSync").Text = "localhost";
            form.Press("btnConnectSync");
            // This only works once Connect has filled the database list.
            form.Find<ComboBox>("cboDatabasesSync").SelectedItem = Target;
            form.Press("btnLoadSync");
            // The Synchronize tab is loaded before the file is opened, which is the order the sync
            // tests need.
            form.Find<TextBox>("txtXMLFilePath").Text = file;
            form.Press("btnOpenFile");
        }
    }
}
