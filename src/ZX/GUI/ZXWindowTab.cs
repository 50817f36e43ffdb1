/*
 * Builds a large window whose content area is split into a column of tab buttons on the left and a
 * page area to its right. The constructor lays out both areas from the content size and records
 * the page size. AddTab then adds a button row to the vertical button grid and creates a
 * scrollable panel for that tab. It pairs the two in a page registered with the tab control.
 */
namespace ZX.GUI
{
	using System.Drawing;
	using DXVision;
	using DXVision.GUI;

	internal sealed class ZXWindowTab : ZXWindow
	{
		private DXGridLayout gridButtons;
		private DXTabControl<ZXButtonSteam, DXScrollablePanel> tabControl;
		private SizeF pageSize;
		public ZXWindowTab(string title)
			: base(title, ZXWindow.TWindowType.BigWindow)
		{
			SizeF contentSize = this.OContent.Size;
			RectangleF rectangleF;
			rectangleF = new RectangleF(0f, 0f, contentSize.Width, contentSize.Height);
			RectangleF buttonsArea = new RectangleF(-50f, 0f, 200f * DXScene.Unit, rectangleF.Height);
			// The page area starts at the button column's right edge and gets the content width
			// minus the column width, so with content width W it is W - 200 * DXScene.Unit wide.
			RectangleF pageArea = new RectangleF(buttonsArea.Right, 0f, rectangleF.Width - buttonsArea.Width, rectangleF.Height);
			// Stored so callers can size page content before any tab exists.
			this.PageSize = pageArea.Size;
			this.GridButtons = DXGridLayout.NewVerticalFlowLayout(buttonsArea.Width, 0, false);
			this.GridButtons.Area = buttonsArea;
			this.GridButtons.DefaultRowHeight = DXScene.Unit * 50f;
			this.GridButtons.DefaultCellSpacing = new SizeF(5f, 5f).Scale(DXScene.Unit);
			this.GridButtons.DefaultAlign = DXGridLayout.TAlignment.VerticalCenter;
			this.OContent.AddObject(this.GridButtons);
			this.TabControl = new DXTabControl<ZXButtonSteam, DXScrollablePanel>();
			this.TabControl.Border = null;
			this.TabControl.Area = pageArea;
			this.OContent.AddObject(this.TabControl);
		}

		public DXGridLayout GridButtons
		{
			get
			{
				return this.gridButtons;
			}
			private set
			{
				this.gridButtons = value;
			}
		}

		public DXTabControl<ZXButtonSteam, DXScrollablePanel> TabControl
		{
			get
			{
				return this.tabControl;
			}
			private set
			{
				this.tabControl = value;
			}
		}

		public SizeF PageSize
		{
			get
			{
				return this.pageSize;
			}
			set
			{
				this.pageSize = value;
			}
		}

		public DXTabPage<ZXButtonSteam, DXScrollablePanel> AddTab(string text)
		{
			ZXButtonSteam button = new ZXButtonSteam(text);
			button.SupportsVisible = false;
			button.UseSmallFontStyle = true;
			this.GridButtons.AddRow(new DXObject[1]
			{
		button
			});
			DXScrollablePanel scrollablePanel = new DXScrollablePanel();
			UiResources.ApplyScrollbarStyle(scrollablePanel.Scrollbar);
			// RectangleF is a struct, so each panel gets a copy of the tab control's area at the
			// time AddTab runs; later changes to TabControl.Area do not move existing pages.
			scrollablePanel.Area = this.TabControl.Area;
			scrollablePanel.Border = null;
			// The returned page gives callers the new panel to fill with the tab's content.
			DXTabPage<ZXButtonSteam, DXScrollablePanel> page = new DXTabPage<ZXButtonSteam, DXScrollablePanel>(button, scrollablePanel);
			this.TabControl.AddPage(page);
			return page;
		}
	}
}
