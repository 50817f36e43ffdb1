using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace ZX.GUI
{
	/// <summary>
	/// Vertical menu: each Option gets a help-text child, matched by Tag, that is laid out,
	/// coloured each render and reports left clicks to the select handlers.
	/// </summary>
	internal sealed class OMenu : DXVision.DXObject
	{
		public OMenu()
		{
			base.ID = StringTable.Lookup(-474366852);
			this.Options = new List<OMenu.Option>();
			this.OTexts = new List<OHelpTextObject>();
			base.PixelAligned = true;
		}
		public void AddSelectHandler(Action<OMenu.Option> a)
		{
			// Lock-free add: retry the compare-exchange until no other thread swapped the delegate
			// between the read and the write, so no handler is lost.
			Action<OMenu.Option> action = this.selectHandler;
			Action<OMenu.Option> action2;
			do
			{
				action2 = action;
				Action<OMenu.Option> value = (Action<OMenu.Option>)Delegate.Combine(action2, a);
				action = Interlocked.CompareExchange<Action<OMenu.Option>>(ref this.selectHandler, value, action2);
			}
			while (action != action2);
		}

		/// <summary>
		/// Same lock-free retry loop as AddSelectHandler, removing instead of combining.
		/// </summary>
		public void RemoveSelectHandler(Action<OMenu.Option> a)
		{
			Action<OMenu.Option> action = this.selectHandler;
			Action<OMenu.Option> action2;
			do
			{
				action2 = action;
				Action<OMenu.Option> value = (Action<OMenu.Option>)Delegate.Remove(action2, a);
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
		/// Returns the first option whose Value equals the argument; a null argument matches only
		/// an option with a null Value. Returns null when nothing matches.
		/// </summary>
		public OMenu.Option FindOptionByValue(object a)
		{
			for (int i = 0; i < this.Options.Count; i++)
			{
				OMenu.Option option = this.Options[i];
				if (option.Value == null)
				{
					if (a == null)
					{
						return option;
					}
				}
				else if (option.Value.Equals(a))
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
		/// Runs every render. Hiding or showing an option shifts every later text by its height, so
		/// the running offset must be applied before this text's own visibility changes.
		/// </summary>
		private void UpdateOptionTexts()
		{
			float num = 0f;
			using (List<OMenu.Option>.Enumerator enumerator = this.Options.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					OMenu.Option oMenuOption = enumerator.Current;
					// Texts are found by Tag, so an option that RebuildHelpTexts has not yet
					// placed in a text is skipped.
					DXVision.DXObject objTemp = base.Children.FirstOrDefault((DXVision.DXObject a) => a.Tag == oMenuOption);
					if (objTemp != null)
					{
						(objTemp as OHelpTextObject).Text = oMenuOption.Text;
						// Example: hiding a 30-high option sets the offset to -30, and each
						// following visible text moves up by 30.
						if (num != 0f)
						{
							objTemp.Y += num;
						}
						if (!oMenuOption.Visible && objTemp.Visible == true)
						{
							objTemp.Visible = false;
							num -= objTemp.Height;
						}
						if (oMenuOption.Visible && objTemp.Visible == false)
						{
							objTemp.Visible = true;
							num += objTemp.Height;
						}
						// Hover gold or plain white is chosen first; a selected option then
						// overrides it with lime, or dark green when disabled.
						if (oMenuOption.Enabled)
						{

							if (objTemp.IsMouseOverOwnArea == true)
							{
								objTemp.ColorHue = Color.Gold;
							}
							else
							{
								objTemp.ColorHue = Color.White;
							}
							
							objTemp.MouseClickInteractionEnabled = true;
						}
						else
						{
							objTemp.ColorHue = Color.Gray;
							objTemp.MouseClickInteractionEnabled = false;
						}
						if (oMenuOption.Selected)
						{
							if (oMenuOption.Enabled)
							{
								objTemp.ColorHue = Color.Lime;
							}
							else
							{
								objTemp.ColorHue = Color.DarkGreen;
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
		/// Reuses existing texts by index and only creates new ones when there are more options
		/// than texts. Texts are never removed, and the surplus is hidden instead. The first text
		/// sits at y = 10 and each following one at the previous y plus its height.
		/// </summary>
		public void RebuildHelpTexts()
		{
			OHelpTextObject objTemp;
			int num = -1;
			float y = 10f;
			DXVision.DXTextRenderer textRendererRef = GameProjects.TextRenderers.GetTextRenderer16();
			using (List<OMenu.Option>.Enumerator enumerator = this.Options.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					OMenu.Option oMenuOption = enumerator.Current;
					num++;
					objTemp = null;
					if (this.OTexts.Count <= num)
					{
						objTemp = new OHelpTextObject();
						objTemp.PixelVisibilityMode = DXVision.DXObject.TPixelVisibilityMode.PreferPixel;
						objTemp.TextRenderer = textRendererRef.Clone() as DXVision.DXTextRenderer;
						this.AddObject(objTemp);
						objTemp.MouseClickInteractionEnabled = true;
						objTemp.MouseLeftDown += new Action<DXVision.DXObject>(this.OnOptionMouseLeftDown);
						objTemp.MouseEnter += new Action<DXVision.DXObject>(this.OnOptionMouseEnter);
						objTemp.MouseLeave += new Action<DXVision.DXObject>(this.OnOptionMouseLeave);
						objTemp.Width = base.Width;
						// Example: with a ScreenVirtualUnit of 2 each row is 60 high, so rows sit
						// at y = 10, 70, 130.
						objTemp.Height = DXVision.DXScene.ScreenVirtualUnit * 30f;
						this.OTexts.Add(objTemp);
					}
					else
					{
						objTemp = this.OTexts[num];
					}
					objTemp.Visible = true;
					if (oMenuOption.DynamicHelp != null)
					{
						objTemp.DynamicHelp = oMenuOption.DynamicHelp;
					}
					else
					{
						objTemp.DynamicHelp = null;
					}
					objTemp.Tag = oMenuOption;
					// Throws if an option's Text is null.
					objTemp.Text = oMenuOption.Text.ToString();
					objTemp.Y = y;
					y += objTemp.Height;
				}
			}
			for (int i = num + 1; i < this.OTexts.Count; i++)
			{
				// With no options num stays -1, so every text is hidden.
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

		private void OnOptionMouseLeftDown(DXVision.DXObject a)
		{
			// The Tag is the Option last bound by RebuildHelpTexts, so the handler receives that
			// Option.
			if (this.selectHandler != null)
			{
				this.selectHandler(a.Tag as OMenu.Option);
			}
		}

		private Action<OMenu.Option> selectHandler;

		private List<OMenu.Option> options;

		private List<OHelpTextObject> optionTexts;

		public sealed class Option
		{
			public Option(object a, string b, ZXDynamicHelp c = null)
			{
				this.Value = a;
				this.Text = b;
				this.Selected = false;
				this.Enabled = true;
				this.Visible = true;
				this.DynamicHelp = c;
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
