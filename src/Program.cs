/*
 * Starts the Windows Forms message loop on an STA thread with Main_form as its window.
 */
using System;
using System.Windows.Forms;

namespace Browser
{
    static class Program
    {
        /// <summary>
        /// Vstupni bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Main_form());
        }
    }
}
