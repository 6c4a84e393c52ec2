/*
 * Runs the main form, DBObjectScripter, in an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace SQLObjectScripter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DBObjectScripter());
        }
    }
}
