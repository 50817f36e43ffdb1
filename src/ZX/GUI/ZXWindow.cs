namespace ZX.GUI
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using DXVision;
	using DXVision.GUI;

	/// <summary>
	/// Modal window of the game: a frame (the first child), a title, the content area OContent
	/// that callers fill from the top down, and a row of buttons under the content placed on the
	/// left, in the centre or on the right. A MessageBox window fits its height to its content
	/// once shown; a BigWindow keeps its fixed content size.
	/// </summary>
	internal class ZXWindow : DXGUIObject
	{
		// Sizes in scene units.
		private const float Margin = 25f;
		private const float TitleSpacing = 15f;
		private const float ButtonsSpacing = 20f;
		private const float ButtonsGap = 10f;
		private const float MinContentHeight = 20f;
		private const int ShowDuration = 300;
		private const int ShowSlowDuration = 1500;
		private const int CloseDuration = 150;

		private readonly TWindowType windowType;
		private readonly DXObject oFrame;
		private readonly DXTextObject oTitle;
		private readonly DXObject oContent;
		private readonly List<KeyValuePair<ZXButtonSteam, TButtonPosition>> buttons = new List<KeyValuePair<ZXButtonSteam, TButtonPosition>>();
		// Flow cursor moved by AddSpace. ContentY is never above the lowest content child.
		private float flowY;
		// Next free Y of each column, while SetColumns is in force.
		private float[] columnsY;
		private bool shown;
		private bool closing;
		private Action onClosedActions;

		public enum TWindowType
		{
			BigWindow = 0,
			MessageBox = 1,
		}

		public enum TButtonPosition
		{
			Center = 0,
			Left = 1,
			Right = 2,
		}

		public ZXWindow(string title, TWindowType windowType)
		{
			this.windowType = windowType;
			float unit = DXScene.Unit;
			SizeF contentSize = windowType == TWindowType.BigWindow ? new SizeF(1150f * unit, 620f * unit) : new SizeF(640f * unit, 360f * unit);
			// A big window never takes more than 85% of the screen's width or 70% of its height,
			// leaving room for the title, the buttons and the margins.
			RectangleF screen = DXScene.ScreenArea;
			contentSize = new SizeF(Math.Min(contentSize.Width, screen.Width * 0.85f), Math.Min(contentSize.Height, screen.Height * 0.7f));
			// The frame is the first child: callers reach it as Children.First() to change its
			// image.
			this.oFrame = new DXObject();
			this.oFrame.Image = DXImage.FromColor(UiResources.DeepShadowColor);
			this.oFrame.Border = UiResources.TintFrameBorder;
			this.AddObject(this.oFrame);
			DXTextRenderer titleRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone();
			titleRenderer.TextAlign = ContentAlignment.MiddleCenter;
			this.oTitle = titleRenderer.CreateObject(title ?? string.Empty, new ContentAlignment?(), new float?(contentSize.Width));
			this.oTitle.Visible = !string.IsNullOrEmpty(title);
			this.AddObject(this.oTitle);
			this.oContent = new DXObject();
			this.oContent.Size = contentSize;
			this.AddObject(this.oContent);
			this.UpdateLayout();
		}

		/// <summary>
		/// The area the callers fill. Its coordinates are those of the window.
		/// </summary>
		public DXObject OContent
		{
			get
			{
				return this.oContent;
			}
		}

		public string Title
		{
			get
			{
				return this.oTitle.Text;
			}
			set
			{
				this.oTitle.Text = value ?? string.Empty;
				this.oTitle.Create(this.oContent.Width);
				this.oTitle.Visible = !string.IsNullOrEmpty(value);
				this.UpdateLayout();
			}
		}

		/// <summary>
		/// First free Y of the content (content coordinates): below the lowest child of OContent,
		/// whether it came through the Add methods or straight through OContent.AddObject, and
		/// below any space reserved with AddSpace.
		/// </summary>
		public float ContentY
		{
			get
			{
				float y = this.flowY;
				foreach (DXObject child in this.oContent.Children)
				{
					y = Math.Max(y, child.Bottom);
				}
				return y;
			}
		}

		/// <summary>
		/// Adds a text as wide as the content, spaceBefore below the content so far. The
		/// renderer's own alignment is kept.
		/// </summary>
		public DXTextObject AddText(DXTextRenderer renderer, string text, float spaceBefore)
		{
			DXTextObject textObject = renderer.CreateObject(text, new ContentAlignment?(), new float?(this.oContent.Width));
			textObject.Location = new PointF(0f, this.ContentY + spaceBefore);
			this.oContent.AddObject(textObject);
			this.UpdateLayout();
			return textObject;
		}

		/// <summary>
		/// Adds any object spaceBefore below the content so far, centred horizontally.
		/// </summary>
		public void AddContent(DXObject content, float spaceBefore)
		{
			float y = this.ContentY + spaceBefore;
			this.oContent.AddObject(content);
			content.Location = new PointF((this.oContent.Width - content.Width) / 2f, y);
			this.UpdateLayout();
		}

		/// <summary>
		/// Leaves an empty band of the given height under the content so far.
		/// </summary>
		public void AddSpace(float space)
		{
			this.flowY = this.ContentY + space;
			this.UpdateLayout();
		}

		/// <summary>
		/// Draws a thin line across the content, spaceBefore below the content so far.
		/// </summary>
		public void AddSeparator(float spaceBefore)
		{
			DXObject line = new DXObject();
			line.Image = DXImage.FromColor(UiResources.BaseTintColor);
			line.Opacity = 0.4f;
			line.Size = new SizeF(this.oContent.Width, Math.Max(1f, DXScene.Unit));
			line.Location = new PointF(0f, this.ContentY + spaceBefore);
			this.oContent.AddObject(line);
			this.UpdateLayout();
		}

		/// <summary>
		/// Splits the content below what is there now into columns of equal width, each filled
		/// from the top down by AddColumnText.
		/// </summary>
		public void SetColumns(int columns)
		{
			this.columnsY = new float[Math.Max(1, columns)];
			float top = this.ContentY;
			for (int i = 0; i < this.columnsY.Length; i++)
			{
				this.columnsY[i] = top;
			}
		}

		/// <summary>
		/// Adds a text as wide as one column, spaceBefore below the last text of that column.
		/// </summary>
		public DXTextObject AddColumnText(int column, DXTextRenderer renderer, string text, float spaceBefore)
		{
			if (this.columnsY == null)
			{
				this.SetColumns(1);
			}
			column = Math.Max(0, Math.Min(column, this.columnsY.Length - 1));
			float columnWidth = this.oContent.Width / this.columnsY.Length;
			DXTextObject textObject = renderer.CreateObject(text, new ContentAlignment?(), new float?(columnWidth));
			textObject.Location = new PointF(columnWidth * column, this.columnsY[column] + spaceBefore);
			this.oContent.AddObject(textObject);
			this.columnsY[column] = textObject.Bottom;
			this.UpdateLayout();
			return textObject;
		}

		/// <summary>
		/// Adds a button under the content. The help shows as its tooltip, key (unless None) is
		/// its shortcut and hueRotation tints its bar (-30 for accepting, -120 for cancelling).
		/// </summary>
		public ZXButtonSteam AddButton(TButtonPosition position, string text, IZXHelp help, DXKeys key, int hueRotation)
		{
			ZXButtonSteam button = new ZXButtonSteam(text, help);
			if (key != DXKeys.None)
			{
				button.Keys.Add(key);
			}
			button.OBar.HueRotation = hueRotation;
			this.buttons.Add(new KeyValuePair<ZXButtonSteam, TButtonPosition>(button, position));
			this.AddObject(button);
			this.UpdateLayout();
			return button;
		}

		/// <summary>
		/// Adds a button that closes the window and then runs onClosed. Escape presses it; a
		/// centred close button, the only way out, also takes Return.
		/// </summary>
		public ZXButtonSteam AddCloseButton(Action onClosed, TButtonPosition position)
		{
			bool alone = position == TButtonPosition.Center;
			ZXButtonSteam button = this.AddButton(position, GameComponentBase.LookupText(StringTable.Lookup(-474392297)), null, DXKeys.Escape, alone ? -30 : -120);
			if (alone)
			{
				button.Keys.Add(DXKeys.Return);
			}
			button.Activated += delegate(DXButton pressed)
			{
				this.Close(onClosed);
			};
			return button;
		}

		/// <summary>
		/// Puts the window on the modal layer, centred on the screen, and runs onShown at the
		/// start of the frame after its animation ends.
		/// </summary>
		public void Show(Action onShown, ZXWindowAnimationType animationType)
		{
			if (this.shown)
			{
				this.UpdateLayout();
				this.RaiseShown(onShown);
				return;
			}
			this.shown = true;
			this.closing = false;
			this.Opacity = 1f;
			this.UpdateLayout();
			DXModalScreen.AddModal(this, this.OnModalRemoved);
			RectangleF screen = DXScene.ScreenArea;
			PointF center = new PointF(screen.X + screen.Width / 2f, screen.Y + screen.Height / 2f);
			this.Center = center;
			switch (animationType)
			{
				case ZXWindowAnimationType.Blend:
				{
					this.Opacity = 0f;
					DXClip clip = this.Animation.NewClip(false, false);
					clip.NewTransition(ShowDuration).RangeOpacity = new DXRange<float?>(0f, 1f);
					clip.OnFinished += delegate(DXClip finished)
					{
						this.RaiseShown(onShown);
					};
					break;
				}
				case ZXWindowAnimationType.FromBottomSlow:
				{
					DXClip clip = this.Animation.NewClip(false, false);
					DXTransition transition = clip.NewTransition(ShowSlowDuration);
					transition.RangeCenter = new DXRange<PointF?>(new PointF(center.X, screen.Bottom + this.Height / 2f), center);
					transition.RangeOpacity = new DXRange<float?>(0f, 1f);
					clip.OnFinished += delegate(DXClip finished)
					{
						this.RaiseShown(onShown);
					};
					break;
				}
				default:
					this.RaiseShown(onShown);
					break;
			}
		}

		/// <summary>
		/// Fades the window out, takes it off the modal layer and then runs onClosed at the start
		/// of the next frame. The buttons are disabled at once, so a second press cannot act
		/// twice; a Close made while closing only adds its callback.
		/// </summary>
		public void Close(Action onClosed)
		{
			this.onClosedActions += onClosed;
			if (this.closing)
			{
				return;
			}
			this.closing = true;
			foreach (KeyValuePair<ZXButtonSteam, TButtonPosition> entry in this.buttons)
			{
				entry.Key.Enabled = false;
			}
			if (!this.shown)
			{
				this.FinishClose();
				return;
			}
			DXClip clip = this.Animation.NewClip(false, false);
			clip.NewTransition(CloseDuration).RangeOpacity = new DXRange<float?>(this.Opacity, 0f);
			clip.OnFinished += delegate(DXClip finished)
			{
				this.FinishClose();
			};
		}

		/// <summary>
		/// The modal layer took the window away, by Close or by DXModalScreen.CloseAll. When that
		/// happens during a Close, the close ends at once (its fade cannot run off the scene).
		/// </summary>
		private void OnModalRemoved()
		{
			if (!this.shown)
			{
				return;
			}
			this.shown = false;
			if (this.closing)
			{
				this.FinishClose();
			}
		}

		private void FinishClose()
		{
			if (this.shown)
			{
				this.shown = false;
				DXModalScreen.RemoveModal(this);
			}
			Action callbacks = this.onClosedActions;
			this.onClosedActions = null;
			if (callbacks != null)
			{
				DXGame.Current.InvokeOnStartFrame(callbacks);
			}
		}

		private void RaiseShown(Action onShown)
		{
			if (onShown != null)
			{
				DXGame.Current.InvokeOnStartFrame(onShown);
			}
		}

		/// <summary>
		/// Places title, content and buttons and sizes the window and its frame around them. Once
		/// shown, the window keeps its centre, and a MessageBox fits its content height.
		/// </summary>
		private void UpdateLayout()
		{
			float unit = DXScene.Unit;
			float margin = Margin * unit;
			PointF center = this.Center;
			this.oTitle.Location = new PointF(margin, margin);
			float contentTop = this.oTitle.Visible ? this.oTitle.Bottom + TitleSpacing * unit : margin;
			this.oContent.Location = new PointF(margin, contentTop);
			if (this.windowType == TWindowType.MessageBox && this.shown)
			{
				this.oContent.Height = Math.Max(this.ContentY, MinContentHeight * unit);
			}
			float bottom = this.oContent.Bottom;
			float buttonsTop = this.oContent.Bottom + ButtonsSpacing * unit;
			float gap = ButtonsGap * unit;
			float left = this.oContent.X;
			float right = this.oContent.X + this.oContent.Width;
			float centerWidth = -gap;
			foreach (KeyValuePair<ZXButtonSteam, TButtonPosition> entry in this.buttons)
			{
				if (entry.Value == TButtonPosition.Center)
				{
					centerWidth += entry.Key.Width + gap;
				}
			}
			float centerX = this.oContent.X + (this.oContent.Width - centerWidth) / 2f;
			foreach (KeyValuePair<ZXButtonSteam, TButtonPosition> entry in this.buttons)
			{
				ZXButtonSteam button = entry.Key;
				switch (entry.Value)
				{
					case TButtonPosition.Left:
						button.X = left;
						left += button.Width + gap;
						break;
					case TButtonPosition.Right:
						button.X = right - button.Width;
						right -= button.Width + gap;
						break;
					default:
						button.X = centerX;
						centerX += button.Width + gap;
						break;
				}
				button.Y = buttonsTop;
				bottom = Math.Max(bottom, button.Y + button.Height);
			}
			this.Size = new SizeF(this.oContent.X + this.oContent.Width + margin, bottom + margin);
			this.oFrame.Location = new PointF(0f, 0f);
			this.oFrame.Size = this.Size;
			if (this.shown)
			{
				this.Center = center;
			}
		}
	}
}
