/*
 * Creates a WPF Application on an STA thread and runs it with a Sample window as its main window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenveNo.UI.WPF
{
    class Program
    {
        [STAThread]
        public static void Main()
        {
            Application app = new Application();

            app.Run(new Sample());
        }
    }
}
