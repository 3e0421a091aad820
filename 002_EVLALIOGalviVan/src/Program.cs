/*
 * Entry point: enables visual styles and sets the default text rendering before any control
 * exists, then runs Main on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace EVLALIO.GalviVan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new global::EVLALIO.GalviVan.Main());
        }
    }
}
