using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SQLObjectScripter;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLObjectScripter.Tests
{
    //drives the program's main form as Program starts it: controls found by name, dialogs answered from a Forms timer
    static class Gui
    {
        /// <summary>
        /// These flags reach private fields of the Windows Forms implementation in use. GetField
        /// gives null for a name that class lacks.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        //runs the main form in its own message loop and the test's steps once it is up
        public static void Run(Action<DBObjectScripter> steps)
        {
            // The UI thread writes this and the test thread reads it only after Join, which orders
            // the write before the read.
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    DBObjectScripter form = new DBObjectScripter();
                    // A Forms timer ticks on the UI thread only once Application.Run pumps
                    // messages, so the steps see the form shown, with its handles made.
                    Timer start = new Timer { Interval = 50 };
                    start.Tick += (s, e) =>
                    {
                        // Stopping first matters because a step may wait in a modal dialog's
                        // message loop, where this timer would otherwise tick again and rerun the
                        // steps.
                        start.Stop();
                        try { steps(form); }
                        catch (Exception ex) { failure = ex; }
                        // Closing the main form ends Application.Run and the thread, even after a
                        // failed step, so Join returns.
                        form.Close();
                    };
                    start.Start();
                    Application.Run(form);
                }
                catch (Exception ex) { failure = ex; }
            });
            // This must be set before Start, and Windows Forms needs STA.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// This searches controls at any depth first, then only the second level of the main menu.
        /// A found item of another type throws rather than giving null, and with no match in either
        /// place the result is null.
        /// </summary>
        public static T Find<T>(this Form form, string name) where T : System.ComponentModel.Component =>
            (T)(object)form.Controls.Find(name, true).FirstOrDefault() ?? (T)(object)form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).FirstOrDefault(i => i.Name == name);

        //brings a tab page to the front, as a click on its tab does: only what is shown can be clicked
        public static void Tab(this Form form, string page)
        {
            TabPage tab = form.Find<TabPage>(page);
            ((TabControl)tab.Parent).SelectedTab = tab;
        }

        public static void Press(this Form form, string name) => form.Find<Button>(name).PerformClick();

        public static string[] Items(this Form form, string list) => form.Find<ListBox>(list).Items.Cast<string>().ToArray();

        //runs a step and answers each dialog it opens: a file dialog with the path, any other with its OK;
        //gives back what each showed: caption, then a message box's text or the dialog's labels
        public static List<string> Dialogs(Action step, string path = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because answering closes dialogs, which changes OpenForms
                // during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A dialog seen on an earlier tick that is still open ignored its answer, so
                    // it is recorded and closed to keep the step from hanging.
                    if (!answered.Add(dialog))
                    {
                        shown.Add("still open: " + dialog.Text);
                        dialog.Close();
                        continue;
                    }
                    // A file dialog's form is recognised by its private owner field holding a
                    // FileDialog.
                    FileDialog files = dialog.GetType().GetField("owner", Hidden)?.GetValue(dialog) as FileDialog;
                    if (files != null)
                    {
                        shown.Add(dialog.Text);
                        Field<ComboBox>(files, "fileNameComboBox").Text = path;
                        // Pressing the open/save button goes through the dialog's own handling.
                        // Any dialog that opens in turn is answered on a later tick.
                        Field<Button>(files, "openSaveButton").PerformClick();
                        continue;
                    }
                    string message = dialog.GetType().GetField("msgbox_text", Hidden)?.GetValue(dialog) as string;
                    shown.Add(dialog.Text + ": " + (message ?? string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text))));
                    // The accept button gives the dialog's own result. A form without one is
                    // closed by setting DialogResult, since it is modal.
                    if (dialog.AcceptButton != null)
                        ((Button)dialog.AcceptButton).PerformClick();
                    else
                        dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // The step runs on the UI thread, so ticks come only while it waits in a modal
            // dialog's message loop; a step that opens no dialog sees no tick.
            try { step(); }
            finally { timer.Dispose(); }
            return shown;
        }

        static T Field<T>(FileDialog dialog, string name) => (T)typeof(FileDialog).GetField(name, Hidden).GetValue(dialog);
    }
}
