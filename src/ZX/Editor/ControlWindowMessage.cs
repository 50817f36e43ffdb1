/*
 * Edits a ZXWindowMessage's title and text through two text boxes inside a panel that a check box
 * enables or disables. The message is held in a field and synced on demand: reading WindowMessage
 * copies the boxes into it, while assigning it copies its values out to the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZX.Editor
{
	sealed class ControlWindowMessage : UserControl
	{
		public ControlWindowMessage()
		{
			InitializeComponent();
			// Starts disabled to match the unchecked box; HasValue keeps box and panel in step
			// afterwards.
			panel.Enabled = false;
		}

		ZXWindowMessage windowMessage = new ZXWindowMessage();
		public ZXWindowMessage WindowMessage
		{
			get
			{
				// Copies the current box contents in first, so callers never receive stale values.
				SaveToMessage();
				return windowMessage;
			}
			set
			{
				windowMessage = value;
				LoadFromMessage();
			}
		}

		public string Title
		{
			get
			{
				return _title.Text;
			}
			set
			{
				_title.Text = value;
			}
		}

		public bool HasValue
		{
			get
			{
				return _hasValue.Checked;
			}
			set
			{
				_hasValue.Checked = value;
				panel.Enabled = value;
			}
		}

		public void LoadFromMessage()
		{
			textBoxText.Text = windowMessage.Text;
			textBoxTitle.Text = windowMessage.Title;
		}

		public void SaveToMessage()
		{
			windowMessage.Text = textBoxText.Text;
			windowMessage.Title = textBoxTitle.Text;
		}

		private void _hasValue_CheckedChanged( object sender, EventArgs e )
		{
			// Goes through HasValue so the panel follows the box; setting Checked to its current
			// value raises no second CheckedChanged.
			this.HasValue = ( (CheckBox)sender ).Checked;
		}

		private IContainer components;
		private Label labelTitle;
		private TextBox textBoxTitle;
		private Label labelText;
		private TextBox textBoxText;
		private CheckBox _hasValue;
		private Label _title;
		private Panel panel;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.labelTitle = new Label();
			this.textBoxTitle = new TextBox();
			this.labelText = new Label();
			this.textBoxText = new TextBox();
			this._hasValue = new CheckBox();
			this._title = new Label();
			this.panel = new Panel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new Point( 22, 18 );
			this.labelTitle.Name = StringTable.Lookup( -474382636 );
			this.labelTitle.Size = new Size( 326, 36 );
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = StringTable.Lookup( -474382650 );
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxTitle.Location = new Point( 22, 57 );
			this.textBoxTitle.Name = StringTable.Lookup( -474382606 );
			this.textBoxTitle.Size = new Size( 764, 38 );
			this.textBoxTitle.TabIndex = 1;
			// 
			// labelText
			// 
			this.labelText.Location = new Point( 22, 114 );
			this.labelText.Name = StringTable.Lookup( -474382596 );
			this.labelText.Size = new Size( 326, 36 );
			this.labelText.TabIndex = 2;
			this.labelText.Text = StringTable.Lookup( -474382615 );
			// 
			// textBoxText
			// 
			this.textBoxText.AcceptsReturn = true;
			this.textBoxText.AcceptsTab = true;
			this.textBoxText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxText.Location = new Point( 22, 153 );
			this.textBoxText.Multiline = true;
			this.textBoxText.Name = StringTable.Lookup( -474382700 );
			this.textBoxText.Size = new Size( 764, 317 );
			this.textBoxText.TabIndex = 3;
			// 
			// _hasValue
			// 
			this._hasValue.AutoSize = true;
			this._hasValue.Location = new Point( 31, 30 );
			this._hasValue.Name = StringTable.Lookup( -474382719 );
			this._hasValue.Size = new Size( 34, 33 );
			this._hasValue.TabIndex = 4;
			this._hasValue.UseVisualStyleBackColor = true;
			this._hasValue.CheckedChanged += new EventHandler( this._hasValue_CheckedChanged );
			// 
			// _title
			// 
			this._title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._title.AutoEllipsis = true;
			this._title.FlatStyle = FlatStyle.Flat;
			this._title.Location = new Point( 82, 9 );
			this._title.Name = StringTable.Lookup( -474382671 );
			this._title.Size = new Size( 747, 81 );
			this._title.TabIndex = 5;
			this._title.Text = StringTable.Lookup( -474382686 );
			this._title.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel
			// 
			this.panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel.Controls.Add( this.textBoxText );
			this.panel.Controls.Add( this.labelTitle );
			this.panel.Controls.Add( this.textBoxTitle );
			this.panel.Controls.Add( this.labelText );
			this.panel.Location = new Point( 23, 93 );
			this.panel.Name = StringTable.Lookup( -474382679 );
			this.panel.Size = new Size( 806, 530 );
			this.panel.TabIndex = 6;
			// 
			// ControlWindowMessage
			// 
			this.AutoScaleDimensions = new SizeF( 16F, 31F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this._hasValue );
			this.Controls.Add( this.panel );
			this.Controls.Add( this._title );
			this.Name = StringTable.Lookup( -474382758 );
			this.Size = new Size( 851, 644 );
			this.panel.ResumeLayout( false );
			this.panel.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
