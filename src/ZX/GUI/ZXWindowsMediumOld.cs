/*
 * Builds a modal dialog from a prebuilt clip chosen by WindowSizeType, replacing named
 * placeholders in it with a translucent frame, a scrollable panel around a vertical content grid,
 * and a vertical button grid. Callers add rows with AddContent and AddButton and may call
 * RefreshLayout to fit the window height to its content. ShowAnimated registers the dialog as
 * modal, centers it and fades it in, and CloseAnimated fades it out and removes the modal. Both
 * attach a one-shot handler that unsubscribes itself before running the caller's callback.
 */
namespace ZX.GUI
{
	using System;
	using System.Drawing;
	using DXVision;
	using DXVision.GUI;

	internal sealed class ZXWindowsMediumOld : DXGUIObject
	{
		private DXObject_ProjectClip clip;
		private DXTextObject titleText;
		private DXScrollablePanel contentPanel;
		private DXGridLayout contentGrid;
		private DXGridLayout buttonsGrid;
		private DXObject buttonsPlaceholder;
		private RectangleF buttonsOriginalArea = default(RectangleF);
		private WindowSizeType windowSize;
		public ZXWindowsMediumOld(string title = null, WindowSizeType size = WindowSizeType.Medium)
		{
			// The size must be set here because it selects which clip is loaded; setting
			// WindowSize later does not reload the clip.
			this.WindowSize = size;
			if (this.WindowSize == WindowSizeType.Medium)
			{
				this.clip = ClipCatalog.ClipGroup10.GetClip61().GetDXObject(DXScene.ScreenVirtualRatio);
			}
			else
			{
				this.clip = ClipCatalog.ClipGroup10.GetClip42().GetDXObject(DXScene.ScreenVirtualRatio);
			}
			this.clip.State.SetCurrentAreaForAnchorChilds();
			this.clip.State.Anchors = (DXObjectState.TAnchor.Left | DXObjectState.TAnchor.Top | DXObjectState.TAnchor.Right | DXObjectState.TAnchor.Bottom);
			// The window takes its size from the clip it wraps.
			this.State.AreaStyle = DXObjectState.TAreaStyle.ContentSize;
			this.AddObject(this.clip);
			this.Size = this.clip.Size;
			DXSmartFrame dXSmartFrame = new DXSmartFrame(ImageCatalog.ImageGroupTwo2.GetImage5947445704165372801());
			dXSmartFrame.State.Anchors = (DXObjectState.TAnchor.Left | DXObjectState.TAnchor.Top | DXObjectState.TAnchor.Right | DXObjectState.TAnchor.Bottom);
			dXSmartFrame.SetSizeReScalingChildren(default(SizeF).Set(DXScene.Unit * 30f));
			dXSmartFrame.State.SetCurrentAreaForAnchorChilds();
			dXSmartFrame.Opacity = 0.7f;
			// The frame replaces a placeholder found by name in the clip.
			this.clip.ChangeObjectBy(StringTable.Lookup(-474369669), dXSmartFrame);
			// Read before it is replaced below, because its width sizes the content grid and its
			// area becomes the scrollable panel's area.
			DXObject contentPlaceholder = this.clip[StringTable.Lookup(-474369604)];
			this.titleText = this.clip[StringTable.Lookup(-474366588)] as DXTextObject;
			this.contentGrid = DXGridLayout.NewVerticalFlowLayout(contentPlaceholder.Width, 0, keepWidthConstant: true);
			this.contentGrid.Border = null;
			this.contentGrid.DefaultCellSpacing = new SizeF(0f, DXScene.ScreenVirtualUnit * 10f);
			this.contentGrid.DefaultAlign = DXGridLayout.TAlignment.HC_Left;
			// The cast depends on ChangeObjectBy returning the scrollable panel that was passed
			// in.
			this.contentPanel = (DXScrollablePanel)this.clip.ChangeObjectBy(StringTable.Lookup(-474369604), new DXScrollablePanel(contentPlaceholder.Area, this.contentGrid));
			this.contentPanel.Border = null;
			UiResources.ApplyScrollbarStyle(this.contentPanel.Scrollbar);
			this.buttonsPlaceholder = this.clip[StringTable.Lookup(-474369773)];
			this.buttonsPlaceholder.Image = null;
			this.buttonsPlaceholder.Border = null;
			this.buttonsOriginalArea = this.buttonsPlaceholder.Area;
			this.buttonsGrid = DXGridLayout.NewVerticalFlowLayout(this.buttonsPlaceholder.Width, 0, keepWidthConstant: true);
			this.buttonsGrid.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 0f, DXScene.ScreenVirtualUnit * 5f);
			this.buttonsGrid.DefaultRowHeight = DXScene.ScreenVirtualUnit * 500f;
			// The grid is positioned where the placeholder was before it takes its place in the
			// clip.
			this.buttonsGrid.Location = this.buttonsPlaceholder.Location;
			this.buttonsGrid.Border = null;
			// buttonsPlaceholder still refers to the replaced object, so ButtonsArea reports the
			// placeholder's area, not the grid's.
			this.clip.ChangeObjectBy(StringTable.Lookup(-474369773), this.buttonsGrid);
			// The title can only be set after titleText has been looked up above.
			this.Title = title;
			// The anchor reference areas are recorded again now that all placeholders have been
			// swapped.
			this.State.SetCurrentAreaForAnchorChilds();
			this.clip.State.SetCurrentAreaForAnchorChilds();
		}

		public enum WindowSizeType
		{
			Medium = 0,
			Small = 1,
		}

		public WindowSizeType WindowSize
		{
			get
			{
				return this.windowSize;
			}
			set
			{
				this.windowSize = value;
			}
		}

		public string Title
		{
			get
			{
				return this.titleText.Text;
			}
			set
			{
				this.titleText.Text = value;
			}
		}

		public SizeF ContentSize
		{
			get
			{
				// Each axis subtracts two cell spacings and two grid margins from the panel size;
				// for example, a panel 600 wide with spacing width 0 and margin width 10 gives 600
				// - 0 - 10 - 10 = 580.
				return new SizeF(this.contentPanel.Width - 2f * this.contentGrid.DefaultCellSpacing.Width - this.contentGrid.GridMargin.Width - this.contentGrid.GridMargin.Width, this.contentPanel.Height - 2f * this.contentGrid.DefaultCellSpacing.Height - this.contentGrid.GridMargin.Height - this.contentGrid.GridMargin.Height);
			}
		}

		public RectangleF ButtonsArea
		{
			get
			{
				return this.buttonsPlaceholder.Area;
			}
		}

		public ZXButtonScreen AddButton(ZXButtonScreen button, params DXKeys[] keys)
		{
			// Each button takes a row of its own, and the grid is updated at once so the new row
			// is laid out.
			this.buttonsGrid.AddRow(new DXObject[1]
			{
		button
			});
			this.buttonsGrid.Update();
			return button;
		}

		public ZXButtonScreen AddButton(string text, params DXKeys[] keys)
		{
			// The keys go to the new button's constructor.
			return this.AddButton(new ZXButtonScreen(text, keys));
		}

		public void AddContent(DXObject content)
		{
			this.contentGrid.AddRow(new DXObject[1]
			{
		content
			});
			this.contentGrid.Update();
		}

		public void RefreshLayout()
		{
			// The panel is updated before and after the grids, so its final measurement sees their
			// rows already laid out.
			this.contentPanel.Update();
			this.buttonsGrid.Update();
			this.contentGrid.Update();
			this.contentPanel.Update();
			// Removes the panel's unused height from the window; for example, a panel 400 high
			// whose content is 250 high makes the window 150 shorter, and content taller than the
			// panel makes it grow.
			this.Height -= this.contentPanel.Height - this.contentPanel.Content.Height;
		}

		protected override void OnRender()
		{
			base.OnRender();
		}

		public void CloseAnimated(Action onClosed)
		{
			// Outside a scene nothing happens, so the window stays modal and onClosed never runs.
			if (this.Scene != null)
			{
				base.Animation.NewClip().NewTransition(150).RangeOpacity = new DXRange<float?>(1f, 0f);
				DXAnimation animation = base.Animation;
				// Handlers are combined, not replaced, so handlers still pending from earlier show
				// or close calls also run.
				DXAnimation.Delegate_OnAnimationFinished closedHandler = null;
				closedHandler = new DXAnimation.Delegate_OnAnimationFinished(delegate
				{
					// The handler removes itself first so it runs only once.
					animation.OnFinished -= closedHandler;
					DXModalScreen.RemoveModal(this);
					if (onClosed != null)
					{
						onClosed();
					}
				});
				animation.OnFinished += closedHandler;
			}
		}

		public void ShowAnimated(Action onShown)
		{
			if (this.buttonsGrid.NRows == 0)
			{
				// With no buttons, the content grid is moved right by 50 Unit.
				this.contentGrid.X += DXScene.Unit * 50f;
			}
			// Registered as modal before it is centered on the screen and faded in.
			DXModalScreen.AddModal(this);
			this.Center = DXScene.ScreenArea.GetCenter();
			base.Animation.NewClip().NewTransition(300).RangeOpacity = new DXRange<float?>(0f, 1f);
			DXAnimation animation = base.Animation;
			DXAnimation.Delegate_OnAnimationFinished shownHandler = null;
			shownHandler = new DXAnimation.Delegate_OnAnimationFinished(delegate
			{
				animation.OnFinished -= shownHandler;
				// onShown runs at the start of a later frame, not inside the animation's finish
				// callback.
				DXGame.Current.InvokeOnStartFrame(delegate
				{
					if (onShown != null)
					{
						onShown();
					}
				});
			});
			animation.OnFinished += shownHandler;
		}

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
		}
	}
}
