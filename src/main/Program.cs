/*
 * Entry point; runs the message loop with `FormMain` as the main window.
 */
using System;
using System.Windows.Forms;

namespace PictUp
{
    /// <summary>
    /// アプリケーションの開始
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
