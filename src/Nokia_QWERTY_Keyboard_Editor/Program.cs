/*
 * Entry point that sets visual styles and text rendering, then runs the main form's message loop
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace Nokia_QWERTY_Keyboard_Editor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Windows Forms throws if this runs after the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
