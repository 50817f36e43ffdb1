using DXVision;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace ZX.Editor
{
    public sealed class MyToolTip : ToolTip
    {

        public MyToolTip()
        {
        } // MyToolTip


        public MyToolTip(IContainer container) : base(container)
        {
        } // MyToolTip


        public void AttachTooltip(Control control, string text)
        {
            control.MouseEnter -= Control_MouseEnter;
            SetToolTip(control, text);
            if (text != string.Empty)
            {
                control.MouseEnter += Control_MouseEnter;
            } // if
        } // AttachTooltip


        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Active = false; Active = true;
        } // Control_MouseEnter

    } // class MyToolTip

} // ZX.Editor
