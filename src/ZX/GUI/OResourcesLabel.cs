/*
 * Shows a resource-cost tooltip at the mouse, one text label per line with an icon to its right.
 * Each ShowResourceCosts call hides every existing label, then reuses or creates labels in line
 * order, so labels are hidden but never removed. A line's icon is chosen by searching it for
 * localized resource keywords, which are then removed from the text together with colons and
 * spaces. Lines containing '-', or every line while ForceRed is set, get another text renderer and
 * a tomato-tinted icon.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


namespace ZX.GUI
{
	sealed class OResourcesLabel : DXObject
	{
		List<DXTextObject> textsLabels = new List<DXTextObject>();
		bool _forceRed;

		public OResourcesLabel()
		{
			this.Size = new SizeF(1, 1);
            // Same Z as the minimap indicators, 100 below int.MaxValue.
            Z = 0x7fffff9b;
        }
		public bool ForceRed { get => _forceRed; set => _forceRed = value; }

		public void ShowResourceCosts(string text)
		{
			State.AreaStyle = DXObjectState.TAreaStyle.Overflow;
			this.Center = DXInputState.Current.Mouse.Position;
			int n = 0;

			foreach (var label in textsLabels)
			{
				label.Visible = false;
			}

			var height = DXScene.Unit * 24;
			foreach (var line in text.Split(true, '\n'))
			{
				DXTextObject label = null;
				// n is the line index; the label pool grows only when this index has no label yet.
				if (n + 1 > textsLabels.Count)
				{
					label = new DXTextObject();
					textsLabels.Add(label);
					AddObject(label);
				}
				label = textsLabels[n];
				label.Visible = true;
				label.AdjustMode = DXTextAdjustMode.TextFitsInArea;

				DXProjectImage imgLook = null;
				// When one line holds several keywords, the last matching check wins.
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474389846)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage6168374861891654690();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474389935)))) imgLook = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage35();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474387315)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage9186897308380152537();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474387207)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage2610047494485088934();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474387220)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage2605110460013755061();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474387304)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage1601083956943152388();
				if (line.Contains(GameMain.Localize(StringTable.Lookup(-474387321)))) imgLook = ImageCatalog.ImageCatalogPartA.GetGalleryImage1219200380291644176();

				label.Text = 
				line.Replace(GameMain.Localize(StringTable.Lookup(-474389846)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474389935)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474387321)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474387315)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474387207)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474387220)), string.Empty)
					.Replace(GameMain.Localize(StringTable.Lookup(-474387304)), string.Empty)
					.RemoveCharacters(':', ' ');
				var labelSize = new Size(80, 28).Scale(DXScene.Unit);
				label.Size = labelSize;
				label.MaxDimension = 2;
				label.Create(labelSize);
				label.MiddleRight = this.InnerCenter;
				label.State.AreaStyle = DXObjectState.TAreaStyle.SizeIndependent;

				label.MaxDimension = DXScene.Unit * 70;
				label.Center = InnerCenter.Add(DXScene.Unit * 10, 0);
				label.Y = label.Y + height * n;


				DXObject ico = null;
				if (!label.HasChildren)
					label.AddObject(new DXObject());
				// The icon is the label's first child, created once and reused on later calls.
				ico = label.Children.First();

				ico.MaxDimension = label.Height * 0.95f;
				ico.MiddleLeft = label.InnerMiddleRight;
				// With no keyword match the icon image is cleared.
				if (imgLook == null) ico.Image = null;
				else
					imgLook.SetImageFor(ico);

				if (line.Contains('-') || ForceRed)
				{
					label.TextRenderer = GameProjects.TextRenderers.GetTextRenderer35();
					ico.ColorHue = Color.Tomato;
                }
				else
				{
					label.TextRenderer = GameProjects.TextRenderers.GetTextRenderer34();
					ico.ColorHue = Color.White;
					
				}

				n++;
			}
		}
	}
}
