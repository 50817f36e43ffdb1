/*
 * A pooled fire entity that burns on the entity held in EntityRefAttached. It damages nearby
 * entities on a periodic tick until its Duration elapses, the attached entity dies or a dead
 * message arrives. Once finished it fades a little each update and frees itself to the entity
 * pool, optionally fading and disposing the attached entity with it. A glow object taken from
 * DXPool is kept per instance, follows the fire's position and is removed together with the scene
 * object.
 */
using DXVision;

using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

using ZX.Components;
using ZX.GameSystems;

namespace ZX.Entities
{
	internal sealed class Fire : DXEntity
	{
		/// <summary>
		/// Reused buffer that GetEntitiesInCircle fills on each damage tick instead of a new list
		/// being made each time.
		/// </summary>
		private System.Collections.Generic.List<DXEntity> HitList = new System.Collections.Generic.List<DXEntity>();

		private DXEntityRef entityRefAttached;
		public DXEntityRef EntityRefAttached
		{
			get => entityRefAttached;
			set => entityRefAttached = value;
		}

		private DXObject glowObject;
		#region Public Original Properties
		public Fire()
		{
			if (TemplateCatalog.GetProject() != null)
				Template = TemplateCatalog.TemplateGroup06.GetTemplate06022();

			this.Size = Template.Size;
			WithSmoke = true;
			// A Duration of 0 means no time limit: the expiry check in OnUpdate only applies when
			// Duration > 0.
			Duration = 0;
		}

		public int TimeStart
		{
			get => timeStart;
			set => timeStart = value;
		} 
		
		public int Duration
		{
			get => duration;
			set => duration = value;
		} 
		
		public bool Finished
		{
			get => finished;
			set => finished = value;
		} 
		
		public bool Vanishing
		{
			get => vanishing;
			set => vanishing = value;
		} 
		
		public bool WithSmoke
		{
			get => withSmoke;
			set => withSmoke = value;
		} 
		
		public bool DisposeEntityOnFinish
		{
			get => disposeEntityOnFinish;
			set => disposeEntityOnFinish = value;
		} 
		
		public bool ForceUpdate
		{
			get => forceUpdate;
			set => forceUpdate = value;
		}

		private bool forceUpdate;
		private bool disposeEntityOnFinish;
		private bool withSmoke;
		private bool vanishing;
		private bool finished;
		private int duration;
		private int timeStart;
		#endregion

		public override bool CacheWorldPosition => false;

		public override uint BodyCategoryMask
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => 14337u;
		}
		public override uint BodyCollisionMask => uint.MaxValue;

		public override bool BodyCollisionCallbackActive => true;

		protected override bool OnCollisionWith(DXEntity entity)
		{
			return true;
		}

		protected override void OnSeparationWith(DXEntity entity)
		{
		}

		protected override DXObject OnCreateSceneObject(DXObjectState objstate = null)
		{
			var sprite = base.OnCreateSceneObject(objstate);
			sprite.InheritImageAttributes = false;

			// Created once per instance and kept through pool reuse, because OnDisposedFromPool
			// does not clear it.
			if (glowObject == null)
				glowObject = DXPool.New<DXObject>();
			return sprite;
		}

		protected override void OnSceneAdded()
		{
			// The glow is reconfigured each time the fire enters the scene, sized to the sprite
			// width and drawn additively at 0.2 opacity.
			ImageCatalog.Effects.ThirdGroupGallery16().SetImageFor(glowObject);
			glowObject.ColorHue = Color.Orange;
			glowObject.MaxDimension = SceneObject.Width;
			glowObject.BlendMode = DXObject.TBlendMode.Add;
			glowObject.Opacity = 0.2f;
			glowObject.InheritImageAttributes = false;
			glowObject.Z = 90_000_000;

			// The Duration check in OnUpdate compares game time against this start time. For
			// example, with TimeStart 1000 and Duration 500 the fire ends once game time passes
			// 1500.
			TimeStart = DXGame.Current.GameTimeInt;
			ForceUpdate = true;
			SceneObject.Z =  DXWorldGrid.GetZ(DXTypeOfLevelZ.Collision, this.Position);

			DXIsometricGridObject.Current.AddObject(glowObject);
		}

		protected override void OnSceneRemoved()
		{
			base.OnSceneRemoved();

			glowObject.RemoveFromScene();
		}

		protected override void OnDispose()
		{
			base.OnDispose();
		}

		protected override void OnDisposedFromPool()
		{
			base.OnDisposedFromPool();
			// Resets all per-burn state so a pooled instance starts clean; note that WithSmoke
			// goes to false here while the constructor sets it true.
			TimeStart = 0;
			Duration = 0;
			Finished = false;
			Vanishing = false;

			WithSmoke = false;
			DisposeEntityOnFinish = false;
			ForceUpdate = false;
			entityRefAttached.Entity = null;
		}

		protected override void OnUpdateSceneObjectParallel()
		{
			// The sprite and the glow are both centred on the scene point of the fire's position
			// at height H, so they move together.
			PointF posBottom = DXWorldGrid.ScenePointFromWorldPoint(this.Position, H);
			this.SceneObject.Center = posBottom;
			glowObject.Center = posBottom;
		}


		protected override void OnUpdateSceneObject()
		{
			// Z is recomputed only while the sprite is on screen.
			if (this.SceneObject.IsPixelAreaVisible)
				this.SceneObject.Z = GetZ();
		}

		protected override void OnMessage(DXMessage msg)
		{
			// A dead message marks the fire finished; the fade then runs in OnUpdate.
			if (msg is MsgEntityDead)
				Finished = true;
		}

		protected override void OnUpdate()
		{
			// The finished fade takes 0.03 opacity per update, so from opacity 1 the fire reaches
			// 0 or below and is freed after about 34 updates.
			if (Finished)
			{
				if (DisposeEntityOnFinish)
				{
					if (SceneObject.Opacity > 0)
					{
						SceneObject.Opacity -= 0.030f;
						// The attached entity fades in step with the fire, though its brightness
						// drops by 0.1 against the fire's 0.09.
						EntityRefAttached.Entity.SceneObject.Opacity -= 0.030f;
						if (SceneObject.Saturation > 0)
						{
							SceneObject.Saturation -= 0.1f;
							EntityRefAttached.Entity.SceneObject.Saturation -= 0.1f;

						}
						if (SceneObject.Brightness > 0)
						{
							SceneObject.Brightness -= 0.09f;
							EntityRefAttached.Entity.SceneObject.Brightness -= 0.1f;
						}

						if (SceneObject.Opacity <= 0)
						{
							// With DisposeEntityOnFinish, freeing the fire also disposes the
							// attached entity.
							DXEntityPool.Free(this);
							EntityRefAttached.Entity.Dispose();
						}
					}
				}
				else
				{
					if (SceneObject.Opacity > 0)
					{
						SceneObject.Opacity -= 0.030f;

						if (SceneObject.Saturation > 0)
						{
							SceneObject.Saturation -= 0.1f;
						}
						if (SceneObject.Brightness > 0)
						{
							SceneObject.Brightness -= 0.09f;
						}

						if (SceneObject.Opacity <= 0)
							DXEntityPool.Free(this);
					}
				}
				return;
			}

			ForceUpdate = false;
			if (ForceUpdate || IsIAFrameModule(60))
			{
				ZXEntity vEntity = EntityRefAttached.Entity as ZXEntity;

				// The fire ends when time has run out or the attached ZXEntity is not alive; the
				// `!= true` test also counts an entity with no life component as not alive.
				if (Duration > 0 && DXGame.Current.GameTimeInt > TimeStart + Duration ||
					vEntity != null && vEntity.GetLife()?.IsAlive != true)
				{
					if (EntityRefAttached.Entity != null)
						EntityRefAttached.Entity.GetComponent<CInflamable>()?.Extinguish();

					Finished = true;
					ForceUpdate = false;
					return;
				}

				// Gathers entities within 1.8 times the fire's radius that match the given
				// category mask.
				DXWorldGrid.GetEntitiesInCircle(this.Position, this.Radius * 1.8f, 268435456u, HitList);
				// Walks backwards so that RemoveAt does not shift entries that have not been
				// visited yet.
				for (int i = HitList.Count - 1; i >= 0; i--)
				{
					vEntity = HitList[i] as ZXEntity;
					if (vEntity != null)
					{
						ZXEntityDefaultParams vParams = vEntity.GetDefaultParams();
						var Life = vEntity.GetLife();

						if (Life != null)
						{
							// Damage comes from each victim's own default FireDamage. Victims it
							// kills are removed and skip the exposure and state reset below.
							Life.TryApplyDamage(vEntity.GetDefaultParams().FireDamage, false, ZXDamageType.None);
							if (!Life.IsAlive)
							{
								HitList.RemoveAt(i);
								continue;
							}
						}

						// Only entities with a positive InflamableTime gain fire exposure, 400 per
						// tick.
						if (vParams.InflamableTime > 0 && !ForceUpdate)
							vEntity.GetInflamable()?.AddFireExposure(400);

						vEntity.OnStateReset();
					}
				}

				ForceUpdate = false;
			}
		}
	}
}
