/*
 * Places a scene object as a parallax layer that tracks the camera. On the first scene add it
 * scales the object's area by Scale and remembers its contrast. On each parallel scene-object
 * update it hides the object when the camera area is shorter than the entity's H and fades its
 * contrast as that height nears H. It then puts the object at the same fractional position inside
 * the root object that the camera holds.
 */
using DXVision;
using System.ComponentModel;
using System.Drawing;

namespace ZX.Components
{
	sealed class CParallaxLayer : ZXComponent
	{
		private float scale;
		private bool wasScaled;
		private float baseContrast = 1f;

		public CParallaxLayer()
		{
			this.Scale = 1f;
		}

		public TTemplateConfiguration GetParallaxTemplate()
		{
			return base.TemplateConfiguration as TTemplateConfiguration;
		}

		public override string Description => "Keeps a scene object relative to the original layer, as if it was a parallax layer.";

		public float Scale
		{
			get { return this.scale; }
			set { this.scale = value; }
		}

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
		}

		protected override void OnEntityAttached()
		{
			base.Entity.EventOnUpdateSceneObjectParallel += OnUpdateSceneObjectParallel;
		}

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();

			// Scales the area and records the contrast only once, so adding the entity to a scene
			// again neither compounds the scale nor takes a faded contrast as the ceiling for the
			// fade done on each update.
			if (!this.wasScaled)
			{
				base.Entity.SceneObject.Area = base.Entity.SceneObject.Area.Scale(this.Scale, true);
				this.baseContrast = base.Entity.SceneObject.Contrast;
			}

			this.wasScaled = true;
			base.Entity.SceneObject.InheritImageAttributes = false;
		}

		private void OnUpdateSceneObjectParallel()
		{
			var so = Entity.SceneObject;

			var scene = so.Scene;

			if (scene.CameraArea.Height < base.Entity.H)
			{
				so.SkipRenderingInNextFrame = true;
				return;
			}

			if (base.Entity.H > 0)
			{
				// Fades over 15 units of camera height above H. With base contrast 1, H 20 and
				// camera height 25, the result is 5/15 ≈ 0.33; from height 35 up it is clamped to
				// 1.
				so.Contrast = DXMath.Limit(0, this.baseContrast * (scene.CameraArea.Height - base.Entity.H) / 15, this.baseContrast);
			}

			var camera = scene.CameraCenter;
			var camera_area = scene.CameraArea;

			// Example: with root width 1000, camera width 200 and camera centre 500, x is
			// (500−100)/800 = 0.5, and the object's centre sits halfway across its own free range.
			float x = DXMath.Limit(0, (camera.X - camera_area.Width / 2) / (scene.RootObject.Width - camera_area.Width), 1);
			float y = DXMath.Limit(0, (camera.Y - camera_area.Height / 2) / (scene.RootObject.Height - camera_area.Height), 1);

			var point = new PointF(so.Width / 2 + x * (scene.RootObject.Width - so.Width), so.Height / 2 + y * (scene.RootObject.Height - so.Height));

			so.Center = so.Parent.ObjectPointToObjectPoint(scene.RootObject, point);
		}
	}
}
