/*
 * Copies the schema of SQL Server tables, views, stored procedures and user-defined functions out
 * of one database into an XML file, and later replays that file against another database through
 * SMO. On the export tab the user connects to a server, loads a non-system database, and picks
 * objects. Tables and views are reordered by dependency before btnCreateXMLFile_Click writes the
 * chosen ones into a nested element tree. On the sync tab a chosen file is validated against an
 * XSD beside the executable and its object names fill four lists. btnSyncDB_Click then streams
 * through the file with one XmlTextReader, passing it by ref to SyncColumns, SyncIndexes and
 * SyncForeignKeys, each of which consumes one section up to its closing tag. The buttons must be
 * used in order: connect, then load a database, before exporting; and connect, load a database and
 * open a file before syncing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Collections;
using Microsoft.SqlServer.Management.Smo;
using View = Microsoft.SqlServer.Management.Smo.View;

namespace SQLObjectScripter
{
    /// <summary>
    /// Single form that holds both workflows. All state lives in the fields below and in the
    /// contents of the controls, so each button handler assumes the earlier buttons on its tab have
    /// already run without error.
    /// </summary>
    public class DBObjectScripter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Export-side server. It is set only after its database list was enumerated without an
        /// exception, and btnLoad_Click, SortTables and SortViews all read it.
        /// </summary>
        Server CurServer;
        /// <summary>
        /// Sync-side server, set by btnConnectSync_Click. btnLoadSync_Click looks up the target
        /// database on it by name.
        /// </summary>
        Server CurSyncServer;
        /// <summary>
        /// Database whose objects fill the export lists. The sort methods and the XML writer look
        /// up tables, views, procedures and functions in it by name.
        /// </summary>
        Database CurDatabase;
        /// <summary>
        /// Target of synchronisation. btnSyncDB_Click refuses to read the file while this is still
        /// null.
        /// </summary>
        Database CurSyncDatabase;
        /// <summary>
        /// Non-system views of CurDatabase. After btnLoad_Click they are reordered by SortViews, so
        /// each view comes after the views it selects from.
        /// </summary>
        List<SqlSmoObject> CurViews = new List<SqlSmoObject>();
        /// <summary>
        /// Non-system tables, reordered by SortTables. Export walks this order rather than the list
        /// box order, so a referenced table is written ahead of the tables whose foreign keys point
        /// at it.
        /// </summary>
        List<SqlSmoObject> CurTbls = new List<SqlSmoObject>();
        /// <summary>
        /// Names of the views selected for export. They are rebuilt in CurViews order each time a
        /// file is created.
        /// </summary>
        List<string> SelViews = new List<string>();
        /// <summary>
        /// Names of the tables selected for export. They are rebuilt in CurTbls order each time a
        /// file is created, which is the order the sync later replays them in.
        /// </summary>
        List<string> SelTbls = new List<string>();
        /// <summary>
        /// Folder of the running executable. Both sync handlers combine it with
        /// SQLObjectScripter.xsd to find the schema used for validation.
        /// </summary>
        string ProgramPath;


        public DBObjectScripter()
        {
            InitializeComponent();
        }

        //Form load
        private void DBObjectScripter_Load(object sender, EventArgs e)
        {
            // The count labels stay blank until a database is loaded, because btnLoad_Click is the
            // only place that fills them.
            lblTableCount.Text = "";
            lblViewCount.Text = "";
            lblFunctionCount.Text = "";
            lblStoredProcCount.Text = "";

            ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        //get Export Servers on network
        private void btnLoadExportDBs_Click(object sender, EventArgs e)
        {
            try
            {
                cboSqlServers.Items.Clear();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Passing false to EnumAvailableSqlServers browses the network rather than only
                // the local machine. It returns one row per instance, with Server and Instance
                // columns.
                DataTable mytbl = SmoApplication.EnumAvailableSqlServers(false);

                string server;
                foreach (DataRow dr in mytbl.Rows)
                {
                    server = dr["Server"].ToString();
                    // A named instance becomes Server\Instance; for example, server srv1 with
                    // instance DEV gives srv1\DEV. A default instance has an empty Instance value
                    // and keeps just the server name.
                    if (dr["Instance"] != null && dr["Instance"].ToString().Length > 0)
                    {
                        server = server + @"\" + dr["Instance"].ToString();
                    }
                    // IndexOf keeps each name once per box, even when the enumeration repeats it
                    // or the button is pressed again. Both combo boxes are fed here, but only the
                    // export box was cleared first.
                    if (cboSqlServers.Items.IndexOf(server) < 0)
                    {
                        cboSqlServers.Items.Add(server);
                    }
                    if (cboSqlServersSync.Items.IndexOf(server) < 0)
                    {
                        cboSqlServersSync.Items.Add(server);
                    }
                }
            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        //Connect to selected Export Server
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The code checks Text rather than SelectedIndex, so a server name typed by hand is
            // accepted as well as one picked from the list.
            if (cboSqlServers.Text.Length <= 0)
            {
                MessageBox.Show("Select SQL Server or Type Name of Server first", "No Server Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The object lists and the export button are disabled again until a database is
            // loaded, because they depend on CurDatabase, which the new connection has not set
            // yet.
            tabControl1.Enabled = false;
            btnCreateXMLFile.Enabled = false;
            cboDatabases.Enabled = true;
            btnLoad.Enabled = true;
            try
            {
                cboDatabases.Items.Clear();
                // Creating the Server object does not query it. The Databases enumeration below is
                // the first round trip, so an unreachable or misspelt server fails there and is
                // reported by the catch blocks.
                Server curServer = new Server(cboSqlServers.Text.Trim());
                int i = 0;
                foreach (Database db in curServer.Databases)
                {
                    if (!db.IsSystemObject)
                    {
                        i++;
                        cboDatabases.Items.Add(db.Name);
                    }
                }
                // CurServer is replaced only after the database list has filled without an
                // exception. A failed attempt therefore leaves the previous server in place.
                CurServer = curServer;
                // SetDefaultInitFields(true) makes SMO fetch all properties when it loads
                // collections. This spares the many per-column, per-index and per-key property
                // reads during export a separate query each.
                CurServer.SetDefaultInitFields(true);
            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        //Load objects in selected DB on selected Export Server
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Only a picked entry passes this check; a database name typed into the box is
            // rejected.
            if (cboDatabases.SelectedIndex < 0)
            {
                MessageBox.Show("No Database Selected", "Select Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            tabControl1.Enabled = true;
            btnCreateXMLFile.Enabled = true;
            
            try
            {
                // The database is looked up by its display name. All four list boxes and both
                // cached lists are then rebuilt from it, so nothing from a previously loaded
                // database survives.
                CurDatabase = CurServer.Databases[cboDatabases.Text.Trim()];
                lbxTables.Items.Clear();
                lbxViews.Items.Clear();
                lbxStoredProcs.Items.Clear();
                lbxFunctions.Items.Clear();

                CurTbls.Clear();
                foreach (Table tb in CurDatabase.Tables)
                {
                    if (!tb.IsSystemObject)
                    {
                        // System tables are skipped in both the box and CurTbls, so the two hold
                        // the same set of tables. After sorting, however, their orders differ.
                        CurTbls.Add(tb);
                        lbxTables.Items.Add(tb.Name);
                    }
                }
                //sort tables by dependencies
                SortTables(CurTbls);

                // This count comes from the list box, so it excludes system tables. For example,
                // 12 user tables show as "12 Tables".
                lblTableCount.Text = lbxTables.Items.Count.ToString() + " Tables";
                //Views
                CurViews.Clear();
                foreach (View vwx in CurDatabase.Views)
                {
                    if (!vwx.IsSystemObject)
                    {
                        // CurViews and lbxViews receive the same non-system views; only CurViews
                        // is reordered afterwards.
                        CurViews.Add(vwx);
                        lbxViews.Items.Add(vwx.Name);
                    }
                }
                //sort views by dependencies
                SortViews(ref CurViews);

                lblViewCount.Text = lbxViews.Items.Count.ToString() + " Views";
                //Stored Procs
                foreach (StoredProcedure sp in CurDatabase.StoredProcedures)
                {
                    if (!sp.IsSystemObject)
                    {
                        // Stored procedures and functions are kept only in their list boxes. No
                        // dependency sort applies to them, and export reads them straight from the
                        // selections.
                        lbxStoredProcs.Items.Add(sp.Name);
                    }
                }
                lblStoredProcCount.Text = lbxStoredProcs.Items.Count.ToString() + " Stored Procedures";
                //functions
                foreach (UserDefinedFunction udf in CurDatabase.UserDefinedFunctions)
                {
                    if (!udf.IsSystemObject)
                    {
                        lbxFunctions.Items.Add(udf.Name);
                    }
                }
                lblFunctionCount.Text = lbxFunctions.Items.Count.ToString() + " Functions";
            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        //sorts the selected views so they are built in the right order
        private void SortViews(ref List<SqlSmoObject> smoObj)
        {
            // Calling DiscoverDependencies with true collects the objects each view relies on.
            // Walking the resulting tree gives a flat list in which dependencies come before the
            // objects that use them. The walk can also contain tables or other object types, and
            // the Urn.Type filter below drops those.
            DependencyWalker dw = new DependencyWalker(CurServer);
            DependencyTree tr = new DependencyTree(dw.DiscoverDependencies(smoObj.ToArray(), true));
            DependencyCollection dac = dw.WalkDependencies(tr);
            // The caller's list is emptied and refilled in walked order. Each entry is fetched
            // again from CurDatabase by the name taken from its Urn.
            smoObj.Clear();
            foreach(DependencyCollectionNode dc in dac)
            {
                // Only view nodes are kept. For example, if view B selects from view A and table
                // T, the walk yields T, A, B and the list becomes A, B.
                if (dc.Urn.Type == "View")
                {
                    smoObj.Add(CurDatabase.Views[dc.Urn.GetNameForType(dc.Urn.Type)]);
                }
            }
        }
        //sorts the selected tables so they are built in the right order
        private void SortTables(List<SqlSmoObject> smoObj)
        {
            // This is the same walk applied to tables. A table referenced by another table's
            // foreign key comes out ahead of it, so export writes, and sync later creates, the
            // referenced table first.
            DependencyWalker dw = new DependencyWalker(CurServer);
            DependencyTree tr = new DependencyTree(dw.DiscoverDependencies(smoObj.ToArray(), true));
            DependencyCollection dac = dw.WalkDependencies(tr);
            smoObj.Clear();
            foreach (DependencyCollectionNode dc in dac)
            {
                if (dc.Urn.Type == "Table")
                {
                    // Entries are fetched again by name from CurDatabase. The list therefore ends
                    // up holding the database's own Table objects rather than the walker's nodes.
                    smoObj.Add(CurDatabase.Tables[dc.Urn.GetNameForType(dc.Urn.Type)]);
                }
            }
        }

        //Create the XML Export File
        private void btnCreateXMLFile_Click(object sender, EventArgs e)
        {
            // The selections of all four lists are summed, so one selected object of any kind is
            // enough to proceed.
            if ((lbxFunctions.SelectedItems.Count + lbxStoredProcs.SelectedItems.Count + lbxTables.SelectedItems.Count + lbxViews.SelectedItems.Count)<1)
            {
                MessageBox.Show("Select Objects first.", "Nothing Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog saveAs = new SaveFileDialog();
            // The suggested file name is the database name plus .xml; the user can change it in
            // the dialog.
            saveAs.FileName = cboDatabases.Text.Trim() + ".xml";
            saveAs.Filter = "XML Files (*.XML)|*.XML| All Files (*.*)|*.*";
            // Cancelling the dialog returns before anything is cleared or written, so the current
            // selections stay intact.
            if (saveAs.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            SelTbls.Clear();
            SelViews.Clear();

            // CurTbls is walked rather than SelectedItems so that the selected names come out in
            // dependency order. For example, if Orders references Customers, Customers is written
            // first no matter which was clicked first.
            foreach (SqlSmoObject sqs in CurTbls)
            {
                string kx = sqs.Urn.GetNameForType(sqs.Urn.Type);
                if (lbxTables.SelectedItems.Contains(kx))
                    SelTbls.Add(kx);
            }
            // Views are filtered the same way, which keeps the SortViews order for the selected
            // views only.
            foreach (SqlSmoObject sqs in CurViews)
            {
                string kx = sqs.Urn.GetNameForType(sqs.Urn.Type);
                if (lbxViews.SelectedItems.Contains(kx))
                    SelViews.Add(kx);
            }


            // With a null encoding the writer uses UTF-8. The file is created or overwritten at
            // the path chosen in the dialog.
            XmlTextWriter xwrite = new XmlTextWriter(saveAs.FileName, null);
            try
            {
            xwrite.Formatting = Formatting.Indented;
            xwrite.WriteStartDocument();
            // The root Database element wraps DBName and up to four optional sections, always in
            // this order: UserTables, Views, StoredProcs, UserFunctions. btnSyncDB_Click matches
            // these exact element names.
            xwrite.WriteStartElement("Database");
            xwrite.WriteStartElement("DBName");
            xwrite.WriteString(CurDatabase.Name);
            xwrite.WriteEndElement();

            //send user tables to XML file
            if (SelTbls.Count > 0)
            {
                xwrite.WriteStartElement("UserTables");
                foreach (string tk in SelTbls)
                {
                    // Each name is looked up again in CurDatabase, so the values written are the
                    // live SMO properties.
                    Table stbl = CurDatabase.Tables[tk];
                    xwrite.WriteStartElement("SQLTable");
                    xwrite.WriteStartElement("TableName");
                    xwrite.WriteString(stbl.Name);
                    xwrite.WriteEndElement();//TableName
                    // The Columns element is always written. Its children run tblColName,
                    // tblDataType, an optional Length, AllowNulls, an optional Identity and an
                    // optional DefaultValue, and SyncColumns reads them in that order.
                    xwrite.WriteStartElement("Columns");
                    //Send the columns to XML File
                    foreach (Column sCol in stbl.Columns)
                    {
                        xwrite.WriteStartElement("tblColumn");
                        xwrite.WriteStartElement("tblColName");
                        xwrite.WriteString(sCol.Name);
                        xwrite.WriteEndElement();
                        xwrite.WriteStartElement("tblDataType");
                        // The SqlDataType enum name is written, for example VarChar or Int, and
                        // SyncColumns lowercases it to pick the type.
                        xwrite.WriteString(sCol.DataType.SqlDataType.ToString());
                        xwrite.WriteEndElement();
                        // The SqlDataType name decides whether a Length element follows. It does
                        // for any name containing char, binary, decimal or numeric, so VarCharMax
                        // and VarBinaryMax also get one.
                        if (sCol.DataType.SqlDataType.ToString().ToLower().Contains("char")||sCol.DataType.SqlDataType.ToString().ToLower().Contains("binary")||sCol.DataType.SqlDataType.ToString().ToLower().Contains("decimal")||sCol.DataType.SqlDataType.ToString().ToLower().Contains("numeric"))
                        {
                            xwrite.WriteStartElement("Length");
                            if (sCol.DataType.SqlDataType == SqlDataType.Decimal || sCol.DataType.SqlDataType == SqlDataType.Numeric)
                            {
                                // Decimal and numeric columns write scale first, then precision.
                                // For example, decimal(10,2) is written as 2,10, and SyncColumns
                                // passes the two parts back to DataType.Decimal in the same order.
                                xwrite.WriteString(sCol.DataType.NumericScale.ToString() + "," + sCol.DataType.NumericPrecision.ToString());
                            }
                            else{
                            // Every other sized type writes MaximumLength; for example,
                            // varchar(50) writes 50.
                            xwrite.WriteString(sCol.DataType.MaximumLength.ToString()); 
                            }
                            xwrite.WriteEndElement(); //Length
                        }
                        xwrite.WriteStartElement("AllowNulls");
                        // Nullable is written as True or False, and SyncColumns compares the value
                        // after lowercasing it.
                        xwrite.WriteString(sCol.Nullable.ToString());
                        xwrite.WriteEndElement(); //AllowNulls
                        // The Identity block appears only for identity columns, with the seed
                        // before the increment. SyncColumns turns identity on when it meets the
                        // seed.
                        if (sCol.Identity == true)
                        {
                           xwrite.WriteStartElement("Identity");
                           xwrite.WriteStartElement("IdentitySeed");
                           xwrite.WriteString(sCol.IdentitySeed.ToString());
                           xwrite.WriteEndElement(); //IdentitySeed
                           xwrite.WriteStartElement("IdentityIncrement");
                           xwrite.WriteString(sCol.IdentityIncrement.ToString());
                           xwrite.WriteEndElement(); //IdentityIncrement
                           xwrite.WriteEndElement(); //Identity
                        }
                        //get default constraints
                        if(sCol.DefaultConstraint != null)
                        {
                            // The default is written as the constraint's stored definition text.
                            // SyncColumns sets that text back on the target column unchanged.
                            xwrite.WriteStartElement("DefaultValue");
                            xwrite.WriteString(sCol.DefaultConstraint.Text);
                            xwrite.WriteEndElement();
                        }
                        // This closes tblColumn. SyncColumns commits the column it has built when
                        // it reaches this end tag.
                        xwrite.WriteEndElement();
                    }
                    xwrite.WriteEndElement();//Columns
                    //send indexes to XML
                    if (stbl.Indexes.Count > 0)
                    {
                        // An Indexes section is written only when the table has at least one
                        // index. The key type name written here (DriPrimaryKey, DriUniqueKey or
                        // None) is what SyncIndexes matches.
                        xwrite.WriteStartElement("Indexes");
                        foreach (Microsoft.SqlServer.Management.Smo.Index idx in stbl.Indexes)
                        {
                            xwrite.WriteStartElement("Index");
                            xwrite.WriteStartElement("idxName");
                            xwrite.WriteString(idx.Name);
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("idxKeyType");
                            xwrite.WriteString(idx.IndexKeyType.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("idxClustered");
                            xwrite.WriteString(idx.IsClustered.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("idxUnique");
                            xwrite.WriteString(idx.IsUnique.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("IndexedColumns");
                            // Each indexed column contributes only its name. SyncIndexes adds one
                            // IndexedColumn per idxColName element.
                            foreach (IndexedColumn ixd in idx.IndexedColumns)
                            {
                                xwrite.WriteStartElement("idxColName");
                                xwrite.WriteString(ixd.Name);
                                xwrite.WriteEndElement();
                            }
                            xwrite.WriteEndElement();
                            xwrite.WriteEndElement();
                        }
                        xwrite.WriteEndElement();
                    }
                    //Send foreign key(s) to XML File
                    if (stbl.ForeignKeys.Count > 0)
                    {
                        // Foreign keys come last in a table's element. On sync, the table is
                        // created just before them so that SyncForeignKeys has an existing table
                        // to add keys to.
                        xwrite.WriteStartElement("ForeignKeys");
                        foreach (ForeignKey fk in stbl.ForeignKeys)
                        {
                            xwrite.WriteStartElement("ForeignKey");
                            xwrite.WriteStartElement("fkName");
                            xwrite.WriteString(fk.Name);
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("fkID");
                            // fkID, Replication and ReferencedKey are written to the file, but
                            // SyncForeignKeys has no case that reads them.
                            xwrite.WriteString(fk.ID.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("Checked");
                            xwrite.WriteString(fk.IsChecked.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("Enabled");
                            xwrite.WriteString(fk.IsEnabled.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("Replication");
                            xwrite.WriteString(fk.NotForReplication.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("DeleteAction");
                            xwrite.WriteString(fk.DeleteAction.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("UpdateAction");
                            xwrite.WriteString(fk.UpdateAction.ToString());
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("ForeignKeyColumns");
                            foreach (ForeignKeyColumn fkcol in fk.Columns)
                            {
                                xwrite.WriteStartElement("fkColName");
                                // Each column pair is written as the local column, a comma, then
                                // the referenced column, for example CustomerId,Id.
                                // SyncForeignKeys splits the value on that comma.
                                xwrite.WriteString(fkcol.Name + "," + fkcol.ReferencedColumn);
                                xwrite.WriteEndElement();
                            }
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("ReferencedKey");
                            xwrite.WriteString(fk.ReferencedKey);
                            xwrite.WriteEndElement();
                            xwrite.WriteStartElement("ReferencedTable");
                            xwrite.WriteString(fk.ReferencedTable);
                            xwrite.WriteEndElement();
                            xwrite.WriteEndElement();
                        }
                            // This closes ForeignKeys.
                            xwrite.WriteEndElement();
                        }
                    // This closes SQLTable. On sync this end tag triggers the table's Create or
                    // Alter.
                    xwrite.WriteEndElement();
                    }
                    // This closes UserTables. On sync this end tag ends the table loop.
                    xwrite.WriteEndElement();//Tables
                }
                
            
            //send views to XML File
            if (SelViews.Count>0)
            {
                // Views are stored as header and body text only, and they are written in the
                // dependency order kept in SelViews.
                xwrite.WriteStartElement("Views");
                foreach (string vk in SelViews)
                {
                    View svw = CurDatabase.Views[vk];
                    xwrite.WriteStartElement("View");
                    xwrite.WriteStartElement("ViewName");
                    xwrite.WriteString(svw.Name);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("ViewHeader");
                    // TextHeader holds the view's create header and TextBody the definition that
                    // follows it. The sync sets both properties back the same way before creating
                    // or altering the view.
                    xwrite.WriteString(svw.TextHeader);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("ViewBody");
                    xwrite.WriteString(svw.TextBody);
                    xwrite.WriteEndElement();
                    xwrite.WriteEndElement();
                }
                xwrite.WriteEndElement();
            }
            //send stored procs to XML File
            if (lbxStoredProcs.SelectedItems.Count > 0)
            {
                xwrite.WriteStartElement("StoredProcs");
                // Stored procedures and functions are written in list box order, since no
                // dependency sort applies to them.
                foreach (string pk in lbxStoredProcs.SelectedItems)
                {
                    // Each procedure is looked up by its list box name, and its header and body
                    // are written as separate elements.
                    StoredProcedure sp = CurDatabase.StoredProcedures[pk];
                    xwrite.WriteStartElement("Proc");
                    xwrite.WriteStartElement("ProcName");
                    xwrite.WriteString(sp.Name);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("ProcHeader");
                    xwrite.WriteString(sp.TextHeader);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("ProcBody");
                    xwrite.WriteString(sp.TextBody);
                    xwrite.WriteEndElement();
                    xwrite.WriteEndElement();
                }
                xwrite.WriteEndElement();
            }
            //send functions to XML File
            if (lbxFunctions.SelectedItems.Count > 0)
            {
                // Functions use the same three-part layout as procedures: name, header, then body.
                xwrite.WriteStartElement("UserFunctions");
                foreach (string fk in lbxFunctions.SelectedItems)
                {
                    UserDefinedFunction udf = CurDatabase.UserDefinedFunctions[fk];
                    xwrite.WriteStartElement("Function");
                    xwrite.WriteStartElement("FunctionName");
                    xwrite.WriteString(udf.Name);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("FunctionHeader");
                    xwrite.WriteString(udf.TextHeader);
                    xwrite.WriteEndElement();
                    xwrite.WriteStartElement("FunctionBody");
                    xwrite.WriteString(udf.TextBody);
                    xwrite.WriteEndElement();
                    xwrite.WriteEndElement();
                }
                xwrite.WriteEndElement();
            }
            

            // This closes the root Database element opened at the start of the document.
            xwrite.WriteEndElement();
            xwrite.WriteEndDocument();
            xwrite.Flush();
            }
            finally
            {
            // Close runs even when a write throws, so the file handle is released and the cursor
            // restored. Any exception still propagates, which skips the selection reset and the
            // message below.
            xwrite.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Selections are cleared after a successful write, so a second click warns Nothing
            // Selected instead of rewriting the same file.
            btnClearAllObj_Click(sender, e);
            System.Windows.Forms.MessageBox.Show(saveAs.FileName + " \nhas been created.", "XML File");
        }

        //Exit application
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form and ends the message loop.
            Application.Exit();
        }

        #region Selected items handlers

        //TABLES
        private void lbxTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on each selection change, including the ones raised by SetSelected and
            // ClearSelected, so the label always matches the list.
            lblSelTbls.Text = lbxTables.SelectedItems.Count.ToString() + " Tables Selected";
        }
        //VIEWS
        private void lbxViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelVws.Text = lbxViews.SelectedItems.Count.ToString() + " Views Selected";
        }
        //STORED PROCEDURES
        private void lbxStoredProcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelProcs.Text = lbxStoredProcs.SelectedItems.Count.ToString() + " SP's Selected";
        }
        //FUNCTIONS
        private void lbxFunctions_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelFns.Text = lbxFunctions.SelectedItems.Count.ToString() + " Functions Selected";
        }


        //select all object types in all lists(export tab)
        private void btnSelectAllObj_Click(object sender, EventArgs e)
        {
            // Calls the four per-list handlers. Each SetSelected raises SelectedIndexChanged,
            // which keeps the four Selected labels current.
            btnSelFns_Click(sender, e);
            btnSelSPs_Click(sender, e);
            btnSelTbls_Click(sender, e);
            btnSelVws_Click(sender, e);
        }
        //select all functions in the export list
        private void btnSelFns_Click(object sender, EventArgs e)
        {
            // With MultiExtended selection the whole list has to be selected index by index. An
            // empty list leaves the loop without doing anything.
            for (int i = 0; i < lbxFunctions.Items.Count; i++)
            {
                lbxFunctions.SetSelected(i, true);
            }
        }
        //select all Stored Procs in the export list
        private void btnSelSPs_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxStoredProcs.Items.Count; i++)
            {
                lbxStoredProcs.SetSelected(i, true);
            }
        }
        //select all views in the export list
        private void btnSelVws_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxViews.Items.Count; i++)
            {
                lbxViews.SetSelected(i, true);
            }
        }
        //select all tables in the export list
        private void btnSelTbls_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxTables.Items.Count; i++)
            {
                lbxTables.SetSelected(i, true);
            }
        }
        //clear all selected items in all Export Lists
        private void btnClearAllObj_Click(object sender, EventArgs e)
        {
            // Clears all four export lists through their own handlers, which
            // btnCreateXMLFile_Click also calls after writing a file.
            btnClrSelFuntions_Click(sender, e);
            btnClrSelStoredProcs_Click(sender, e);
            btnClrSelTbls_Click(sender, e);
            btnClrSelVws_Click(sender, e);
        }
        //clear selected Tables in export list
        private void btnClrSelTbls_Click(object sender, EventArgs e)
        {

            // ClearSelected deselects the tables but keeps them listed; the label handler then
            // shows 0.
            lbxTables.ClearSelected();

        }

        private void btnClrSelVws_Click(object sender, EventArgs e)
        {
            lbxViews.ClearSelected();
        }

        private void btnClrSelFuntions_Click(object sender, EventArgs e)
        {
            lbxFunctions.ClearSelected();
        }

        private void btnClrSelStoredProcs_Click(object sender, EventArgs e)
        {
            lbxStoredProcs.ClearSelected();
        }
        #endregion
        #region Sync methods
        //load Servers in Sync Tab
        private void btnLoadSyncDBs_Click(object sender, EventArgs e)
        {
            // Uses the same enumeration as the export tab. This handler clears only the sync box
            // but also tops up the export box, and IndexOf prevents duplicate names in both.
            try
            {
                cboSqlServersSync.Items.Clear();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DataTable mytbl = SmoApplication.EnumAvailableSqlServers(false);

                string server;
                foreach (DataRow dr in mytbl.Rows)
                {
                    server = dr["Server"].ToString();
                    if (dr["Instance"] != null && dr["Instance"].ToString().Length > 0)
                    {
                        server = server + @"\" + dr["Instance"].ToString();
                    }
                    if (cboSqlServers.Items.IndexOf(server) < 0)
                    {
                        cboSqlServers.Items.Add(server);
                    }
                    if (cboSqlServersSync.Items.IndexOf(server) < 0)
                    {
                        cboSqlServersSync.Items.Add(server);
                    }
                }
            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        //Load objects in selected DB
        private void btnLoadSync_Click(object sender, EventArgs e)
        {
            if (cboDatabasesSync.SelectedIndex < 0)
            {
                MessageBox.Show("No Database Selected", "Select Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Sets the sync target. btnSyncDB_Click later checks only that this field is not
                // null, not which name is currently shown in the box.
                CurSyncDatabase = CurSyncServer.Databases[cboDatabasesSync.Text.Trim()];

            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }


        //connect to the database server in sync tab
        private void btnConnectSync_Click(object sender, EventArgs e)
        {
            if (cboSqlServersSync.Text.Length <= 0)
            {
                MessageBox.Show("Select SQL Server or Type Name of Server first", "No Server Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            
            try
            {
                cboDatabasesSync.Items.Clear();
                // The sync server is built the same way as the export server. Constructing it does
                // not connect, so the enumeration below is what reaches the server.
                Server curServer = new Server(cboSqlServersSync.Text.Trim());
                foreach (Database db in curServer.Databases)
                {
                    if (!db.IsSystemObject)
                    {
                        
                        cboDatabasesSync.Items.Add(db.Name);
                    }
                }
                // CurSyncServer changes only on success. The database box and Load button are
                // likewise enabled only after the enumeration has completed.
                CurSyncServer = curServer;
                CurSyncServer.SetDefaultInitFields(true);

                cboDatabasesSync.Enabled = true;
                btnLoadSync.Enabled = true;

            }
            catch (SmoException sex)
            {
                System.Windows.Forms.MessageBox.Show(sex.ToString(), "SMO Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        //open the XML file
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Browsing only fills the path box; nothing is read from the file until Open is
            // pressed.
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            if (openDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;
            txtXMLFilePath.Text = openDlg.FileName;
        }

        //Load objects in the XML file
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The file is first validated against the XSD beside the executable. A file that fails
            // validation returns here, before the lists are cleared, so they keep their previous
            // contents.
            clsSValidator val = new clsSValidator(txtXMLFilePath.Text.Trim(),System.IO.Path.Combine(ProgramPath, "SQLObjectScripter.xsd"));
            bool invalid;
            val.ValidateXMLFile(out invalid);
            if (invalid)
                return;

            XmlTextReader xread = new XmlTextReader(txtXMLFilePath.Text.Trim());
            // A null resolver stops the reader from fetching any external DTD or entity that the
            // file refers to.
            xread.XmlResolver = null;

            lbxSyncTbls.Items.Clear();
            lbxSyncViews.Items.Clear();
            lbxSyncProcs.Items.Clear();
            lbxSyncFns.Items.Clear();
            
            ArrayList tables = new ArrayList();
            ArrayList views = new ArrayList();
            // nodename remembers the last start tag, because text nodes carry no name of their
            // own. For example, in a TableName element holding Orders, the text Orders is read
            // while nodename is TableName.
            string nodename = "";
            while (xread.Read())
            {
                XmlNodeType xNodeType = xread.NodeType;
                switch (xNodeType)
                {
                    case XmlNodeType.Element: // element
                        nodename = xread.Name;
                            break;

                    case XmlNodeType.Text: // Text
                        switch (nodename)
                        {
                            case "TableName":
                                // continue moves on to the next node. Table and view names are
                                // collected in ArrayLists so they can be sorted, while procedure
                                // and function names go straight into their boxes in file order.
                                tables.Add(xread.Value); continue;

                            case "ViewName":
                                views.Add(xread.Value); continue;

                            case "ProcName":
                                lbxSyncProcs.Items.Add(xread.Value); continue;

                            case "FunctionName":
                                lbxSyncFns.Items.Add(xread.Value); continue;
                        }
                        break;
                }
            }
            xread.Close();
            // Alphabetical order is used only for display. btnSyncDB_Click applies objects in file
            // order and uses the boxes only to test whether a name is selected.
            tables.Sort();
            lbxSyncTbls.Items.AddRange(tables.ToArray());
            views.Sort();
            lbxSyncViews.Items.AddRange(views.ToArray());
            // The count labels report everything found in the file, whether or not it is later
            // selected.
            lblSyncFnCount.Text = lbxSyncFns.Items.Count + " Functions";
            lblSyncProcCount.Text = lbxSyncProcs.Items.Count + " Stored Procedures";
            lblSyncTableCount.Text = lbxSyncTbls.Items.Count + " Tables";
            lblSyncViewCount.Text = lbxSyncViews.Items.Count + " Views";
        }

        //sync the objects in destination selected Database and server  with XML File
        private void btnSyncDB_Click(object sender, EventArgs e)
        {
            // A selection in any of the four sync lists counts. With no selection at all, or no
            // target database, the method returns before reading anything.
            int selected = lbxSyncFns.SelectedItems.Count + lbxSyncProcs.SelectedItems.Count + lbxSyncTbls.SelectedItems.Count + lbxSyncViews.SelectedItems.Count;
            if ((CurSyncDatabase == null) || (selected <= 0))
            {
                MessageBox.Show("Must connect to Database and Load XML File first.", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The file is validated again because the path box can be edited after Open. Reading
            // uses whatever path the box holds now.
            clsSValidator val = new clsSValidator(txtXMLFilePath.Text.Trim(),System.IO.Path.Combine(ProgramPath, "SQLObjectScripter.xsd"));
            bool invalid;
            val.ValidateXMLFile(out invalid);
            if (invalid)
                return;

            XmlTextReader xread = new XmlTextReader(txtXMLFilePath.Text.Trim());
            // The reader is again stopped from resolving any external resources the file refers
            // to.
            xread.XmlResolver = null;
            
            int tableit = 0;
            int viewit = 0;
            int procit = 0;
            int functionit = 0;
            // current holds the name of the most recent end tag. Each section loop keeps reading
            // until its own closing tag sets it; for example, the table loop stops at the end of
            // UserTables.
            string current = "";
            string nodename="";
            // One object of each kind is built at a time. It is non-null only when its name is
            // selected, and every later child value is skipped while it is null.
            Table tbl = null;
            View vw = null;
            StoredProcedure proc = null;
            UserDefinedFunction func = null;

            try
            {
                while (xread.Read())
                {
                    if (xread.NodeType == XmlNodeType.Element)
                    {
                        switch (xread.Name)
                        {
                            // Section names are matched case-sensitively here. Inside each
                            // section, element names are lowercased before comparison.
                            case "UserTables":
                                {
                                    //HANDLE TABLES
                                    while (current.ToLower() != "usertables")
                                    {
                                        // The inner loop reads the stream itself. When it ends,
                                        // the outer while resumes just after the section's end
                                        // tag.
                                        xread.Read();//get it to the next value
                                        switch (xread.NodeType)
                                        {
                                            case XmlNodeType.Element: // The node is an element.
                                                nodename = xread.Name;//grab the element name for later
                                                switch (xread.Name.ToLower())
                                                {
                                                    case "sqltable":
                                                        tableit++; break;

                                                    case "columns":
                                                        if (tbl == null) break;
                                                        // Columns come before Indexes and ForeignKeys within
                                                        // a SQLTable, so columns are attached to tbl first.
                                                        // SyncColumns returns with the reader positioned on
                                                        // the end of Columns.
                                                        SyncColumns(ref xread, ref tbl);
                                                        break;//sync column info.

                                                    case "indexes":
                                                        if (tbl == null)
                                                            break;
                                                        // Indexes are applied after the columns, so the
                                                        // indexed columns named in the file already exist on
                                                        // tbl.
                                                        SyncIndexes(ref xread, ref tbl);
                                                        break;

                                                    case "foreignkeys":
                                                        if (tbl == null)
                                                            break;
                                                        // A new table is created here, ahead of its foreign
                                                        // keys, because ForeignKey.Create issues its
                                                        // statement against a table that must already exist
                                                        // on the server.
                                                        if (!CurSyncDatabase.Tables.Contains(tbl.Name))
                                                            tbl.Create();//create the table if it doesn't exist
                                            
                                                        SyncForeignKeys(ref xread, ref tbl);
                                                        
                                                        break;
                                                }
                                                break;

                                            case XmlNodeType.Text:
                                                {
                                                    //get table name to prepare to update the table structure
                                                    switch (nodename.ToLower())
                                                    {
                                                        case "tablename":
                                                            // Only selected names get a Table object. An
                                                            // existing table is reused for altering; otherwise a
                                                            // new, unsaved Table is built under CurSyncDatabase.
                                                            if (lbxSyncTbls.SelectedItems.Contains(xread.Value))
                                                            {
                                                                if (CurSyncDatabase.Tables.Contains(xread.Value))
                                                                    tbl = CurSyncDatabase.Tables[xread.Value];
                                                                else
                                                                    tbl = new Table(CurSyncDatabase, xread.Value);
                                                            }
                                                            break;
                                                    }
                                                }

                                                break;
                                            case XmlNodeType.EndElement:
                                                // Every end tag is recorded in current, which is how
                                                // the while condition detects the end of UserTables.
                                                current = xread.Name;
                                                if (xread.Name.ToLower() == "sqltable")
                                                {                              
                                                    //save the table info.
                                                    if (tbl != null)
                                                    {
                                                        
                                                        // Each table is saved once, at its end tag, after
                                                        // its columns, indexes and keys were applied. Create
                                                        // is used when the table is still absent from the
                                                        // collection, Alter otherwise.
                                                        if (!CurSyncDatabase.Tables.Contains(tbl.Name))
                                                        {
                                                            tbl.Create();
                                                        }                                                    
                                                        else
                                                            tbl.Alter();
                                                    }
                                                    // tbl is reset to null after every table, so
                                                    // children of a following unselected table are
                                                    // skipped rather than applied to this one.
                                                    tbl = null;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                }
                            case "Views":
                                {
                                    //HANDLE VIEWS
                                    while (current.ToLower() != "views")
                                    {
                                        xread.Read();
                                        switch (xread.NodeType)
                                        {
                                            case XmlNodeType.Element: 
                                                if (xread.Name.ToLower() == "view")
                                                    viewit++;
                                                // Views follow the table pattern: the start tag is
                                                // remembered so the text that follows can be routed
                                                // by element name.
                                                nodename = xread.Name;
                                                break;

                                            case XmlNodeType.Text: // Text
                                                switch (nodename.ToLower())
                                                {
                                                    case "viewname":
                                                        // A selected view reuses the existing object for
                                                        // altering. Any other view leaves vw null, so its
                                                        // header and body are skipped.
                                                        if (lbxSyncViews.SelectedItems.Contains(xread.Value))
                                                        {
                                                            if (CurSyncDatabase.Views.Contains(xread.Value))
                                                            {
                                                                vw = CurSyncDatabase.Views[xread.Value];
                                                            }
                                                            else {
                                                                vw = new View(CurSyncDatabase, xread.Value);
                                                            }
                                                        }
                                                        break;
                                                    case "viewheader":
                                                        if (vw == null) break;
                                                        // The header text is assigned unchanged. Create or
                                                        // Alter later combines it with the body to form the
                                                        // view definition.
                                                        vw.TextHeader = xread.Value;
                                                        break;

                                                    case "viewbody":
                                                        if (vw != null)
                                                            vw.TextBody = xread.Value;

                                                        break;
                                                }
                                                break;

                                            case XmlNodeType.EndElement:
                                                current = xread.Name;
                                                if (xread.Name.ToLower() == "view")
                                                {
                                                    //save the view info.
                                                    if (vw != null)
                                                    {
                                                        // Views are saved in file order, which export wrote
                                                        // in dependency order. A base view therefore exists
                                                        // before any view built on it is created.
                                                        if (CurSyncDatabase.Views.Contains(vw.Name))
                                                            vw.Alter();
                                                        else
                                                            vw.Create();
                                                    }
                                                    vw = null;
                                                }
                                                break;
                                        }
                                        
                                    }
                                
                                
                                break;
                                }
                            case "StoredProcs":
                                {
                                //HANDLE STORED PROCS
                                    while (current.ToLower() != "storedprocs")
                                    {
                                        xread.Read();
                                        switch (xread.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                if (xread.Name.ToLower() == "proc")
                                                    procit++;
                                                nodename = xread.Name;
                                                break;

                                            case XmlNodeType.Text: // Text
                                                switch (nodename.ToLower())
                                                {
                                                    case "procname":
                                                        if (lbxSyncProcs.SelectedItems.Contains(xread.Value))
                                                        {
                                                            // An existing procedure is dropped as soon as its
                                                            // name is read, before the new header and body are
                                                            // parsed. A fresh StoredProcedure object is then
                                                            // built and created at the end of Proc.
                                                            if (CurSyncDatabase.StoredProcedures.Contains(xread.Value))
                                                            {
                                                                //when creating a stored procedure. you have to drop and recreate it.
                                                                proc = CurSyncDatabase.StoredProcedures[xread.Value];
                                                                proc.Drop();
                                                            }
                                                            proc = new StoredProcedure(CurSyncDatabase, xread.Value);
                                                        }
                                                        break;
                                                    case "procheader":
                                                        if (proc == null) break;
                                                        // Header and body are set on the fresh object.
                                                        // Neither is sent to the server until the end of
                                                        // Proc.
                                                        proc.TextHeader = xread.Value;
                                                        break;
                                                    case "procbody":
                                                        
                                                        if (proc != null)
                                                        {
                                                            proc.TextBody = xread.Value;
                                                            
                                                        }
                                                        break;
                                                }
                                                break;

                                            case XmlNodeType.EndElement:
                                                current = xread.Name;
                                                // At the end of each Proc, the built procedure is
                                                // created and the reference cleared for the next
                                                // one.
                                                if (xread.Name.ToLower() == "proc")
                                                {
                                                    if (proc != null)
                                                        proc.Create();//save the stored procedure
                                                    proc = null;
                                                }
                                                break;
                                        }

                                    }
                                    

                                
                                break;
                                }
                            case "UserFunctions":
                                //HANDLE FUNCTIONS
                                {while (current.ToLower() != "userfunctions")
                                    {
                                        xread.Read();
                                        switch (xread.NodeType)
                                        {
                                            case XmlNodeType.Element: 
                                                if (xread.Name.ToLower() == "function")
                                                    functionit++;
                                                nodename = xread.Name;
                                                break;

                                            case XmlNodeType.Text: // Text
                                                switch (nodename.ToLower())
                                                {
                                                    case "functionname":
                                                        if (lbxSyncFns.SelectedItems.Contains(xread.Value))
                                                        {
                                                            // Functions follow the view pattern: an existing
                                                            // function is reused and altered, otherwise a new
                                                            // one is built and created.
                                                            if (CurSyncDatabase.UserDefinedFunctions.Contains(xread.Value))
                                                            {
                                                                func = CurSyncDatabase.UserDefinedFunctions[xread.Value];
                                                            }
                                                        else{ func = new UserDefinedFunction(CurSyncDatabase, xread.Value);}
                                                        }
                                                        break;
                                                    case "functionheader":
                                                        if (func == null) break;
                                                        func.TextHeader = xread.Value;
                                                        break;
                                                    case "functionbody":
                                                        if (func != null)
                                                        func.TextBody = xread.Value;

                                                        break;
                                                }
                                                break;

                                            case XmlNodeType.EndElement: 
                                                current = xread.Name;
                                                if (xread.Name.ToLower() == "function")
                                                {
                                                    if (func != null)
                                                    {
                                                        // The function is saved at its own end tag, using
                                                        // Alter when it already exists and Create otherwise.
                                                        if (CurSyncDatabase.UserDefinedFunctions.Contains(func.Name))
                                                            func.Alter();
                                                        else
                                                            func.Create();//save the function
                                                    }
                                                    func = null;
                                                }
                                                break;
                                        }
                                    }
                                    
                                    
                                    
                                    break;
                                }
                        }
                    }
                }
                
                // This message is reached only after the whole file was read without an exception.
                MessageBox.Show("Objects have been synchronized.", "Database Sync");
            }

            

            catch (Exception ex)
            {
                // Objects are saved one at a time as their end tags pass, so everything before the
                // failing object stays applied. The message suggests deselecting that object and
                // running the sync again.
                MessageBox.Show(ex.Message + "\n Try Deselecting problem item and Sync again.\nSometimes Dependencies don't get detected correctly.", "Sync Error");
            }
            finally
            {
                // Closing in finally releases the file whether the run ended normally or by
                // exception.
                xread.Close();
            }
        }


        #region XML to SQL Objects
        //handle sync for columns
        private int SyncColumns(ref XmlTextReader xread, ref Table tbl)
        {
            // Reads nodes until the end of Columns on the caller's reader, so the caller's
            // position advances too. It returns how many tblColumn elements it saw.
            bool lastElement = true;
            int colit = 0;
            string nodename = "";
            // Despite its name, length carries the data type name from tblDataType to the Length
            // element that follows it.
            string length = "";
            Column col = null;

            while (lastElement)
            {
                xread.Read();//go to the next item
                switch (xread.NodeType)
                {
                    case XmlNodeType.Text: // Text
                        switch (nodename.ToLower())
                        {
                            case "tblcolname":
                                // An existing column of that name is reused and later altered.
                                // Otherwise a detached Column is built, and it joins the table
                                // only at the end of tblColumn.
                                if (tbl.Columns.Contains(xread.Value))
                                {
                                    col = tbl.Columns[xread.Value];
                                }
                                else
                                {
                                    col = new Column(tbl, xread.Value);
                                }
                                break;
                            case "tbldatatype":
                                length = xread.Value; //the type of this column, not the last sized one
                                // Fixed-size types and the max variants are set directly here.
                                // VarCharMax, for example, matches varcharmax, and its later
                                // Length value matches no case below, so it is ignored.
                                switch (xread.Value.ToLower())
                                {
                                    case "bigint":
                                        col.DataType = DataType.BigInt; break;
                                    case "bit":
                                        col.DataType = DataType.Bit; break;
                                    case "datetime":
                                        col.DataType = DataType.DateTime; break;
                                    case "float":
                                        col.DataType = DataType.Float; break;
                                    case "image":
                                        col.DataType = DataType.Image; break;
                                    case "int":
                                        col.DataType = DataType.Int; break;
                                    case "money":
                                        col.DataType = DataType.Money; break;
                                    case "ntext":
                                        col.DataType = DataType.NText; break;
                                    case "nvarcharmax":
                                        col.DataType = DataType.NVarCharMax; break;
                                    case "real":
                                        col.DataType = DataType.Real; break;
                                    case "smalldatetime":
                                        col.DataType = DataType.SmallDateTime; break;
                                    case "smallint":
                                        col.DataType = DataType.SmallInt; break;
                                    case "smallmoney":
                                        col.DataType = DataType.SmallMoney; break;
                                    case "text":
                                        col.DataType = DataType.Text; break;
                                    case "timestamp":
                                        col.DataType = DataType.Timestamp; break;
                                    case "tinyint":
                                        col.DataType = DataType.TinyInt; break;
                                    case "uniqueidentifier":
                                        col.DataType = DataType.UniqueIdentifier; break;
                                    case "varbinarymax":
                                        col.DataType = DataType.VarBinaryMax; break;
                                    case "varcharmax":
                                        col.DataType = DataType.VarCharMax; break;
                                    case "xml":
                                        col.DataType = DataType.Xml(""); break;
                                    // Sized types such as VarChar fall through to this default,
                                    // leaving the type name in length. DataType stays unset until
                                    // the Length element arrives.
                                    default:
                                        //if a datatype has a specified length, this is used.
                                        length = xread.Value; break;
                                }

                                break;
                            case "length":
                                // The sized type is built from the remembered name. For example,
                                // tblDataType NVarChar followed by Length 100 gives
                                // DataType.NVarChar(100).
                                switch (length.ToLower())
                                {
                                    case "binary":
                                        col.DataType = DataType.Binary(Convert.ToInt32(xread.Value)); break;
                                    case "varbinary":
                                        col.DataType = DataType.VarBinary(Convert.ToInt32(xread.Value)); break;
                                    case "decimal":
                                        string[] decimalvals = new string[] {};
                                        char[] delimvals = {','}; 
                                        // The value is scale,precision as export wrote it. 2,10
                                        // becomes Decimal(2, 10), which is decimal(10,2) in SQL,
                                        // since SMO takes scale first.
                                        decimalvals = xread.Value.Split(delimvals);
                                        col.DataType = DataType.Decimal(Convert.ToInt32(decimalvals[0]), Convert.ToInt32(decimalvals[1])); break;
                                    case "numeric":
                                        // Numeric columns use the same scale,precision pair as
                                        // decimal and the same argument order.
                                        decimalvals = xread.Value.Split(',');
                                        col.DataType = DataType.Numeric(Convert.ToInt32(decimalvals[0]), Convert.ToInt32(decimalvals[1])); break;
                                    case "char":
                                        col.DataType = DataType.Char(Convert.ToInt32(xread.Value)); break;
                                    case "nchar":
                                        col.DataType = DataType.NChar(Convert.ToInt32(xread.Value)); break;
                                    case "varchar":
                                        col.DataType = DataType.VarChar(Convert.ToInt32(xread.Value)); break;
                                    case "nvarchar":
                                        col.DataType = DataType.NVarChar(Convert.ToInt32(xread.Value)); break;
                                }
                                break;
                            case "allownulls":
                                // Export writes True or False, so lowercasing accepts the value in
                                // either case.
                                col.Nullable = (xread.Value.ToLower() == "true") ? true : false;
                                break;
                            case "identityseed":
                                // Identity is switched on by the presence of IdentitySeed, since
                                // export writes the Identity block only for identity columns.
                                col.Identity = true;
                                col.IdentitySeed = Convert.ToInt32(xread.Value) ; break;
                            case "identityincrement":
                                col.IdentityIncrement = Convert.ToInt32(xread.Value); break;
                            case "defaultvalue":
                                // A default constraint object is added only when the column has
                                // none. Its text is then replaced, so an existing default is
                                // overwritten rather than duplicated.
                                if (col.DefaultConstraint == null)
                                {
                                    col.AddDefaultConstraint();
                                }
                                col.DefaultConstraint.Text = xread.Value;
                                break;
                        }
                        break;

                    case XmlNodeType.Element: // element
                        if (xread.Name.ToLower() == "tblcolumn")
                            colit++;
                        // The start tag name is kept so the text node that follows can be routed
                        // to the right property.
                        nodename = xread.Name;
                        break;

                    case XmlNodeType.EndElement: //end column element
                        switch (xread.Name.ToLower())
                        {
                            case "columns":
                                // Reading stops at the end of Columns, leaving the reader there
                                // for btnSyncDB_Click to continue from.
                                lastElement = false;break;
                            case "tblcolumn":
                                if (col != null)
                                {
                                    // New columns join the table's collection and are sent to the
                                    // server only when the table is later created or altered.
                                    // Existing non-identity columns are altered immediately, while
                                    // existing identity columns are left untouched.
                                    if (!tbl.Columns.Contains(col.Name))
                                        tbl.Columns.Add(col);
                                    else
                                    {
                                        if (!col.Identity)
                                        {
                                            col.Alter();
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            return colit;
        }
        //handle sync for indexes
        private void SyncIndexes(ref XmlTextReader xread, ref Table tbl)
        {
            // Reads until the end of Indexes. At each idxName, ind is fetched or built, and the
            // elements that follow fill it in the fixed order export writes them.
            bool lastElement = true;
            string currentnode = "";
            Microsoft.SqlServer.Management.Smo.Index ind = null;
            IndexedColumn indCol = null;

            while (lastElement)
            {
                xread.Read();//go to the next item
                switch (xread.NodeType)
                {
                    case XmlNodeType.Element: // element
                        currentnode = xread.Name;
                        break;

                    case XmlNodeType.Text: // Text
                        switch (currentnode.ToLower())
                        {
                            case "idxname":
                                //check if index exists
                                if (tbl.Indexes.Contains(xread.Value))
                                {
                                    ind = tbl.Indexes[xread.Value];
                                    if (ind.IndexKeyType != IndexKeyType.DriPrimaryKey)
                                    {//drop it
                                        ind.Drop();
                                        ind = new Microsoft.SqlServer.Management.Smo.Index(tbl, xread.Value);
                                    }
                                }
                                else
                                {
                                    ind = new Microsoft.SqlServer.Management.Smo.Index(tbl, xread.Value);
                                }
                                break;

                            case "idxkeytype":
                                // The key type names come from IndexKeyType.ToString at export
                                // time. A value matching none of these three cases leaves the
                                // property unchanged.
                                switch (xread.Value.ToLower())
                                {
                                    case "driprimarykey":
                                        ind.IndexKeyType = IndexKeyType.DriPrimaryKey; break;
                                    case "driuniquekey":
                                        ind.IndexKeyType = IndexKeyType.DriUniqueKey; break;
                                    case "none":
                                        ind.IndexKeyType = IndexKeyType.None; break;
                                }
                                break;
                            case "idxclustered":
                                // Clustered and unique flags come from bool.ToString at export, so
                                // True and False both compare correctly after lowercasing.
                                ind.IsClustered = (xread.Value.ToLower() == "true") ? true : false;
                                break;
                            case "idxunique":
                                ind.IsUnique = (xread.Value.ToLower() == "true") ? true : false;
                                break;
                            case "idxcolname":
                                //create the indexed column
                                indCol = new IndexedColumn(ind, xread.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (xread.Name.ToLower())
                        {
                            case "indexes":
                                lastElement = false; break;
                            case "index":
                                //save the index
                                if (!tbl.Indexes.Contains(ind.Name))
                                    tbl.Indexes.Add(ind); break;
                            case "idxcolname":
                                //add the  column
                                if (!ind.IndexedColumns.Contains(indCol.Name))
                                    ind.IndexedColumns.Add(indCol); break;
                        }
                        break;
                }
            }
        }

        //handle sync for foreign keys
        private void SyncForeignKeys(ref XmlTextReader xread, ref Table tbl)
        {
            // Reads until the end of ForeignKeys, creating each key on the server at its closing
            // ForeignKey tag.
            bool lastElement = true;
            string currentnode = "";
            ForeignKey fkey = null;
            ForeignKeyColumn fkCol = null;

            while (lastElement)
            {
                xread.Read();//go to the next item
                switch (xread.NodeType)
                {
                    case XmlNodeType.Element: // element
                        currentnode = xread.Name;
                        break;

                    case XmlNodeType.Text: // Text
                        switch (currentnode.ToLower())
                        {
                            case "fkname":
                                //check if foreign key exists
                                if (tbl.ForeignKeys.Contains(xread.Value))
                                {
                                    fkey = tbl.ForeignKeys[xread.Value];
                                    fkey.Drop();
                                }
                                fkey = new ForeignKey(tbl, xread.Value);
                                break;

                            case "checked":
                                // IsChecked and IsEnabled come from bool.ToString at export and
                                // are compared after lowercasing.
                                fkey.IsChecked = (xread.Value.ToLower() == "true") ? true : false;  break;
                            case "enabled":
                                fkey.IsEnabled = (xread.Value.ToLower() == "true") ? true : false; break;
                            case "deleteaction":
                                // Action names come from ForeignKeyAction.ToString at export.
                                // After lowercasing they match these four cases, and anything else
                                // leaves the action unchanged.
                                switch (xread.Value.ToLower())
                                {
                                    case "cascade":
                                        fkey.DeleteAction = ForeignKeyAction.Cascade; break;
                                    case "noaction":
                                        fkey.DeleteAction = ForeignKeyAction.NoAction; break;
                                    case "setdefault":
                                        fkey.DeleteAction = ForeignKeyAction.SetDefault; break;
                                    case "setnull":
                                        fkey.DeleteAction = ForeignKeyAction.SetNull; break;
                                }
                                break;
                            case "updateaction":
                                switch (xread.Value.ToLower())
                                {
                                    case "cascade":
                                        fkey.UpdateAction = ForeignKeyAction.Cascade; break;
                                    case "noaction":
                                        fkey.UpdateAction = ForeignKeyAction.NoAction; break;
                                    case "setdefault":
                                        fkey.UpdateAction = ForeignKeyAction.SetDefault; break;
                                    case "setnull":
                                        fkey.UpdateAction = ForeignKeyAction.SetNull; break;
                                }
                                break;
                            case "fkcolname":
                                char[] delim = {','};
                                // The value is split into the local and the referenced column. For
                                // example, CustomerId,Id makes a ForeignKeyColumn for CustomerId
                                // that references Id.
                                string[] sx = xread.Value.Split(delim);
                                if (fkey.Columns.Contains(sx[0]))
                                {
                                    fkCol = fkey.Columns[sx[0]];
                                }
                                else
                                {
                                    fkCol = new ForeignKeyColumn(fkey, sx[0], sx[1]);
                                }
                                break;
                            case "referencedtable":
                                // ReferencedTable has to be set before the end of ForeignKey.
                                // Export writes it after the column list and ahead of that end
                                // tag.
                                fkey.ReferencedTable = xread.Value; break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (xread.Name.ToLower())
                        {
                            case "foreignkeys":
                                lastElement = false; break;
                            // Create runs here, once the columns and the referenced table have all
                            // been set.
                            case "foreignkey":
                                //save the FK
                                fkey.Create(); break;
                            case "fkcolname":
                                //add the FK column
                                if (!fkey.Columns.Contains(fkCol.Name))
                                    fkey.Columns.Add(fkCol); break;
                        }
                        break;
                }
            }
        }
        #endregion
        #endregion
        #region Selected lists handlers

        //TABLES
        //select all tables in synchronization
        private void btnSelectAllTablesSync_Click(object sender, EventArgs e)
        {
            // Selects every table in the sync list. Each SetSelected raises SelectedIndexChanged,
            // which keeps the label current.
            for (int i = 0; i < lbxSyncTbls.Items.Count; i++)
            {
                lbxSyncTbls.SetSelected(i, true);
            }
        }

        private void btnSelectAllViewsSync_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxSyncViews.Items.Count; i++)
            {
                lbxSyncViews.SetSelected(i, true);
            }
        }

        private void btnSelectProcsSync_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxSyncProcs.Items.Count; i++)
            {
                lbxSyncProcs.SetSelected(i, true);
            }
        }

        private void btnSelectAllFunctions_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbxSyncFns.Items.Count; i++)
            {
                lbxSyncFns.SetSelected(i, true);
            }
        }

        /// <summary>
        /// Selects all four sync lists through their own handlers.
        /// </summary>
        private void btnSelectAllObjSync_Click(object sender, EventArgs e)
        {
            btnSelectAllTablesSync_Click(sender, e);
            btnSelectAllViewsSync_Click(sender, e);
            btnSelectProcsSync_Click(sender, e);
            btnSelectAllFunctions_Click(sender, e);
        }

        private void btnClearAllTablesSync_Click(object sender, EventArgs e)
        {
            // SelectedItems.Clear deselects the tables but keeps them listed, so they can still be
            // chosen before the next sync.
            lbxSyncTbls.SelectedItems.Clear();
        }

        private void btnClearAllViewsSync_Click(object sender, EventArgs e)
        {
            lbxSyncViews.SelectedItems.Clear();
        }

        private void btnClrProcsSync_Click(object sender, EventArgs e)
        {
            lbxSyncProcs.SelectedItems.Clear();
        }

        private void btnClearAllFunctions_Click(object sender, EventArgs e)
        {
            lbxSyncFns.SelectedItems.Clear();
        }

        private void btnClrAllObjSync_Click(object sender, EventArgs e)
        {
            // Clears all four sync selections directly instead of calling the per-list handlers.
            lbxSyncTbls.SelectedItems.Clear();
            lbxSyncViews.SelectedItems.Clear();
            lbxSyncProcs.SelectedItems.Clear();
            lbxSyncFns.SelectedItems.Clear();
        }

        //Load about box
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is shown modally, so the main form waits until it is closed.
            AboutBox1 frmAbout = new AboutBox1();
            frmAbout.ShowDialog();
        }

        #region Sync Command selected items
        //TABLES
        private void lbxSyncTbls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label shows how many table names the next sync will act on.
            lblSelSyncTbls.Text =  lbxSyncTbls.SelectedItems.Count + " Tables Selected";
        }

        //VIEWS
        private void lbxSyncViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelSyncVws.Text =  lbxSyncViews.SelectedItems.Count + " Views Selected";
        }

        //PROCEDURES
        private void lbxSyncProcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelSyncProcs.Text = lbxSyncProcs.SelectedItems.Count + " SP's Selected";
        }

        //FUNCTIONS
        private void lbxSyncFns_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSelSyncFns.Text = lbxSyncFns.SelectedItems.Count + " Functions Selected";
        }
        #endregion


        #region Windows-generated Code
        /// <summary>
        /// Disposes the designer's component container when the form is disposed from code;
        /// base.Dispose then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole layout: a menu, and top-level tabs for export and sync, each holding a
        /// nested tab control with four list pages. The database box, Load button, export tabs and
        /// Create XML File start disabled, and the export handlers enable them once a connection or
        /// load succeeds. Every list box allows MultiExtended selection, and the form has a fixed
        /// border with maximize disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBObjectScripter));
            this.cboSqlServers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboDatabases = new System.Windows.Forms.ComboBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnCreateXMLFile = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpgExport = new System.Windows.Forms.TabPage();
            this.btnLoadExportDBs = new System.Windows.Forms.Button();
            this.btnSelectAllObj = new System.Windows.Forms.Button();
            this.btnClearAllObj = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpgTables = new System.Windows.Forms.TabPage();
            this.btnSelTbls = new System.Windows.Forms.Button();
            this.lblTableCount = new System.Windows.Forms.Label();
            this.btnClrSelTbls = new System.Windows.Forms.Button();
            this.lbxTables = new System.Windows.Forms.ListBox();
            this.tpgViews = new System.Windows.Forms.TabPage();
            this.btnSelVws = new System.Windows.Forms.Button();
            this.lblViewCount = new System.Windows.Forms.Label();
            this.btnClrSelVws = new System.Windows.Forms.Button();
            this.lbxViews = new System.Windows.Forms.ListBox();
            this.tpgStoredProcs = new System.Windows.Forms.TabPage();
            this.btnSelSPs = new System.Windows.Forms.Button();
            this.lblStoredProcCount = new System.Windows.Forms.Label();
            this.btnClrSelStoredProcs = new System.Windows.Forms.Button();
            this.lbxStoredProcs = new System.Windows.Forms.ListBox();
            this.tpgFunctions = new System.Windows.Forms.TabPage();
            this.btnSelFns = new System.Windows.Forms.Button();
            this.lblFunctionCount = new System.Windows.Forms.Label();
            this.btnClrSelFuntions = new System.Windows.Forms.Button();
            this.lbxFunctions = new System.Windows.Forms.ListBox();
            this.tpgSync = new System.Windows.Forms.TabPage();
            this.btnSelectAllObjSync = new System.Windows.Forms.Button();
            this.btnClrAllObjSync = new System.Windows.Forms.Button();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tpgSyncTables = new System.Windows.Forms.TabPage();
            this.btnSelectAllTablesSync = new System.Windows.Forms.Button();
            this.btnClearAllTablesSync = new System.Windows.Forms.Button();
            this.lblSyncTableCount = new System.Windows.Forms.Label();
            this.lbxSyncTbls = new System.Windows.Forms.ListBox();
            this.tpgSyncViews = new System.Windows.Forms.TabPage();
            this.btnSelectAllViewsSync = new System.Windows.Forms.Button();
            this.btnClearAllViewsSync = new System.Windows.Forms.Button();
            this.lblSyncViewCount = new System.Windows.Forms.Label();
            this.lbxSyncViews = new System.Windows.Forms.ListBox();
            this.tpgSyncProcs = new System.Windows.Forms.TabPage();
            this.btnSelectProcsSync = new System.Windows.Forms.Button();
            this.btnClrProcsSync = new System.Windows.Forms.Button();
            this.lblSyncProcCount = new System.Windows.Forms.Label();
            this.lbxSyncProcs = new System.Windows.Forms.ListBox();
            this.tpgSyncFunctions = new System.Windows.Forms.TabPage();
            this.btnSelectAllFunctions = new System.Windows.Forms.Button();
            this.btnClearAllFunctions = new System.Windows.Forms.Button();
            this.lblSyncFnCount = new System.Windows.Forms.Label();
            this.lbxSyncFns = new System.Windows.Forms.ListBox();
            this.btnSyncDB = new System.Windows.Forms.Button();
            this.btnLoadSyncDBs = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtXMLFilePath = new System.Windows.Forms.TextBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSqlServersSync = new System.Windows.Forms.ComboBox();
            this.btnConnectSync = new System.Windows.Forms.Button();
            this.btnLoadSync = new System.Windows.Forms.Button();
            this.cboDatabasesSync = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSelSyncTbls = new System.Windows.Forms.Label();
            this.lblSelSyncVws = new System.Windows.Forms.Label();
            this.lblSelSyncProcs = new System.Windows.Forms.Label();
            this.lblSelSyncFns = new System.Windows.Forms.Label();
            this.lblSelFns = new System.Windows.Forms.Label();
            this.lblSelProcs = new System.Windows.Forms.Label();
            this.lblSelVws = new System.Windows.Forms.Label();
            this.lblSelTbls = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpgExport.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpgTables.SuspendLayout();
            this.tpgViews.SuspendLayout();
            this.tpgStoredProcs.SuspendLayout();
            this.tpgFunctions.SuspendLayout();
            this.tpgSync.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tpgSyncTables.SuspendLayout();
            this.tpgSyncViews.SuspendLayout();
            this.tpgSyncProcs.SuspendLayout();
            this.tpgSyncFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSqlServers
            // 
            this.cboSqlServers.FormattingEnabled = true;
            this.cboSqlServers.Location = new System.Drawing.Point(114, 37);
            this.cboSqlServers.Name = "cboSqlServers";
            this.cboSqlServers.Size = new System.Drawing.Size(257, 21);
            this.cboSqlServers.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "SQL Server";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(492, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnuFileExit.Size = new System.Drawing.Size(143, 22);
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(377, 35);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Database";
            // 
            // cboDatabases
            // 
            this.cboDatabases.Enabled = false;
            this.cboDatabases.FormattingEnabled = true;
            this.cboDatabases.Location = new System.Drawing.Point(114, 68);
            this.cboDatabases.Name = "cboDatabases";
            this.cboDatabases.Size = new System.Drawing.Size(257, 21);
            this.cboDatabases.TabIndex = 4;
            // 
            // btnLoad
            // 
            this.btnLoad.Enabled = false;
            this.btnLoad.Location = new System.Drawing.Point(377, 66);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCreateXMLFile
            // 
            this.btnCreateXMLFile.Enabled = false;
            this.btnCreateXMLFile.Location = new System.Drawing.Point(322, 386);
            this.btnCreateXMLFile.Name = "btnCreateXMLFile";
            this.btnCreateXMLFile.Size = new System.Drawing.Size(141, 22);
            this.btnCreateXMLFile.TabIndex = 9;
            this.btnCreateXMLFile.Text = "Create XML File";
            this.btnCreateXMLFile.UseVisualStyleBackColor = true;
            this.btnCreateXMLFile.Click += new System.EventHandler(this.btnCreateXMLFile_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpgExport);
            this.tabControl2.Controls.Add(this.tpgSync);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 24);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(492, 447);
            this.tabControl2.TabIndex = 10;
            // 
            // tpgExport
            // 
            this.tpgExport.Controls.Add(this.btnLoadExportDBs);
            this.tpgExport.Controls.Add(this.btnSelectAllObj);
            this.tpgExport.Controls.Add(this.btnClearAllObj);
            this.tpgExport.Controls.Add(this.label1);
            this.tpgExport.Controls.Add(this.btnCreateXMLFile);
            this.tpgExport.Controls.Add(this.cboSqlServers);
            this.tpgExport.Controls.Add(this.tabControl1);
            this.tpgExport.Controls.Add(this.btnConnect);
            this.tpgExport.Controls.Add(this.btnLoad);
            this.tpgExport.Controls.Add(this.cboDatabases);
            this.tpgExport.Controls.Add(this.label2);
            this.tpgExport.Location = new System.Drawing.Point(4, 22);
            this.tpgExport.Name = "tpgExport";
            this.tpgExport.Padding = new System.Windows.Forms.Padding(3);
            this.tpgExport.Size = new System.Drawing.Size(484, 421);
            this.tpgExport.TabIndex = 0;
            this.tpgExport.Text = "Export Database";
            this.tpgExport.UseVisualStyleBackColor = true;
            // 
            // btnLoadExportDBs
            // 
            this.btnLoadExportDBs.Location = new System.Drawing.Point(358, 6);
            this.btnLoadExportDBs.Name = "btnLoadExportDBs";
            this.btnLoadExportDBs.Size = new System.Drawing.Size(94, 22);
            this.btnLoadExportDBs.TabIndex = 11;
            this.btnLoadExportDBs.Text = "Load Servers";
            this.btnLoadExportDBs.UseVisualStyleBackColor = true;
            this.btnLoadExportDBs.Click += new System.EventHandler(this.btnLoadExportDBs_Click);
            // 
            // btnSelectAllObj
            // 
            this.btnSelectAllObj.Location = new System.Drawing.Point(124, 386);
            this.btnSelectAllObj.Name = "btnSelectAllObj";
            this.btnSelectAllObj.Size = new System.Drawing.Size(100, 23);
            this.btnSelectAllObj.TabIndex = 10;
            this.btnSelectAllObj.Text = "Select All Objects";
            this.btnSelectAllObj.UseVisualStyleBackColor = true;
            this.btnSelectAllObj.Click += new System.EventHandler(this.btnSelectAllObj_Click);
            // 
            // btnClearAllObj
            // 
            this.btnClearAllObj.Location = new System.Drawing.Point(18, 386);
            this.btnClearAllObj.Name = "btnClearAllObj";
            this.btnClearAllObj.Size = new System.Drawing.Size(100, 23);
            this.btnClearAllObj.TabIndex = 6;
            this.btnClearAllObj.Text = "Clear All Objects";
            this.btnClearAllObj.UseVisualStyleBackColor = true;
            this.btnClearAllObj.Click += new System.EventHandler(this.btnClearAllObj_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpgTables);
            this.tabControl1.Controls.Add(this.tpgViews);
            this.tabControl1.Controls.Add(this.tpgStoredProcs);
            this.tabControl1.Controls.Add(this.tpgFunctions);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(18, 101);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(445, 269);
            this.tabControl1.TabIndex = 7;
            // 
            // tpgTables
            // 
            this.tpgTables.Controls.Add(this.lblSelTbls);
            this.tpgTables.Controls.Add(this.btnSelTbls);
            this.tpgTables.Controls.Add(this.lblTableCount);
            this.tpgTables.Controls.Add(this.btnClrSelTbls);
            this.tpgTables.Controls.Add(this.lbxTables);
            this.tpgTables.Location = new System.Drawing.Point(4, 22);
            this.tpgTables.Name = "tpgTables";
            this.tpgTables.Padding = new System.Windows.Forms.Padding(3);
            this.tpgTables.Size = new System.Drawing.Size(437, 243);
            this.tpgTables.TabIndex = 0;
            this.tpgTables.Text = "Tables";
            this.tpgTables.UseVisualStyleBackColor = true;
            // 
            // btnSelTbls
            // 
            this.btnSelTbls.Location = new System.Drawing.Point(296, 214);
            this.btnSelTbls.Name = "btnSelTbls";
            this.btnSelTbls.Size = new System.Drawing.Size(119, 23);
            this.btnSelTbls.TabIndex = 5;
            this.btnSelTbls.Text = "Select All Tables";
            this.btnSelTbls.UseVisualStyleBackColor = true;
            this.btnSelTbls.Click += new System.EventHandler(this.btnSelTbls_Click);
            // 
            // lblTableCount
            // 
            this.lblTableCount.AutoSize = true;
            this.lblTableCount.Location = new System.Drawing.Point(272, 7);
            this.lblTableCount.Name = "lblTableCount";
            this.lblTableCount.Size = new System.Drawing.Size(72, 13);
            this.lblTableCount.TabIndex = 4;
            this.lblTableCount.Text = "lblTableCount";
            // 
            // btnClrSelTbls
            // 
            this.btnClrSelTbls.Location = new System.Drawing.Point(14, 214);
            this.btnClrSelTbls.Name = "btnClrSelTbls";
            this.btnClrSelTbls.Size = new System.Drawing.Size(119, 23);
            this.btnClrSelTbls.TabIndex = 1;
            this.btnClrSelTbls.Text = "Clear Selected Tables";
            this.btnClrSelTbls.UseVisualStyleBackColor = true;
            this.btnClrSelTbls.Click += new System.EventHandler(this.btnClrSelTbls_Click);
            // 
            // lbxTables
            // 
            this.lbxTables.FormattingEnabled = true;
            this.lbxTables.Location = new System.Drawing.Point(13, 23);
            this.lbxTables.Name = "lbxTables";
            this.lbxTables.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxTables.Size = new System.Drawing.Size(402, 186);
            this.lbxTables.TabIndex = 0;
            this.lbxTables.SelectedIndexChanged += new System.EventHandler(this.lbxTables_SelectedIndexChanged);
            // 
            // tpgViews
            // 
            this.tpgViews.Controls.Add(this.lblSelVws);
            this.tpgViews.Controls.Add(this.btnSelVws);
            this.tpgViews.Controls.Add(this.lblViewCount);
            this.tpgViews.Controls.Add(this.btnClrSelVws);
            this.tpgViews.Controls.Add(this.lbxViews);
            this.tpgViews.Location = new System.Drawing.Point(4, 22);
            this.tpgViews.Name = "tpgViews";
            this.tpgViews.Padding = new System.Windows.Forms.Padding(3);
            this.tpgViews.Size = new System.Drawing.Size(437, 243);
            this.tpgViews.TabIndex = 1;
            this.tpgViews.Text = "Views";
            this.tpgViews.UseVisualStyleBackColor = true;
            // 
            // btnSelVws
            // 
            this.btnSelVws.Location = new System.Drawing.Point(291, 214);
            this.btnSelVws.Name = "btnSelVws";
            this.btnSelVws.Size = new System.Drawing.Size(124, 23);
            this.btnSelVws.TabIndex = 4;
            this.btnSelVws.Text = "Select All Views";
            this.btnSelVws.UseVisualStyleBackColor = true;
            this.btnSelVws.Click += new System.EventHandler(this.btnSelVws_Click);
            // 
            // lblViewCount
            // 
            this.lblViewCount.AutoSize = true;
            this.lblViewCount.Location = new System.Drawing.Point(276, 7);
            this.lblViewCount.Name = "lblViewCount";
            this.lblViewCount.Size = new System.Drawing.Size(68, 13);
            this.lblViewCount.TabIndex = 3;
            this.lblViewCount.Text = "lblViewCount";
            // 
            // btnClrSelVws
            // 
            this.btnClrSelVws.Location = new System.Drawing.Point(13, 214);
            this.btnClrSelVws.Name = "btnClrSelVws";
            this.btnClrSelVws.Size = new System.Drawing.Size(124, 23);
            this.btnClrSelVws.TabIndex = 2;
            this.btnClrSelVws.Text = "Clear Selected Views";
            this.btnClrSelVws.UseVisualStyleBackColor = true;
            this.btnClrSelVws.Click += new System.EventHandler(this.btnClrSelVws_Click);
            // 
            // lbxViews
            // 
            this.lbxViews.FormattingEnabled = true;
            this.lbxViews.Location = new System.Drawing.Point(13, 23);
            this.lbxViews.Name = "lbxViews";
            this.lbxViews.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxViews.Size = new System.Drawing.Size(402, 186);
            this.lbxViews.TabIndex = 0;
            this.lbxViews.SelectedIndexChanged += new System.EventHandler(this.lbxViews_SelectedIndexChanged);
            // 
            // tpgStoredProcs
            // 
            this.tpgStoredProcs.Controls.Add(this.lblSelProcs);
            this.tpgStoredProcs.Controls.Add(this.btnSelSPs);
            this.tpgStoredProcs.Controls.Add(this.lblStoredProcCount);
            this.tpgStoredProcs.Controls.Add(this.btnClrSelStoredProcs);
            this.tpgStoredProcs.Controls.Add(this.lbxStoredProcs);
            this.tpgStoredProcs.Location = new System.Drawing.Point(4, 22);
            this.tpgStoredProcs.Name = "tpgStoredProcs";
            this.tpgStoredProcs.Size = new System.Drawing.Size(437, 243);
            this.tpgStoredProcs.TabIndex = 2;
            this.tpgStoredProcs.Text = "Stored Procedures";
            this.tpgStoredProcs.UseVisualStyleBackColor = true;
            // 
            // btnSelSPs
            // 
            this.btnSelSPs.Location = new System.Drawing.Point(259, 214);
            this.btnSelSPs.Name = "btnSelSPs";
            this.btnSelSPs.Size = new System.Drawing.Size(156, 23);
            this.btnSelSPs.TabIndex = 8;
            this.btnSelSPs.Text = "Select All Stored Procs";
            this.btnSelSPs.UseVisualStyleBackColor = true;
            this.btnSelSPs.Click += new System.EventHandler(this.btnSelSPs_Click);
            // 
            // lblStoredProcCount
            // 
            this.lblStoredProcCount.AutoSize = true;
            this.lblStoredProcCount.Location = new System.Drawing.Point(246, 7);
            this.lblStoredProcCount.Name = "lblStoredProcCount";
            this.lblStoredProcCount.Size = new System.Drawing.Size(98, 13);
            this.lblStoredProcCount.TabIndex = 7;
            this.lblStoredProcCount.Text = "lblStoredProcCount";
            // 
            // btnClrSelStoredProcs
            // 
            this.btnClrSelStoredProcs.Location = new System.Drawing.Point(14, 214);
            this.btnClrSelStoredProcs.Name = "btnClrSelStoredProcs";
            this.btnClrSelStoredProcs.Size = new System.Drawing.Size(156, 23);
            this.btnClrSelStoredProcs.TabIndex = 6;
            this.btnClrSelStoredProcs.Text = "Clear Selected Stored Procs";
            this.btnClrSelStoredProcs.UseVisualStyleBackColor = true;
            this.btnClrSelStoredProcs.Click += new System.EventHandler(this.btnClrSelStoredProcs_Click);
            // 
            // lbxStoredProcs
            // 
            this.lbxStoredProcs.FormattingEnabled = true;
            this.lbxStoredProcs.Location = new System.Drawing.Point(13, 23);
            this.lbxStoredProcs.Name = "lbxStoredProcs";
            this.lbxStoredProcs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxStoredProcs.Size = new System.Drawing.Size(402, 186);
            this.lbxStoredProcs.TabIndex = 5;
            this.lbxStoredProcs.SelectedIndexChanged += new System.EventHandler(this.lbxStoredProcs_SelectedIndexChanged);
            // 
            // tpgFunctions
            // 
            this.tpgFunctions.Controls.Add(this.lblSelFns);
            this.tpgFunctions.Controls.Add(this.btnSelFns);
            this.tpgFunctions.Controls.Add(this.lblFunctionCount);
            this.tpgFunctions.Controls.Add(this.btnClrSelFuntions);
            this.tpgFunctions.Controls.Add(this.lbxFunctions);
            this.tpgFunctions.Location = new System.Drawing.Point(4, 22);
            this.tpgFunctions.Name = "tpgFunctions";
            this.tpgFunctions.Size = new System.Drawing.Size(437, 243);
            this.tpgFunctions.TabIndex = 3;
            this.tpgFunctions.Text = "Functions";
            this.tpgFunctions.UseVisualStyleBackColor = true;
            // 
            // btnSelFns
            // 
            this.btnSelFns.Location = new System.Drawing.Point(271, 214);
            this.btnSelFns.Name = "btnSelFns";
            this.btnSelFns.Size = new System.Drawing.Size(144, 23);
            this.btnSelFns.TabIndex = 8;
            this.btnSelFns.Text = "Select All Functions";
            this.btnSelFns.UseVisualStyleBackColor = true;
            this.btnSelFns.Click += new System.EventHandler(this.btnSelFns_Click);
            // 
            // lblFunctionCount
            // 
            this.lblFunctionCount.AutoSize = true;
            this.lblFunctionCount.Location = new System.Drawing.Point(258, 7);
            this.lblFunctionCount.Name = "lblFunctionCount";
            this.lblFunctionCount.Size = new System.Drawing.Size(86, 13);
            this.lblFunctionCount.TabIndex = 7;
            this.lblFunctionCount.Text = "lblFunctionCount";
            // 
            // btnClrSelFuntions
            // 
            this.btnClrSelFuntions.Location = new System.Drawing.Point(14, 214);
            this.btnClrSelFuntions.Name = "btnClrSelFuntions";
            this.btnClrSelFuntions.Size = new System.Drawing.Size(144, 23);
            this.btnClrSelFuntions.TabIndex = 6;
            this.btnClrSelFuntions.Text = "Clear Selected Functions";
            this.btnClrSelFuntions.UseVisualStyleBackColor = true;
            this.btnClrSelFuntions.Click += new System.EventHandler(this.btnClrSelFuntions_Click);
            // 
            // lbxFunctions
            // 
            this.lbxFunctions.FormattingEnabled = true;
            this.lbxFunctions.Location = new System.Drawing.Point(13, 23);
            this.lbxFunctions.Name = "lbxFunctions";
            this.lbxFunctions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxFunctions.Size = new System.Drawing.Size(402, 186);
            this.lbxFunctions.TabIndex = 5;
            this.lbxFunctions.SelectedIndexChanged += new System.EventHandler(this.lbxFunctions_SelectedIndexChanged);
            // 
            // tpgSync
            // 
            this.tpgSync.Controls.Add(this.btnSelectAllObjSync);
            this.tpgSync.Controls.Add(this.btnClrAllObjSync);
            this.tpgSync.Controls.Add(this.tabControl3);
            this.tpgSync.Controls.Add(this.btnSyncDB);
            this.tpgSync.Controls.Add(this.btnLoadSyncDBs);
            this.tpgSync.Controls.Add(this.btnBrowse);
            this.tpgSync.Controls.Add(this.txtXMLFilePath);
            this.tpgSync.Controls.Add(this.btnOpenFile);
            this.tpgSync.Controls.Add(this.label5);
            this.tpgSync.Controls.Add(this.label3);
            this.tpgSync.Controls.Add(this.cboSqlServersSync);
            this.tpgSync.Controls.Add(this.btnConnectSync);
            this.tpgSync.Controls.Add(this.btnLoadSync);
            this.tpgSync.Controls.Add(this.cboDatabasesSync);
            this.tpgSync.Controls.Add(this.label4);
            this.tpgSync.Location = new System.Drawing.Point(4, 22);
            this.tpgSync.Name = "tpgSync";
            this.tpgSync.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSync.Size = new System.Drawing.Size(484, 421);
            this.tpgSync.TabIndex = 1;
            this.tpgSync.Text = "Synchronize Database";
            this.tpgSync.UseVisualStyleBackColor = true;
            // 
            // btnSelectAllObjSync
            // 
            this.btnSelectAllObjSync.Location = new System.Drawing.Point(146, 391);
            this.btnSelectAllObjSync.Name = "btnSelectAllObjSync";
            this.btnSelectAllObjSync.Size = new System.Drawing.Size(100, 23);
            this.btnSelectAllObjSync.TabIndex = 23;
            this.btnSelectAllObjSync.Text = "Select All Objects";
            this.btnSelectAllObjSync.UseVisualStyleBackColor = true;
            this.btnSelectAllObjSync.Click += new System.EventHandler(this.btnSelectAllObjSync_Click);
            // 
            // btnClrAllObjSync
            // 
            this.btnClrAllObjSync.Location = new System.Drawing.Point(40, 391);
            this.btnClrAllObjSync.Name = "btnClrAllObjSync";
            this.btnClrAllObjSync.Size = new System.Drawing.Size(100, 23);
            this.btnClrAllObjSync.TabIndex = 22;
            this.btnClrAllObjSync.Text = "Clear All Objects";
            this.btnClrAllObjSync.UseVisualStyleBackColor = true;
            this.btnClrAllObjSync.Click += new System.EventHandler(this.btnClrAllObjSync_Click);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tpgSyncTables);
            this.tabControl3.Controls.Add(this.tpgSyncViews);
            this.tabControl3.Controls.Add(this.tpgSyncProcs);
            this.tabControl3.Controls.Add(this.tpgSyncFunctions);
            this.tabControl3.Location = new System.Drawing.Point(40, 118);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(412, 267);
            this.tabControl3.TabIndex = 21;
            // 
            // tpgSyncTables
            // 
            this.tpgSyncTables.Controls.Add(this.lblSelSyncTbls);
            this.tpgSyncTables.Controls.Add(this.btnSelectAllTablesSync);
            this.tpgSyncTables.Controls.Add(this.btnClearAllTablesSync);
            this.tpgSyncTables.Controls.Add(this.lblSyncTableCount);
            this.tpgSyncTables.Controls.Add(this.lbxSyncTbls);
            this.tpgSyncTables.Location = new System.Drawing.Point(4, 22);
            this.tpgSyncTables.Name = "tpgSyncTables";
            this.tpgSyncTables.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSyncTables.Size = new System.Drawing.Size(404, 241);
            this.tpgSyncTables.TabIndex = 0;
            this.tpgSyncTables.Text = "Tables";
            this.tpgSyncTables.UseVisualStyleBackColor = true;
            // 
            // btnSelectAllTablesSync
            // 
            this.btnSelectAllTablesSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllTablesSync.Location = new System.Drawing.Point(246, 214);
            this.btnSelectAllTablesSync.Name = "btnSelectAllTablesSync";
            this.btnSelectAllTablesSync.Size = new System.Drawing.Size(138, 23);
            this.btnSelectAllTablesSync.TabIndex = 9;
            this.btnSelectAllTablesSync.Text = "Select All Tables";
            this.btnSelectAllTablesSync.UseVisualStyleBackColor = true;
            this.btnSelectAllTablesSync.Click += new System.EventHandler(this.btnSelectAllTablesSync_Click);
            // 
            // btnClearAllTablesSync
            // 
            this.btnClearAllTablesSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAllTablesSync.Location = new System.Drawing.Point(21, 214);
            this.btnClearAllTablesSync.Name = "btnClearAllTablesSync";
            this.btnClearAllTablesSync.Size = new System.Drawing.Size(139, 22);
            this.btnClearAllTablesSync.TabIndex = 8;
            this.btnClearAllTablesSync.Text = "Clear All  Tables";
            this.btnClearAllTablesSync.UseVisualStyleBackColor = true;
            this.btnClearAllTablesSync.Click += new System.EventHandler(this.btnClearAllTablesSync_Click);
            // 
            // lblSyncTableCount
            // 
            this.lblSyncTableCount.AutoSize = true;
            this.lblSyncTableCount.Location = new System.Drawing.Point(256, 7);
            this.lblSyncTableCount.Name = "lblSyncTableCount";
            this.lblSyncTableCount.Size = new System.Drawing.Size(48, 13);
            this.lblSyncTableCount.TabIndex = 1;
            this.lblSyncTableCount.Text = "0 Tables";
            // 
            // lbxSyncTbls
            // 
            this.lbxSyncTbls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxSyncTbls.FormattingEnabled = true;
            this.lbxSyncTbls.Location = new System.Drawing.Point(21, 23);
            this.lbxSyncTbls.Name = "lbxSyncTbls";
            this.lbxSyncTbls.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxSyncTbls.Size = new System.Drawing.Size(363, 186);
            this.lbxSyncTbls.TabIndex = 0;
            this.lbxSyncTbls.SelectedIndexChanged += new System.EventHandler(this.lbxSyncTbls_SelectedIndexChanged);
            // 
            // tpgSyncViews
            // 
            this.tpgSyncViews.Controls.Add(this.lblSelSyncVws);
            this.tpgSyncViews.Controls.Add(this.btnSelectAllViewsSync);
            this.tpgSyncViews.Controls.Add(this.btnClearAllViewsSync);
            this.tpgSyncViews.Controls.Add(this.lblSyncViewCount);
            this.tpgSyncViews.Controls.Add(this.lbxSyncViews);
            this.tpgSyncViews.Location = new System.Drawing.Point(4, 22);
            this.tpgSyncViews.Name = "tpgSyncViews";
            this.tpgSyncViews.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSyncViews.Size = new System.Drawing.Size(404, 241);
            this.tpgSyncViews.TabIndex = 1;
            this.tpgSyncViews.Text = "Views";
            this.tpgSyncViews.UseVisualStyleBackColor = true;
            // 
            // btnSelectAllViewsSync
            // 
            this.btnSelectAllViewsSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllViewsSync.Location = new System.Drawing.Point(246, 214);
            this.btnSelectAllViewsSync.Name = "btnSelectAllViewsSync";
            this.btnSelectAllViewsSync.Size = new System.Drawing.Size(138, 23);
            this.btnSelectAllViewsSync.TabIndex = 9;
            this.btnSelectAllViewsSync.Text = "Select All Views";
            this.btnSelectAllViewsSync.UseVisualStyleBackColor = true;
            this.btnSelectAllViewsSync.Click += new System.EventHandler(this.btnSelectAllViewsSync_Click);
            // 
            // btnClearAllViewsSync
            // 
            this.btnClearAllViewsSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAllViewsSync.Location = new System.Drawing.Point(21, 214);
            this.btnClearAllViewsSync.Name = "btnClearAllViewsSync";
            this.btnClearAllViewsSync.Size = new System.Drawing.Size(139, 22);
            this.btnClearAllViewsSync.TabIndex = 8;
            this.btnClearAllViewsSync.Text = "Clear All Views";
            this.btnClearAllViewsSync.UseVisualStyleBackColor = true;
            this.btnClearAllViewsSync.Click += new System.EventHandler(this.btnClearAllViewsSync_Click);
            // 
            // lblSyncViewCount
            // 
            this.lblSyncViewCount.AutoSize = true;
            this.lblSyncViewCount.Location = new System.Drawing.Point(256, 7);
            this.lblSyncViewCount.Name = "lblSyncViewCount";
            this.lblSyncViewCount.Size = new System.Drawing.Size(44, 13);
            this.lblSyncViewCount.TabIndex = 2;
            this.lblSyncViewCount.Text = "0 Views";
            // 
            // lbxSyncViews
            // 
            this.lbxSyncViews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxSyncViews.FormattingEnabled = true;
            this.lbxSyncViews.Location = new System.Drawing.Point(21, 23);
            this.lbxSyncViews.Name = "lbxSyncViews";
            this.lbxSyncViews.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxSyncViews.Size = new System.Drawing.Size(363, 186);
            this.lbxSyncViews.TabIndex = 1;
            this.lbxSyncViews.SelectedIndexChanged += new System.EventHandler(this.lbxSyncViews_SelectedIndexChanged);
            // 
            // tpgSyncProcs
            // 
            this.tpgSyncProcs.Controls.Add(this.lblSelSyncProcs);
            this.tpgSyncProcs.Controls.Add(this.btnSelectProcsSync);
            this.tpgSyncProcs.Controls.Add(this.btnClrProcsSync);
            this.tpgSyncProcs.Controls.Add(this.lblSyncProcCount);
            this.tpgSyncProcs.Controls.Add(this.lbxSyncProcs);
            this.tpgSyncProcs.Location = new System.Drawing.Point(4, 22);
            this.tpgSyncProcs.Name = "tpgSyncProcs";
            this.tpgSyncProcs.Size = new System.Drawing.Size(404, 241);
            this.tpgSyncProcs.TabIndex = 2;
            this.tpgSyncProcs.Text = "Stored Procedures";
            this.tpgSyncProcs.UseVisualStyleBackColor = true;
            // 
            // btnSelectProcsSync
            // 
            this.btnSelectProcsSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectProcsSync.Location = new System.Drawing.Point(246, 214);
            this.btnSelectProcsSync.Name = "btnSelectProcsSync";
            this.btnSelectProcsSync.Size = new System.Drawing.Size(138, 23);
            this.btnSelectProcsSync.TabIndex = 9;
            this.btnSelectProcsSync.Text = "Select All Procedures";
            this.btnSelectProcsSync.UseVisualStyleBackColor = true;
            this.btnSelectProcsSync.Click += new System.EventHandler(this.btnSelectProcsSync_Click);
            // 
            // btnClrProcsSync
            // 
            this.btnClrProcsSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClrProcsSync.Location = new System.Drawing.Point(21, 214);
            this.btnClrProcsSync.Name = "btnClrProcsSync";
            this.btnClrProcsSync.Size = new System.Drawing.Size(139, 22);
            this.btnClrProcsSync.TabIndex = 8;
            this.btnClrProcsSync.Text = "Clear All Procedures";
            this.btnClrProcsSync.UseVisualStyleBackColor = true;
            this.btnClrProcsSync.Click += new System.EventHandler(this.btnClrProcsSync_Click);
            // 
            // lblSyncProcCount
            // 
            this.lblSyncProcCount.AutoSize = true;
            this.lblSyncProcCount.Location = new System.Drawing.Point(256, 7);
            this.lblSyncProcCount.Name = "lblSyncProcCount";
            this.lblSyncProcCount.Size = new System.Drawing.Size(104, 13);
            this.lblSyncProcCount.TabIndex = 3;
            this.lblSyncProcCount.Text = "0 Stored Procedures";
            // 
            // lbxSyncProcs
            // 
            this.lbxSyncProcs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxSyncProcs.FormattingEnabled = true;
            this.lbxSyncProcs.Location = new System.Drawing.Point(21, 23);
            this.lbxSyncProcs.Name = "lbxSyncProcs";
            this.lbxSyncProcs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxSyncProcs.Size = new System.Drawing.Size(363, 186);
            this.lbxSyncProcs.TabIndex = 1;
            this.lbxSyncProcs.SelectedIndexChanged += new System.EventHandler(this.lbxSyncProcs_SelectedIndexChanged);
            // 
            // tpgSyncFunctions
            // 
            this.tpgSyncFunctions.Controls.Add(this.lblSelSyncFns);
            this.tpgSyncFunctions.Controls.Add(this.btnSelectAllFunctions);
            this.tpgSyncFunctions.Controls.Add(this.btnClearAllFunctions);
            this.tpgSyncFunctions.Controls.Add(this.lblSyncFnCount);
            this.tpgSyncFunctions.Controls.Add(this.lbxSyncFns);
            this.tpgSyncFunctions.Location = new System.Drawing.Point(4, 22);
            this.tpgSyncFunctions.Name = "tpgSyncFunctions";
            this.tpgSyncFunctions.Size = new System.Drawing.Size(404, 241);
            this.tpgSyncFunctions.TabIndex = 3;
            this.tpgSyncFunctions.Text = "Functions";
            this.tpgSyncFunctions.UseVisualStyleBackColor = true;
            // 
            // btnSelectAllFunctions
            // 
            this.btnSelectAllFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllFunctions.Location = new System.Drawing.Point(246, 214);
            this.btnSelectAllFunctions.Name = "btnSelectAllFunctions";
            this.btnSelectAllFunctions.Size = new System.Drawing.Size(138, 23);
            this.btnSelectAllFunctions.TabIndex = 7;
            this.btnSelectAllFunctions.Text = "Select All Functions";
            this.btnSelectAllFunctions.UseVisualStyleBackColor = true;
            this.btnSelectAllFunctions.Click += new System.EventHandler(this.btnSelectAllFunctions_Click);
            // 
            // btnClearAllFunctions
            // 
            this.btnClearAllFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAllFunctions.Location = new System.Drawing.Point(21, 214);
            this.btnClearAllFunctions.Name = "btnClearAllFunctions";
            this.btnClearAllFunctions.Size = new System.Drawing.Size(139, 22);
            this.btnClearAllFunctions.TabIndex = 6;
            this.btnClearAllFunctions.Text = "Clear Selected Functions";
            this.btnClearAllFunctions.UseVisualStyleBackColor = true;
            this.btnClearAllFunctions.Click += new System.EventHandler(this.btnClearAllFunctions_Click);
            // 
            // lblSyncFnCount
            // 
            this.lblSyncFnCount.AutoSize = true;
            this.lblSyncFnCount.Location = new System.Drawing.Point(256, 7);
            this.lblSyncFnCount.Name = "lblSyncFnCount";
            this.lblSyncFnCount.Size = new System.Drawing.Size(62, 13);
            this.lblSyncFnCount.TabIndex = 2;
            this.lblSyncFnCount.Text = "0 Functions";
            // 
            // lbxSyncFns
            // 
            this.lbxSyncFns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxSyncFns.FormattingEnabled = true;
            this.lbxSyncFns.Location = new System.Drawing.Point(21, 23);
            this.lbxSyncFns.Name = "lbxSyncFns";
            this.lbxSyncFns.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxSyncFns.Size = new System.Drawing.Size(363, 186);
            this.lbxSyncFns.TabIndex = 1;
            this.lbxSyncFns.SelectedIndexChanged += new System.EventHandler(this.lbxSyncFns_SelectedIndexChanged);
            // 
            // btnSyncDB
            // 
            this.btnSyncDB.Location = new System.Drawing.Point(357, 391);
            this.btnSyncDB.Name = "btnSyncDB";
            this.btnSyncDB.Size = new System.Drawing.Size(94, 22);
            this.btnSyncDB.TabIndex = 20;
            this.btnSyncDB.Text = "Sync Database";
            this.btnSyncDB.UseVisualStyleBackColor = true;
            this.btnSyncDB.Click += new System.EventHandler(this.btnSyncDB_Click);
            // 
            // btnLoadSyncDBs
            // 
            this.btnLoadSyncDBs.Location = new System.Drawing.Point(358, 6);
            this.btnLoadSyncDBs.Name = "btnLoadSyncDBs";
            this.btnLoadSyncDBs.Size = new System.Drawing.Size(94, 22);
            this.btnLoadSyncDBs.TabIndex = 19;
            this.btnLoadSyncDBs.Text = "Load Servers";
            this.btnLoadSyncDBs.UseVisualStyleBackColor = true;
            this.btnLoadSyncDBs.Click += new System.EventHandler(this.btnLoadSyncDBs_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(377, 91);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(27, 23);
            this.btnBrowse.TabIndex = 18;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtXMLFilePath
            // 
            this.txtXMLFilePath.Location = new System.Drawing.Point(114, 93);
            this.txtXMLFilePath.Name = "txtXMLFilePath";
            this.txtXMLFilePath.Size = new System.Drawing.Size(257, 20);
            this.txtXMLFilePath.TabIndex = 16;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(410, 91);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(42, 23);
            this.btnOpenFile.TabIndex = 15;
            this.btnOpenFile.Text = "Open";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "XML File";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "SQL Server";
            // 
            // cboSqlServersSync
            // 
            this.cboSqlServersSync.FormattingEnabled = true;
            this.cboSqlServersSync.Location = new System.Drawing.Point(114, 37);
            this.cboSqlServersSync.Name = "cboSqlServersSync";
            this.cboSqlServersSync.Size = new System.Drawing.Size(257, 21);
            this.cboSqlServersSync.TabIndex = 7;
            // 
            // btnConnectSync
            // 
            this.btnConnectSync.Location = new System.Drawing.Point(377, 35);
            this.btnConnectSync.Name = "btnConnectSync";
            this.btnConnectSync.Size = new System.Drawing.Size(75, 23);
            this.btnConnectSync.TabIndex = 9;
            this.btnConnectSync.Text = "Connect";
            this.btnConnectSync.UseVisualStyleBackColor = true;
            this.btnConnectSync.Click += new System.EventHandler(this.btnConnectSync_Click);
            // 
            // btnLoadSync
            // 
            this.btnLoadSync.Enabled = false;
            this.btnLoadSync.Location = new System.Drawing.Point(377, 63);
            this.btnLoadSync.Name = "btnLoadSync";
            this.btnLoadSync.Size = new System.Drawing.Size(75, 23);
            this.btnLoadSync.TabIndex = 12;
            this.btnLoadSync.Text = "Load";
            this.btnLoadSync.UseVisualStyleBackColor = true;
            this.btnLoadSync.Click += new System.EventHandler(this.btnLoadSync_Click);
            // 
            // cboDatabasesSync
            // 
            this.cboDatabasesSync.Enabled = false;
            this.cboDatabasesSync.FormattingEnabled = true;
            this.cboDatabasesSync.Location = new System.Drawing.Point(114, 65);
            this.cboDatabasesSync.Name = "cboDatabasesSync";
            this.cboDatabasesSync.Size = new System.Drawing.Size(257, 21);
            this.cboDatabasesSync.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Database";
            // 
            // lblSelSyncTbls
            // 
            this.lblSelSyncTbls.AutoSize = true;
            this.lblSelSyncTbls.Location = new System.Drawing.Point(18, 7);
            this.lblSelSyncTbls.Name = "lblSelSyncTbls";
            this.lblSelSyncTbls.Size = new System.Drawing.Size(93, 13);
            this.lblSelSyncTbls.TabIndex = 10;
            this.lblSelSyncTbls.Text = "0 Tables Selected";
            // 
            // lblSelSyncVws
            // 
            this.lblSelSyncVws.AutoSize = true;
            this.lblSelSyncVws.Location = new System.Drawing.Point(18, 7);
            this.lblSelSyncVws.Name = "lblSelSyncVws";
            this.lblSelSyncVws.Size = new System.Drawing.Size(89, 13);
            this.lblSelSyncVws.TabIndex = 11;
            this.lblSelSyncVws.Text = "0 Views Selected";
            // 
            // lblSelSyncProcs
            // 
            this.lblSelSyncProcs.AutoSize = true;
            this.lblSelSyncProcs.Location = new System.Drawing.Point(18, 7);
            this.lblSelSyncProcs.Name = "lblSelSyncProcs";
            this.lblSelSyncProcs.Size = new System.Drawing.Size(82, 13);
            this.lblSelSyncProcs.TabIndex = 11;
            this.lblSelSyncProcs.Text = "0 SP\'s Selected";
            // 
            // lblSelSyncFns
            // 
            this.lblSelSyncFns.AutoSize = true;
            this.lblSelSyncFns.Location = new System.Drawing.Point(18, 7);
            this.lblSelSyncFns.Name = "lblSelSyncFns";
            this.lblSelSyncFns.Size = new System.Drawing.Size(107, 13);
            this.lblSelSyncFns.TabIndex = 11;
            this.lblSelSyncFns.Text = "0 Functions Selected";
            // 
            // lblSelFns
            // 
            this.lblSelFns.AutoSize = true;
            this.lblSelFns.Location = new System.Drawing.Point(10, 7);
            this.lblSelFns.Name = "lblSelFns";
            this.lblSelFns.Size = new System.Drawing.Size(107, 13);
            this.lblSelFns.TabIndex = 12;
            this.lblSelFns.Text = "0 Functions Selected";
            // 
            // lblSelProcs
            // 
            this.lblSelProcs.AutoSize = true;
            this.lblSelProcs.Location = new System.Drawing.Point(10, 7);
            this.lblSelProcs.Name = "lblSelProcs";
            this.lblSelProcs.Size = new System.Drawing.Size(82, 13);
            this.lblSelProcs.TabIndex = 12;
            this.lblSelProcs.Text = "0 SP\'s Selected";
            // 
            // lblSelVws
            // 
            this.lblSelVws.AutoSize = true;
            this.lblSelVws.Location = new System.Drawing.Point(10, 7);
            this.lblSelVws.Name = "lblSelVws";
            this.lblSelVws.Size = new System.Drawing.Size(89, 13);
            this.lblSelVws.TabIndex = 12;
            this.lblSelVws.Text = "0 Views Selected";
            // 
            // lblSelTbls
            // 
            this.lblSelTbls.AutoSize = true;
            this.lblSelTbls.Location = new System.Drawing.Point(11, 7);
            this.lblSelTbls.Name = "lblSelTbls";
            this.lblSelTbls.Size = new System.Drawing.Size(93, 13);
            this.lblSelTbls.TabIndex = 12;
            this.lblSelTbls.Text = "0 Tables Selected";
            // 
            // DBObjectScripter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 471);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "DBObjectScripter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL 2005 Object Scripter";
            this.Load += new System.EventHandler(this.DBObjectScripter_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tpgExport.ResumeLayout(false);
            this.tpgExport.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpgTables.ResumeLayout(false);
            this.tpgTables.PerformLayout();
            this.tpgViews.ResumeLayout(false);
            this.tpgViews.PerformLayout();
            this.tpgStoredProcs.ResumeLayout(false);
            this.tpgStoredProcs.PerformLayout();
            this.tpgFunctions.ResumeLayout(false);
            this.tpgFunctions.PerformLayout();
            this.tpgSync.ResumeLayout(false);
            this.tpgSync.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tpgSyncTables.ResumeLayout(false);
            this.tpgSyncTables.PerformLayout();
            this.tpgSyncViews.ResumeLayout(false);
            this.tpgSyncViews.PerformLayout();
            this.tpgSyncProcs.ResumeLayout(false);
            this.tpgSyncProcs.PerformLayout();
            this.tpgSyncFunctions.ResumeLayout(false);
            this.tpgSyncFunctions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container for non-control components. InitializeComponent never assigns it, so
        /// it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboSqlServers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboDatabases;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnCreateXMLFile;
        /// <summary>
        /// Top-level tabs, one for export and one for sync. It fills the form below the menu.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tpgExport;
        private System.Windows.Forms.TabPage tpgSync;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboSqlServersSync;
        private System.Windows.Forms.Button btnConnectSync;
        private System.Windows.Forms.Button btnLoadSync;
        private System.Windows.Forms.ComboBox cboDatabasesSync;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtXMLFilePath;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// Holds the four export lists. It starts disabled and is enabled by btnLoad_Click.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpgTables;
        private System.Windows.Forms.Button btnSelTbls;
        private System.Windows.Forms.Label lblTableCount;
        private System.Windows.Forms.Button btnClrSelTbls;
        private System.Windows.Forms.ListBox lbxTables;
        private System.Windows.Forms.TabPage tpgViews;
        private System.Windows.Forms.Button btnSelVws;
        private System.Windows.Forms.Label lblViewCount;
        private System.Windows.Forms.Button btnClrSelVws;
        private System.Windows.Forms.ListBox lbxViews;
        private System.Windows.Forms.TabPage tpgStoredProcs;
        private System.Windows.Forms.Button btnSelSPs;
        private System.Windows.Forms.Label lblStoredProcCount;
        private System.Windows.Forms.Button btnClrSelStoredProcs;
        private System.Windows.Forms.ListBox lbxStoredProcs;
        private System.Windows.Forms.TabPage tpgFunctions;
        private System.Windows.Forms.Button btnSelFns;
        private System.Windows.Forms.Label lblFunctionCount;
        private System.Windows.Forms.Button btnClrSelFuntions;
        private System.Windows.Forms.ListBox lbxFunctions;
        private System.Windows.Forms.Button btnSelectAllObj;
        private System.Windows.Forms.Button btnClearAllObj;
        private System.Windows.Forms.Button btnLoadExportDBs;
        private System.Windows.Forms.Button btnLoadSyncDBs;
        private System.Windows.Forms.Button btnSyncDB;
        /// <summary>
        /// Holds the four sync lists. It is never disabled, so these lists can be used as soon as a
        /// file is opened.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tpgSyncTables;
        private System.Windows.Forms.TabPage tpgSyncViews;
        private System.Windows.Forms.TabPage tpgSyncProcs;
        private System.Windows.Forms.TabPage tpgSyncFunctions;
        private System.Windows.Forms.Label lblSyncTableCount;
        private System.Windows.Forms.ListBox lbxSyncTbls;
        private System.Windows.Forms.ListBox lbxSyncViews;
        private System.Windows.Forms.ListBox lbxSyncProcs;
        private System.Windows.Forms.ListBox lbxSyncFns;
        private System.Windows.Forms.Label lblSyncViewCount;
        private System.Windows.Forms.Label lblSyncProcCount;
        private System.Windows.Forms.Label lblSyncFnCount;
        private System.Windows.Forms.Button btnSelectAllObjSync;
        private System.Windows.Forms.Button btnClrAllObjSync;
        private System.Windows.Forms.Button btnSelectAllFunctions;
        private System.Windows.Forms.Button btnClearAllFunctions;
        private System.Windows.Forms.Button btnSelectProcsSync;
        private System.Windows.Forms.Button btnClrProcsSync;
        private System.Windows.Forms.Button btnSelectAllTablesSync;
        private System.Windows.Forms.Button btnClearAllTablesSync;
        private System.Windows.Forms.Button btnSelectAllViewsSync;
        private System.Windows.Forms.Button btnClearAllViewsSync;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label lblSelSyncTbls;
        private System.Windows.Forms.Label lblSelSyncVws;
        private System.Windows.Forms.Label lblSelSyncProcs;
        private System.Windows.Forms.Label lblSelSyncFns;
        private System.Windows.Forms.Label lblSelProcs;
        private System.Windows.Forms.Label lblSelFns;
        private System.Windows.Forms.Label lblSelTbls;
        private System.Windows.Forms.Label lblSelVws;
        #endregion


    }
    #endregion
}
