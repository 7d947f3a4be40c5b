/*
 * Runs Form1 as the main window, blocking on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace TelopEditor2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
