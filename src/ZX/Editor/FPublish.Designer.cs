using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZX.Editor
{

    public sealed class FPublish : Form
    {
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label promptLabel;
        internal TextBox TextInput;

        public FPublish()
        {
            InitializeComponent();
        } // FPublish

        #region Event handlers

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        } // OkButton_Click

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        } // CancelButton_Click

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FPublish));
            okButton = new Button();
            cancelButton = new Button();
            TextInput = new TextBox();
            promptLabel = new Label();
            SuspendLayout();
            // 
            // OK
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(684, 639);
            okButton.Margin = new Padding(6, 6, 6, 6);
            okButton.Name = "OK";
            okButton.Size = new Size(348, 78);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);

            // 
            // Cancel
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(54, 639);
            cancelButton.Margin = new Padding(6, 6, 6, 6);
            cancelButton.Name = "Cancel";
            cancelButton.Size = new Size(348, 78);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(CancelButton_Click);

            // 
            // textBox1
            // 
            TextInput.AcceptsReturn = true;
            TextInput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TextInput.Location = new Point(54, 172);
            TextInput.Margin = new Padding(6, 6, 6, 6);
            TextInput.Multiline = true;
            TextInput.Name = "textBox1";
            TextInput.Size = new Size(974, 428);
            TextInput.TabIndex = 2;
            // 
            // label1
            // 
            promptLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            promptLabel.Location = new Point(54, 58);
            promptLabel.Margin = new Padding(6, 0, 6, 0);
            promptLabel.Name = "label1";
            promptLabel.Size = new Size(1004, 108);
            promptLabel.TabIndex = 3;
            promptLabel.Text = "Please specify the version of pluging you install!";
            // 
            // FPublish
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(16F, 31F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(1082, 769);
            Controls.Add(promptLabel);
            Controls.Add(TextInput);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Icon = ((Icon) resources.GetObject("$this.Icon"));
            Margin = new Padding(6, 6, 6, 6);
            Name = "FPublish";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Publishing plugin";
            ResumeLayout(false);
            PerformLayout();
        } // InitializeComponent

        #endregion

    } // FPublish

} // ZX.Editor
