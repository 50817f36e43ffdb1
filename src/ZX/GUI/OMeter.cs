/*
 * A horizontal bar meter made of a background image, a front child sized to FactorValue of the
 * inner width, and an optional end child that colours the last FactorEndColor fraction of the bar.
 * Style holds the sizes and colours, builds its images lazily and computes the rectangles.
 * ApplyStyle pushes these onto the objects. The two factor setters recompute the rectangles at
 * once. Tiled styles snap widths to whole tiles.
 */
using System;
using System.Drawing;

namespace ZX.GUI
{
	public class OMeter : DXVision.DXObject
	{
		public OMeter()
		{
			base.Optimization = DXVision.DXObject.TOptimization.NormalZ;
			base.State.AreaStyle = DXVision.DXObjectState.TAreaStyle.Padding;
			base.PixelAligned = true;
			base.ImageFilter = DXVision.DXObject.TImageFilter.Point;
			this.frontObject = new DXVision.DXObject();
			this.frontObject.PixelAligned = true;
			this.frontObject.ImageFilter = DXVision.DXObject.TImageFilter.Point;
			this.frontObject.TileAligned = false;
			base.TileAligned = false;
			
			this.AddObject(frontObject);
		}

		/// <summary>
		/// ApplyStyle may snap the width given here through AdjustWidth.
		/// </summary>
		public OMeter(int vWidth, OMeter.Style vMeterStyle) : this()
		{
			this.style = vMeterStyle;
			base.Width = (float)vWidth;
			base.Height = this.style.Height;
			this.ApplyStyle();
		}

		/// <summary>
		/// Setting this only resizes an end child that already exists. Creating or removing the
		/// child happens only in ApplyStyle, so call ApplyStyle or SetStyle after changing it
		/// between zero and positive values.
		/// </summary>
		public float FactorEndColor
		{
			set
			{
				this.factorEndColor = value;
				if (this.endObject != null)
				{
					this.endObject.Area = style.GetEndRectangle(this.Width, this.FactorValue, this.factorEndColor);
				}
			}
			get
			{
				return this.factorEndColor;
			}
		}

		/// <summary>
		/// The value is stored unclamped, and Style clamps it to 0..1 when computing rectangles.
		/// </summary>
		public float FactorValue
		{
			set
			{
				this.factorValue = value;
				this.frontObject.Area = this.style.GetFrontRectangle(this.Width, value);
				if (this.endObject != null)
				{
					this.endObject.Area = style.GetEndRectangle(this.Width, this.FactorValue, this.factorEndColor);
				}
			}
			get
			{				
				return this.factorValue;
			}
		}
		public void SetStyle(OMeter.Style styleIn)
		{
			this.style = styleIn;
			base.Height = this.style.Height;
			this.ApplyStyle();
		}

		/// <summary>
		/// EnsureImages must run before the images are read. The front Area is set before TileSize,
		/// because TileSize reads the front's resulting Height.
		/// </summary>
		public void ApplyStyle()
		{
			this.style.EnsureImages();
			
			base.ShaderEffect = this.style.ShaderBorder;
			base.Height = this.style.Height;
			base.Width = this.style.AdjustWidth((int)base.Width);
			base.Image = this.style.BackImage;
			base.Opacity = 1f;
			this.frontObject.Image = this.style.FrontImage;
			this.frontObject.Area = this.style.GetFrontRectangle(base.Width, factorValue);
			if (style.WidthTile > 0)
			{
				this.frontObject.ImageStyle = DXVision.DXObjectState.TImageStyle.TileX;
				this.frontObject.TileSize = new SizeF(style.WidthTile, this.frontObject.Height);
			}
			// The end child is created once, with Z 10 so it draws above the front, and is removed
			// when the factor is 0 or less.
			if (this.FactorEndColor > 0)
			{
				if (this.endObject == null)
				{
					this.endObject = new DXVision.DXObject();
					this.endObject.PixelAligned = true;
					this.endObject.ImageFilter = DXVision.DXObject.TImageFilter.Point;
					this.endObject.Z = 10;
					this.AddObject(endObject);
				}
				this.endObject.Image = this.style.EndImage;
				this.endObject.Area = this.style.GetEndRectangle(base.Width, factorValue, this.FactorEndColor);
			}
			else
			{
				if (this.endObject != null)
				{
					this.endObject.RemoveFromParent();
					this.endObject = null;
				}
			}
		}
		protected OMeter.Style style;

		private DXVision.DXObject frontObject;

		private DXVision.DXObject endObject;

		private float factorEndColor;

		/// <summary>
		/// The default of 1 shows a full bar until a value is set.
		/// </summary>
		private float factorValue = 1f;
		/// <summary>
		/// With the default constructor, the margin is 1, the height is 12, there are no tiles, the
		/// background is black and the front runs from gold to red.
		/// </summary>
		public sealed class Style
		{

			public Style()
			{
				this.Margin = 1;
				this.Height = 12;
				this.WidthTile = 0;
				this.BackColor = Color.Black;
				this.FrontColor1 = Color.Gold;
				this.FrontColor2 = Color.Red;
			}

			public Style(int IHeight, int IMargin, int IWidthTile, Color IBackColor, Color IFrontColor1, Color IFrontColor2, DXVision.DXShaderEffect_Border ShaderBorder = null)
			{
				this.Height = IHeight;
				this.Margin = IMargin;
				this.WidthTile = IWidthTile;
				this.BackColor = IBackColor;
				this.FrontColor1 = IFrontColor1;
				this.FrontColor2 = IFrontColor2;
				this.ShaderBorder = ShaderBorder;
			}
			/// <summary>
			/// This is the only constructor that sets EndColor.
			/// </summary>
			public Style(int IHeight, int IMargin, int IWidthTile, Color IBackColor, Color IFrontColor1, Color IFrontColor2, Color IEndColor, DXVision.DXShaderEffect_Border ShaderBorder = null)
			{
				this.Height = IHeight;
				this.Margin = IMargin;
				this.WidthTile = IWidthTile;
				this.BackColor = IBackColor;
				this.FrontColor1 = IFrontColor1;
				this.FrontColor2 = IFrontColor2;
				this.EndColor = IEndColor;

				this.ShaderBorder = ShaderBorder;
			}

			/// <summary>
			/// The images are built only while null, so colour changes after the first EnsureImages
			/// do not rebuild them.
			/// </summary>
			public DXVision.DXImage BackImage
			{
				get
				{
					return this.backImage;
				}
				private set
				{
					this.backImage = value;
				}
			}

			public DXVision.DXImage EndImage
			{
				get
				{
					return this.endImage;
				}
				private set
				{
					this.endImage = value;
				}
			}
			
			public DXVision.DXImage FrontImage
			{
				get
				{
					return this.frontImage;
				}
				private set
				{
					this.frontImage = value;
				}
			}

			public int Margin
			{
				get
				{
					return this.margin;
				}
				set
				{
					this.margin = value;
				}
			}

			public int Height
			{
				get
				{
					return this.height;
				}
				set
				{
					this.height = value;
				}
			}

			public int WidthTile
			{
				set
				{
					this.widthTile = value;
				}
				get
				{
					return this.widthTile;
				}
			}

			/// <summary>
			/// This is the width of the transparent gap cut into the right edge of each tile. It
			/// defaults to 1.
			/// </summary>
			public int WidthTileSeparation
			{
				set
				{
					this.widthTileSeparation = value;
				}
				get
				{
					return this.widthTileSeparation;
				}
			}

			public Color BackColor
			{
				set
				{
					this.backColor = value;
				}
				get
				{
					return this.backColor;
				}
			}

			public Color FrontColor1
			{
				set
				{
					this.frontColor1 = value;
				}
				get
				{
					return this.frontColor1;
				}
			}

			public Color FrontColor2
			{
				set
				{
					this.frontColor2 = value;
				}
				get
				{
					return this.frontColor2;
				}
			}

			public DXVision.DXShaderEffect_Border ShaderBorder
			{
				get
				{
					return this.shaderBorder;
				}
				set
				{
					this.shaderBorder = value;
				}
			}

			public Color EndColor
			{
				set
				{
					this.endColor = value;
				}
				get
				{
					return this.endColor;
				}
			}

			/// <summary>
			/// Math.Round rounds midpoints to even. Non-tiled example: Width 100, Margin 1, factor
			/// 0.5 gives an inner width of 98 and a bar of 49 at (1,1). Tiled example: with
			/// WidthTile 8, 98/8 = 12.25 and 12.25 × 0.5 = 6.125, which rounds to 6 tiles, or 48.
			/// </summary>
			public Rectangle GetFrontRectangle(float Width, float FactorValue)
			{
				FactorValue = DXVision.DXMath.Limit(0f, FactorValue, 1f);
				if (this.WidthTile > 0)
				{
					int tileCount = (int)Math.Round((double)(((float)(Width - (float)(2 * this.Margin)) / (float)this.WidthTile) * FactorValue));
					return new Rectangle(Margin, Margin, tileCount * this.WidthTile, Height - 2 * Margin);
				}
				return new Rectangle(Margin, Margin, (int)Math.Round((double)((Width - 2 * Margin) * FactorValue)), Height - 2 * Margin);
			}
			/// <summary>
			/// The end segment is visible only where the value reaches into the last FactorEndColor
			/// fraction, and it is not snapped to tiles. Example: Width 100, Margin 1,
			/// FactorEndColor 0.25, FactorValue 0.9 gives 0.15. The x is 1 + 73.5 = 74.5, which
			/// rounds to 74, and the width is 14.7, which rounds to 15. At FactorValue 0.5 the
			/// result is an empty rectangle.
			/// </summary>
			public Rectangle GetEndRectangle(float Width, float FactorValue, float FactorEndColor)
			{
				FactorValue = DXVision.DXMath.Limit(0f, FactorValue, 1f);
				float endWidthFactor = FactorValue - (1f - FactorEndColor);
				if (endWidthFactor < 0)
				{
					return new Rectangle();
				}
				float innerWidth = (float)(Width - 2 * Margin);
				float endStart = (1f - FactorEndColor) * innerWidth;
				return new Rectangle((int)Math.Round((double)(Margin + endStart)), Margin, (int)Math.Round((double)(innerWidth * endWidthFactor)), Height - 2 * Margin);
			}

			public void EnsureImages()
			{
				if (this.BackImage == null)
				{
					this.BackImage = DXVision.DXImage.FromColor(this.BackColor);
				}
				if (this.FrontImage == null)
				{
					var tileSize = new Size(this.WidthTile, this.Height - 2 * this.Margin);
					if (this.WidthTile > 0)
					{
						// A tiled front is a horizontal gradient bitmap one tile wide.
						var imageBmp = DXVision.DXHelper_Image.RectBitmap(tileSize, DXVision.DXHelper_Image.TypeOfFill.Horizontal, this.FrontColor1, this.FrontColor2, DXVision.DXHelper_Image.TypeOfBorder.None, Color.Transparent, Color.Transparent, 0);
						if (widthTileSeparation > 0)
						{
							var gfx = Graphics.FromImage(imageBmp);
							gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
							// SourceCopy makes the transparent brush overwrite pixels. Normal
							// blending would leave them unchanged.
							gfx.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
							gfx.FillRectangle(Brushes.Transparent, new Rectangle(tileSize.Width - widthTileSeparation, 0, widthTileSeparation, tileSize.Height));
							gfx.Dispose();
						}
						this.FrontImage = (DXVision.DXImage)imageBmp;
					}
					else
					{
						if (FrontColor1 == FrontColor2)
						{
							FrontImage = DXVision.DXImage.FromColor(FrontColor1);
						}
						else
						{
							// The two colours differ, so the front becomes a 10-pixel-wide
							// horizontal gradient.
							this.FrontImage = (DXVision.DXImage)DXVision.DXHelper_Image.RectBitmap(new Size(10, tileSize.Height), DXVision.DXHelper_Image.TypeOfFill.Horizontal, this.FrontColor1, this.FrontColor2, DXVision.DXHelper_Image.TypeOfBorder.None, Color.Transparent, Color.Transparent, 0);
						}
					}
				}
				if (this.EndImage == null)
				{
					this.EndImage = DXVision.DXImage.FromColor(this.EndColor);
				}
			}
			/// <summary>
			/// The inner width is floored by integer division. Tiled example: frameWidth 100,
			/// Margin 1, WidthTile 8 gives 98/8 = 12, and 12 × 8 + 2 = 98. Without tiles, the space
			/// between the borders is snapped to a multiple of MarginSize().
			/// </summary>
			public int AdjustWidth(int frameWidth)
			{
				if (this.WidthTile > 0)
				{
					return (frameWidth - 2 * Margin) / WidthTile * WidthTile + 2 * Margin;
				}
				return (frameWidth - 2 * UiResources.BorderWidth()) / UiResources.MarginSize() * UiResources.MarginSize() + 2 * UiResources.BorderWidth();
			}
			private DXVision.DXImage backImage;
			private DXVision.DXImage endImage;
			private DXVision.DXImage frontImage;
			private int margin;
			private int height;
			private int widthTile;
			private int widthTileSeparation = 1;
			private Color backColor;
			private Color frontColor1;
			private Color frontColor2;
			private DXVision.DXShaderEffect_Border shaderBorder;
			private Color endColor;
		}
	}
}
