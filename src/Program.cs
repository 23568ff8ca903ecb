/*
 * Starts the Windows Forms message loop on an STA thread, running the main form.
 */
using System;
using System.Windows.Forms;

namespace LandeNex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new formLandeNex());
        }
    }
}
