/*
 * Draws an entity carried by another as a small image with its own shadow, which follows the
 * carrier's position and angle. For unit carriers, OnSceneAdded copies the carried object's look.
 * Each parallel scene update places the image just behind the carrier. DropCarriedObject runs when
 * the carrier dies or is called directly; it puts the object on a cell, adds it to the scene and
 * removes this component. The component is also removed when the entity is reset.
 */
namespace ZX.Components
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using DXVision;
	using ZX.Entities;
	using System.Drawing;
	using ZX.GUI;

	/// <summary>
	/// Shows that an items is carried by an entity.
	/// </summary>
	internal sealed class CCarriedObject : ZXComponent
	{
		private ZXEntity _CarriedObject;
		private DXObject _SceneObject;
		private DXObject _ShadowObject;


		public CCarriedObject()
		{
		}
		public override bool RemoveFromEntityWhenReset => true;

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntityAndScene;
		public TTemplateConfiguration GetTemplateConfiguration() => TemplateConfiguration as TTemplateConfiguration;


		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdateSceneObjectParallel += _OnUpdateSceneObjectParallel;
		}
		/// <summary>
		/// For a Unit carrier it must be set before OnSceneAdded, which creates and reads the
		/// carried object's scene object.
		/// </summary>
		public ZXEntity CarriedObject { get => _CarriedObject; set => _CarriedObject = value; }

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			if (_SceneObject == null) _SceneObject = new DXObject();
			if (_ShadowObject == null) _ShadowObject = new DXObject();
			if (Entity is Unit)
			{
				CarriedObject.CreateSceneObject(null);
				CarriedObject.EnsureDefaultParams();
				var sceneObject = CarriedObject.SceneObject;

				// With a random-image component the first image is always used, so the carried
				// look is that first variant.
				var rndImage = CarriedObject.GetComponent<DXComponentRandomImage>();
				if (rndImage != null)
				{
					rndImage.Images.First().SetImageFor(_SceneObject);
					_SceneObject.Size = sceneObject.Size;
				}
				else
				{
					_SceneObject.Image = sceneObject.Image;
					_SceneObject.ImageArea = sceneObject.ImageArea;
					_SceneObject.State.ImageAreaFactor = sceneObject.State.ImageAreaFactor;
					_SceneObject.Size = sceneObject.Size;
				}
				// Brightness, saturation, contrast and hue come from the carried object's default
				// visual state, if it has one.
				var visualState = CarriedObject.GetComponent<DXComponentDefaultVisualState>();
				if (visualState != null)
				{
					_SceneObject.Brightness = visualState.TemplateConfiguration.Brightness;
					_SceneObject.Saturation = visualState.TemplateConfiguration.Saturation;
					_SceneObject.Contrast = visualState.TemplateConfiguration.Contrast;
					_SceneObject.HueRotation = visualState.TemplateConfiguration.HueRotation;
					_SceneObject.ColorHue = visualState.TemplateConfiguration.ColorHue;
				}
			}
			Entity.SceneObject.Parent.AddObject(_SceneObject);

			// shadow
			_ShadowObject.Image = _SceneObject.Image;
			_ShadowObject.ImageArea = _SceneObject.ImageArea;
			_ShadowObject.ImageAreaFactor = _SceneObject.ImageAreaFactor;
			_ShadowObject.Brightness = 0;
			_ShadowObject.Contrast = 0;
			_ShadowObject.Opacity = 0.3f;
			_ShadowObject.Size = _SceneObject.Size;
			_ShadowObject.Center = _SceneObject.InnerCenter;
			// The shadow loses 60% of its height and moves down by the same amount, then by 0.35
			// on Y and 0.22 on X. Example: height 1.0 gives a cut of 0.6, leaving 0.4.
			var cutPart = _ShadowObject.Height * 0.3f * 2;
			_ShadowObject.Height -= cutPart;
			_ShadowObject.Y += cutPart;
			_ShadowObject.Y += 0.35f;
			_ShadowObject.X += 0.22f;
			_ShadowObject.ScalingXY = 1.2f;
			// Scaled by 1.2 and sheared with the same factor CShadow uses.
			_ShadowObject.ApplyShearXFromBottom(CShadow.GetShearFactor());

			_SceneObject.AddObject(_ShadowObject);
		}
		protected override void OnSceneRemoved()
		{
			base.OnSceneRemoved();
			_SceneObject.RemoveFromScene();
		}

		void _OnUpdateSceneObjectParallel()
		{
			if (_SceneObject == null) return;
			var pos = Entity.Position;
			var z = -0.25f;
			// Moves the point 0.25 against the direction given by Entity.Angle, so the object
			// trails the carrier.
			pos = pos.Add(z * DXMath.Cos((int)Entity.Angle), z * DXMath.Sin((int)Entity.Angle));
			var posZ = 0.4f;
			_SceneObject.Center = DXWorldGrid.ScenePointFromWorldPoint(pos, posZ);
			_SceneObject.ScalingXY = 0.8f;
			Entity.Angle = Entity.Angle;
			DXGame.Current.InvokeOnStartFrame(() =>
			{
				// Z is set on the next frame start, one below the grid depth of the object's point
				// at height 0.4.
				_SceneObject.Z = DXWorldGrid.GetZ(pos, posZ) - 1;
			});
		}
		public void ReservedHook()
		{
		}

		protected override void OnMessage(DXMessage message)
		{
			base.OnMessage(message);

			if (message is MsgEntityDead)
			{
				DropCarriedObject(Entity.Cell);
			}
		}
		public void DropCarriedObject(Point cell)
		{
			try
			{
				if (Entity == null) return;
				// With nothing carried, the component only removes itself.
				if (CarriedObject == null)
				{
					Entity.RemoveComponent<CCarriedObject>();
					return;
				}
				if ((CarriedObject as PickableItem)?.SoundOnDrop != null)
				{
					SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, Entity as ZXEntity, (CarriedObject as PickableItem).SoundOnDrop);
				}
				// The cell is set before the object returns to the scene so it appears at the drop
				// cell; the reference is cleared before the component is removed.
				CarriedObject.Cell = cell;
				CarriedObject.InvokeAddToScene();
				CarriedObject = null;
				Entity.RemoveComponent<CCarriedObject>();
			}
			catch (Exception exc) when (!DXGame.IsDebuggerAttached)
			{
				// Failures are logged instead of thrown unless a debugger is attached.
				DXLog.Write(TXT.Exceptions.ExcCatch_PLEASE_SAVE_THIS_MESSAGE, exc, TXT.Exceptions.ExcCatch_PLEASE_SAVE_THIS_MESSAGE);
			}
		}

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
			public TTemplateConfiguration()
			{
			}
		}
	}
}
