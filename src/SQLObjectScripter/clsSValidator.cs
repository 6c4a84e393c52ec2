/*
 * Validates an XML file against an XSD file. It gathers every schema error with its line number,
 * plus the message of any exception thrown while loading, and shows them all in one error box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace SQLObjectScripter
{
    //checks an XML file against the schema of the files that the Export tab writes
    public class clsSValidator
    {
        string XmlFile;
        string SchemaFile;

        public clsSValidator(string xmlFile, string schemaFile)
        {
            XmlFile = xmlFile;
            SchemaFile = schemaFile;
        }

        //shows what was found wrong with the file, and sets invalid
        public void ValidateXMLFile(out bool invalid)
        {
            string errors = "";
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                // A null target namespace makes the set take the namespace declared in the schema
                // file itself.
                settings.Schemas.Add(null, SchemaFile);
                settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e)
                {
                    errors += "Line " + e.Exception.LineNumber + ": " + e.Message + "\n";
                };
                using (XmlReader xread = XmlReader.Create(XmlFile, settings))
                {
                    // Reading to the end is what drives validation. Schema errors arrive through
                    // the handler above rather than as exceptions, so one pass collects all of
                    // them.
                    while (xread.Read()) { }
                }
            }
            catch (Exception ex)
            {
                errors += ex.Message;
            }
            // Any collected text counts as invalid, whether it came from the handler or from a
            // thrown exception such as an unreadable file.
            invalid = errors.Length > 0;
            if (invalid)
                MessageBox.Show(errors, "Invalid XML File", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
