/*
 * Starts the program with FormMain as its main window. resourceManager is fixed to the English
 * resource set and is read while the designers build the forms, so any other language must be
 * assigned before FormMain is created.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace PribeNex
{
    static class Program
    {
        /// <summary>
        /// Texts of every form come from here.
        /// </summary>
        public static ResourceManager resourceManager = lang_en.ResourceManager;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
