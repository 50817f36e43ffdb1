using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZX.Editor
{

    public sealed class FWait : Form
    {
        private IContainer components;
        private Panel borderPanel;
        public Label MessageLabel;

        public FWait()
        {
            InitializeComponent();
        } // FWait

        #region Protected methods (Form)

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Location = new Point(Owner.Left + (Owner.Size.Width - Size.Width) / 2, Owner.Top + (Owner.Size.Height - Size.Height) / 2);
        } // OnLoad

        #endregion

        #region Event handlers

        private void FWait_Shown(object sender, EventArgs e)
        {
        } // FWait_Shown

        #endregion

        #region protected override Dispose(bool disposing)

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            } // if
            base.Dispose(disposing);
        } // Dispose

        #endregion

        #region private void InitializeComponent()

        private void InitializeComponent()
        {
            borderPanel = new Panel();
            MessageLabel = new Label();
            borderPanel.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            borderPanel.BorderStyle = BorderStyle.FixedSingle;
            borderPanel.Controls.Add(MessageLabel);
            borderPanel.Dock = DockStyle.Fill;
            borderPanel.Location = new Point(0, 0);
            borderPanel.Name = "panel1";
            borderPanel.Size = new Size(633, 106);
            borderPanel.TabIndex = 0;
            // 
            // labelWait
            // 
            MessageLabel.Dock = DockStyle.Fill;
            MessageLabel.Location = new Point(0, 0);
            MessageLabel.Name = "labelWait";
            MessageLabel.Size = new Size(631, 104);
            MessageLabel.TabIndex = 0;
            MessageLabel.Text = "Please wait...";
            MessageLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FWait
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(633, 106);
            ControlBox = false;
            Controls.Add(borderPanel);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "FWait";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FWait";
            Shown += new EventHandler(FWait_Shown);
            borderPanel.ResumeLayout(false);
            ResumeLayout(false);
        } // InitializeComponent

        #endregion

    } // FWait

} // ZX.Editor
