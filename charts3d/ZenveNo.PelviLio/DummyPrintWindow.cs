using System.Windows;

namespace ZenveNo.PelviLio
{
    /// <summary>
    /// The bare window Chart3D renders its content in for printing; Chart3D places it above the
    /// desktop, so it is never seen and has no frame or taskbar entry.
    /// </summary>
    internal class DummyPrintWindow : Window
    {
        public DummyPrintWindow()
        {
            WindowStyle = WindowStyle.None;
            ShowInTaskbar = false;
            ShowActivated = false;
        }
    }
}
