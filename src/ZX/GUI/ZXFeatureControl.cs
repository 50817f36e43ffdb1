/*
 * Shows a feature entry as a clip built from a catalog template, holding a text element and an
 * image element fetched by looked-up keys. Callers set Text, ProjectImage, Mode and Help, then
 * call Refresh, which copies them onto the scene objects; the setters alone change nothing on
 * screen.
 */
using DXVision;
using System.Drawing;
namespace ZX.GUI
{
	internal sealed class ZXFeatureControl
	{
		public enum TMode
		{
			Green = 0,
			Red = 1,
			Yellow = 2,
			Grey = 3
		}
		private DXObject_ProjectClip _clip;
		private DXTextObject _textObject;
		private DXObject _imageObject;
		private IZXHelp _help;
		private ZXFeatureControl.TMode _mode;
		private DXProjectImage _projectImage;
		private string _text;
		public DXObject ScnObject
		{
			get
			{
				return _clip;
			}
		}
		public IZXHelp Help
		{
			get
			{
				return _help;
			}
			set
			{
				_help = value;
			}
		}
		public ZXFeatureControl.TMode Mode
		{
			get
			{
				return _mode;
			}
			set
			{
				_mode = value;
			}
		}
		public DXProjectImage ProjectImage
		{
			get
			{
				return _projectImage;
			}
			set
			{
				_projectImage = value;
			}
		}
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
		public ZXFeatureControl(SizeF size)
		{
			_clip = ClipCatalog.ClipGroup10.GetClip12().GetDXObject(size, 0);
			_textObject = (_clip[StringTable.Lookup(-474373475)] as DXTextObject);
			_imageObject = _clip[StringTable.Lookup(-474367312)];
		}
		/// <summary>
		/// ProjectImage must be set before this call, since its Image and ImageArea are read; Help
		/// is stored in the clip's Tag.
		/// </summary>
		public void Refresh()
		{
			_textObject.Text = Text;
			_imageObject.Image = ProjectImage.Image;
			_imageObject.ImageArea = ProjectImage.ImageArea;
			_clip.Tag = Help;
			// Green and Grey leave the image hue unrotated, while Red rotates it by -60 and Yellow
			// by -30, each paired with its own text tint.
			if (Mode == TMode.Green)
			{
				_imageObject.HueRotation = 0f;
				_textObject.ColorHue = Color.GreenYellow;
				return;
			}
			if (Mode == TMode.Red)
			{
				_imageObject.HueRotation = -60f;
				_textObject.ColorHue = Color.Tomato;
				return;
			}
			if (Mode == TMode.Grey)
			{
				_imageObject.HueRotation = 0f;
				_textObject.ColorHue = Color.LightGray;
				return;
			}
			// A Mode outside the four values leaves the previous hue and tint in place.
			if (Mode == TMode.Yellow)
			{
				_imageObject.HueRotation = -30f;
				_textObject.ColorHue = Color.Gold;
			}
		}
	}
}
