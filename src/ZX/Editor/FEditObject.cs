/*
 * Modal dialog that shows any object in a ZXPropertyGrid for editing. ShowObjectEditor builds the
 * form, optionally wires a callback to property edits, shows it modally and then disposes it. When
 * shown, the grid expands its properties; ExpandGridItems is a separate recursive expander that
 * leaves value-type nodes collapsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZX.Editor
{
	public sealed class FEditObject : Form
	{
		public FEditObject()
		{
			InitializeComponent();
		}

		public object Object
		{
			get
			{
				return propertyGrid.SelectedObject;
			}
			set
			{
				propertyGrid.SelectedObject = value;
			}
		}

		internal static void ShowObjectEditor( object o, Action updateHandler )
		{
			FEditObject f = new FEditObject();
			// The callback runs on each property edit while the dialog is open, not once on close.
			if( updateHandler != null )
				f.propertyGrid.PropertyChanged += ( s, e ) => updateHandler();
			f.Object = o;
			f.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			f.Dispose();
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );

			// Expands every property, down to ten nested levels, once the form is visible.
			propertyGrid.ExpandAllMaxLevels = 10;
			propertyGrid.ExpandAllProperties( true );
		}


		public static void ExpandGridItems( PropertyGrid grid, GridItem item )
		{
			// With no starting item, climbs from the selected item to the root; with nothing
			// selected, nothing is expanded.
			if( item == null )
			{
				item = grid.SelectedGridItem;
				if( item == null )
					return;
				while( item.Parent != null )
					item = item.Parent;
			}

			foreach( GridItem item2 in item.GridItems )
			{
				item2.Expanded = true;
				// Value-type properties end up collapsed, though the recursion below still visits
				// their children.
				if( ( item2.PropertyDescriptor != null )
					&& item2.PropertyDescriptor.PropertyType.IsValueType )
					item2.Expanded = false;

				ExpandGridItems( grid, item2 );
			}
		}

		private void _button_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private IContainer components;
		private Button _button;
		internal ZXPropertyGrid propertyGrid;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( FEditObject ) );
			this.propertyGrid = new ZXPropertyGrid();
			this._button = new Button();
			( (ISupportInitialize)this.propertyGrid ).BeginInit();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.propertyGrid.BackColor = Color.White;
			this.propertyGrid.BorderStyle = BorderStyle.FixedSingle;
			this.propertyGrid.CommentsBackColor = Color.LightYellow;
			this.propertyGrid.CommentsForeColor = Color.Black;
			this.propertyGrid.CommentsVisibility = true;
			this.propertyGrid.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.DotnetDrawManager;
			this.propertyGrid.ForeColor = Color.Black;
			this.propertyGrid.GridBackColor = Color.White;
			this.propertyGrid.HideCategoriesMode = VisualHint.SmartPropertyGrid.PropertyGrid.HideCategoriesModes.HideEmptyCategories;
			this.propertyGrid.LazyLoading = true;
			this.propertyGrid.Location = new Point( 25, 21 );
			this.propertyGrid.Name = StringTable.Lookup( -474390362 );
			this.propertyGrid.PropertyLabelBackColor = Color.FromArgb( 240, 240, 240 );
			this.propertyGrid.PropertyValueBackColor = Color.White;
			this.propertyGrid.Size = new Size( 1308, 1025 );
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
			this.propertyGrid.ValueNotValidBehaviorMode = VisualHint.SmartPropertyGrid.PropertyGrid.ValueNotValidBehaviorModes.IgnoreAndRestore;
			// 
			// _button
			// 
			this._button.Anchor = AnchorStyles.Bottom;
			this._button.Location = new Point( 479, 1069 );
			this._button.Name = StringTable.Lookup( -474382397 );
			this._button.Size = new Size( 350, 59 );
			this._button.TabIndex = 1;
			this._button.Text = StringTable.Lookup( -474382386 );
			this._button.UseVisualStyleBackColor = true;
			this._button.Click += new EventHandler( this._button_Click );
			// 
			// FEditObject
			// 
			this.AcceptButton = this._button;
			this.AutoScaleDimensions = new SizeF( 16F, 31F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 1361, 1150 );
			this.Controls.Add( this._button );
			this.Controls.Add( this.propertyGrid );
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = (Icon)resources.GetObject( StringTable.Lookup( -474382345 ) );
			this.Name = StringTable.Lookup( -474382364 );
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = StringTable.Lookup( -474382364 );
			( (ISupportInitialize)this.propertyGrid ).EndInit();
			this.ResumeLayout( false );
		}
	}
}
