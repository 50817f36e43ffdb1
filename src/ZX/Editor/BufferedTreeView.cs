/*
 * Tree view that sends one window message to its native control when its handle is created.
 */
namespace ZX.Editor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal sealed class BufferedTreeView : TreeView
    {
        [DllImport("user32.dll", EntryPoint="SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public BufferedTreeView()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Sent before the base call, so it takes effect before any HandleCreated handlers run.
            SendMessage(this.Handle, 0x112c, (IntPtr) 4, (IntPtr) 4);
            base.OnHandleCreated(e);
        }
    }
}
