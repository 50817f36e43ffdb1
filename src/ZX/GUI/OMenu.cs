/*
 * A menu that keeps a list of Option records and shows each one as an OHelpTextObject child, bound
 * to it through the child's Tag. RebuildHelpTexts creates text objects or reuses them by index,
 * stacks them from y = 10 and hides any extra ones. On each render, UpdateOptionTexts updates each
 * bound text's wording, visibility, position and colour from its option's flags. A left click on a
 * text passes its option to every select handler. After changing Options, call Refresh or
 * RebuildHelpTexts, because options added later have no text until the next rebuild.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace ZX.GUI
{
	internal sealed class OMenu : DXVision.DXObject
	{
		/// <summary>
		/// The ID comes from the string table, and the menu starts with empty option and text
		/// lists.
		/// </summary>
		public OMenu()
		{
			base.ID = StringTable.Lookup(-474366852);
			this.Options = new List<OMenu.Option>();
			this.OTexts = new List<OHelpTextObject>();
			base.PixelAligned = true;
		}
		/// <summary>
		/// This is a lock-free add: it combines onto the delegate it read and swaps the result in
		/// only if the field still holds that delegate. Otherwise it retries with the newer value,
		/// so concurrent adds do not drop handlers.
		/// </summary>
		public void AddSelectHandler(Action<OMenu.Option> handler)
		{
			Action<OMenu.Option> action = this.selectHandler;
			Action<OMenu.Option> action2;
			do
			{
				action2 = action;
				Action<OMenu.Option> value = (Action<OMenu.Option>)Delegate.Combine(action2, handler);
				action = Interlocked.CompareExchange<Action<OMenu.Option>>(ref this.selectHandler, value, action2);
			}
			while (action != action2);
		}

		/// <summary>
		/// This uses the same compare-and-swap loop as AddSelectHandler with Delegate.Remove.
		/// Removing a handler that is not registered leaves the list as it was.
		/// </summary>
		public void RemoveSelectHandler(Action<OMenu.Option> handler)
		{
			Action<OMenu.Option> action = this.selectHandler;
			Action<OMenu.Option> action2;
			do
			{
				action2 = action;
				Action<OMenu.Option> value = (Action<OMenu.Option>)Delegate.Remove(action2, handler);
				action = Interlocked.CompareExchange<Action<OMenu.Option>>(ref this.selectHandler, value, action2);
			}
			while (action != action2);
		}

		public List<OMenu.Option> Options
		{
			get
			{
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}
		public List<OHelpTextObject> OTexts
		{
			get
			{
				return this.optionTexts;
			}
			set
			{
				this.optionTexts = value;
			}
		}
		
		/// <summary>
		/// This is a linear scan that returns the first option whose Value equals the argument, so
		/// among duplicates the earliest wins. A null argument matches the first option with a null
		/// Value. It returns null when nothing matches.
		/// </summary>
		public OMenu.Option FindOptionByValue(object value)
		{
			for (int i = 0; i < this.Options.Count; i++)
			{
				OMenu.Option option = this.Options[i];
				if (option.Value == null)
				{
					if (value == null)
					{
						return option;
					}
				}
				else if (option.Value.Equals(value))
				{
					return option;
				}
			}
			return null;
		}

		protected override void OnSceneAdded()
		{
			base.Scene.EventPreRender += new Action(this.OnPreRender);
		}

		protected override void OnSceneRemoved()
		{
			base.Scene.EventPreRender -= new Action(this.OnPreRender);
		}

		/// <summary>
		/// offset is the total height change from rows earlier in the list that were hidden or
		/// shown during this pass, and it is added to every later row. For example, when row 2
		/// (height 30) becomes hidden, offset becomes -30 and rows 3 onward move up 30. Y changes
		/// are kept, so on the next frame the visibilities already match and offset stays 0.
		/// </summary>
		private void UpdateOptionTexts()
		{
			float offset = 0f;
			using (List<OMenu.Option>.Enumerator enumerator = this.Options.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					OMenu.Option option = enumerator.Current;
					// The match is by reference on Tag, so an option with no text (added since the
					// last rebuild) is skipped.
					DXVision.DXObject textObject = base.Children.FirstOrDefault((DXVision.DXObject a) => a.Tag == option);
					if (textObject != null)
					{
						(textObject as OHelpTextObject).Text = option.Text;
						// The offset is applied before this row's own visibility change, so a
						// row's own change only shifts the rows after it.
						if (offset != 0f)
						{
							textObject.Y += offset;
						}
						if (!option.Visible && textObject.Visible == true)
						{
							textObject.Visible = false;
							offset -= textObject.Height;
						}
						if (option.Visible && textObject.Visible == false)
						{
							textObject.Visible = true;
							offset += textObject.Height;
						}
						// Colour rules: an enabled row is gold when hovered and white otherwise,
						// and a disabled row is gray and cannot be clicked. Selection then
						// overrides these with lime, or dark green when the row is disabled.
						if (option.Enabled)
						{

							if (textObject.IsMouseOverOwnArea == true)
							{
								textObject.ColorHue = Color.Gold;
							}
							else
							{
								textObject.ColorHue = Color.White;
							}
							
							textObject.MouseClickInteractionEnabled = true;
						}
						else
						{
							textObject.ColorHue = Color.Gray;
							textObject.MouseClickInteractionEnabled = false;
						}
						if (option.Selected)
						{
							if (option.Enabled)
							{
								textObject.ColorHue = Color.Lime;
							}
							else
							{
								textObject.ColorHue = Color.DarkGreen;
							}
						}
					}
				}
			}
		}

		protected void OnPreRender()
		{
		}

		public void Refresh()
		{
			this.RebuildHelpTexts();
		}

		public void ClearOptions()
		{
			this.Options.Clear();
			this.RebuildHelpTexts();
		}

		/// <summary>
		/// Texts are matched to options by position and reused. A new text gets its own clone of
		/// the 16 renderer, the mouse hooks, the menu's width and a height of 30 virtual units.
		/// With a unit of 1, rows sit at y = 10, 40, 70 and so on.
		/// </summary>
		public void RebuildHelpTexts()
		{
			OHelpTextObject textObject;
			int index = -1;
			float y = 10f;
			DXVision.DXTextRenderer textRendererRef = GameProjects.TextRenderers.GetTextRenderer16();
			using (List<OMenu.Option>.Enumerator enumerator = this.Options.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					OMenu.Option option = enumerator.Current;
					index++;
					textObject = null;
					if (this.OTexts.Count <= index)
					{
						textObject = new OHelpTextObject();
						textObject.PixelVisibilityMode = DXVision.DXObject.TPixelVisibilityMode.PreferPixel;
						textObject.TextRenderer = textRendererRef.Clone();
						this.AddObject(textObject);
						textObject.MouseClickInteractionEnabled = true;
						textObject.MouseLeftDown += new Action<DXVision.DXObject>(this.OnOptionMouseLeftDown);
						textObject.MouseEnter += new Action<DXVision.DXObject>(this.OnOptionMouseEnter);
						textObject.MouseLeave += new Action<DXVision.DXObject>(this.OnOptionMouseLeave);
						textObject.Width = base.Width;
						textObject.Height = DXVision.DXScene.ScreenVirtualUnit * 30f;
						this.OTexts.Add(textObject);
					}
					else
					{
						textObject = this.OTexts[index];
					}
					// Every bound text is made visible here, even for a hidden option. On the next
					// render, UpdateOptionTexts hides it and pulls later rows up by its height.
					textObject.Visible = true;
					if (option.DynamicHelp != null)
					{
						textObject.DynamicHelp = option.DynamicHelp;
					}
					else
					{
						textObject.DynamicHelp = null;
					}
					textObject.Tag = option;
					// Text must be non-null here, or ToString throws.
					textObject.Text = option.Text.ToString();
					textObject.Y = y;
					y += textObject.Height;
				}
			}
			// Extra texts from an earlier, longer list are hidden rather than removed, so a later
			// rebuild can reuse them.
			for (int i = index + 1; i < this.OTexts.Count; i++)
			{
				// With no options index stays -1, so every text is hidden.
				this.OTexts[i].Visible = false;
			}
		}

		protected override void OnRender()
		{
			this.UpdateOptionTexts();
		}


		private void OnOptionMouseLeave(DXVision.DXObject a)
		{
			(a as DXVision.DXTextObject).ColorHue = Color.White;
		}

		private void OnOptionMouseEnter(DXVision.DXObject a)
		{
			(a as DXVision.DXTextObject).ColorHue = Color.Gold;
		}

		/// <summary>
		/// The handlers receive the option the text was last bound to. Disabled rows never reach
		/// this method, because UpdateOptionTexts turns off their click interaction.
		/// </summary>
		private void OnOptionMouseLeftDown(DXVision.DXObject a)
		{
			if (this.selectHandler != null)
			{
				this.selectHandler(a.Tag as OMenu.Option);
			}
		}

		/// <summary>
		/// This multicast delegate is changed only through AddSelectHandler and
		/// RemoveSelectHandler.
		/// </summary>
		private Action<OMenu.Option> selectHandler;

		private List<OMenu.Option> options;

		private List<OHelpTextObject> optionTexts;

		/// <summary>
		/// An option is a plain record. It starts enabled, visible and not selected, and
		/// FindOptionByValue uses its Value as its identity.
		/// </summary>
		public sealed class Option
		{
			public Option(object value, string text, ZXDynamicHelp dynamicHelp = null)
			{
				this.Value = value;
				this.Text = text;
				this.Selected = false;
				this.Enabled = true;
				this.Visible = true;
				this.DynamicHelp = dynamicHelp;
			}
			public object Value
			{
				get
				{
					return this.value;
				}
				set
				{
					this.value = value;
				}
			}
			public string Text
			{
				get
				{
					return this.text;
				}
				set
				{
					this.text = value;
				}
			}
			public bool Selected
			{
				get
				{
					return this.selected;
				}
				set
				{
					this.selected = value;
				}
			}
			public bool Enabled
			{
				get
				{
					return this.enabled;
				}
				set
				{
					this.enabled = value;
				}
			}
			public bool Visible
			{
				get
				{
					return this.visible;
				}
				set
				{
					this.visible = value;
				}
			}
			public ZXDynamicHelp DynamicHelp
			{
				get
				{
					return this.dynamicHelp;
				}
				set
				{
					this.dynamicHelp = value;
				}
			}

			private object value;

			private string text;

			private bool selected;

			private bool enabled;

			private bool visible;

			private ZXDynamicHelp dynamicHelp;
		}
	}
}
