using System;
using System.Windows.Forms;

namespace Example
{
    internal static class Program
    {
        /// <summary>
        /// A három vezérlőt tartalmazó példaablak indítása.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before the first window is created, otherwise it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PeldaForm());
        }
    }
}
