/*
 * Keeps a symbol over a Building while its DisabledManually flag is set. The flag is checked on
 * each parallel scene-object update, and the symbol is attached or detached on the next frame
 * start. The symbol is created each time the entity enters a scene and is detached when it leaves.
 */
namespace ZX.Components
{
	using System.ComponentModel;
	using DXVision;
	using ZX.Entities;
	using ZX.GUI;

	/// <summary>
	/// Shows a marker on a building that was disabled manually
	/// </summary>
	internal sealed class CBuildingDisabledManually : ZXComponent
	{
		private DXObject _Symbol; // the symbol

		public CBuildingDisabledManually()
		{
		}

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.Scene;

		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdateSceneObjectParallel += _OnUpdateSceneObjectParallel;
		}

		private void _OnUpdateSceneObjectParallel()
		{
			UpdateMarkerVisibility();
		}

		public void UpdateMarkerVisibility()
		{
			if ((Entity as Building).DisabledManually)
			{
				// Parent is checked again inside the deferred action, because several updates can
				// queue it before the first runs; without this, the symbol could be added twice.
				if (_Symbol.Parent == null)
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						if (_Symbol.Parent == null)
						{
							Entity.SceneObject.Parent.AddObject(_Symbol);
						}
						// Size, center and Z (one above the entity) are set again each time the
						// symbol is attached.
						_Symbol.MaxDimension = 0.8f;
						_Symbol.Center = Entity.SceneObject.Center;
						_Symbol.Z = Entity.SceneObject.Z + 1;
					});
				}
			}
			else
			{
				if (_Symbol.Parent != null)
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						if (_Symbol.Parent != null)
						{
							_Symbol.RemoveFromParent();
						}
					});
				}
			}
		}
		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			_Symbol = new DXObject(ImageCatalog.ImageCatalogPartA.GetGalleryImage7642141022126055396());
			_Symbol.BlendMode = DXObject.TBlendMode.One;
			_Symbol.Contrast = 2;
			// The symbol is drawn with additive-style blending, doubled contrast and hue rotated
			// by -20.
			_Symbol.HueRotation -= 20;
		}

		protected override void OnSceneRemoved()
		{
			base.OnSceneRemoved();
			_Symbol.RemoveFromParent();
		}
	}
}
