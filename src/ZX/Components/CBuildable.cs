/*
 * Drives a structure's construction. Each update raises BuildingFactor toward 1 and, in Building
 * mode, heals the structure along the way. While the factor is below 1, the build meter shows
 * progress and the entity is drawn lime and half transparent. Once the factor reaches 1,
 * CompleteConstruction restores the contrast and hue saved in OnSceneAdded, clears IsBeingBuilt,
 * may raise a completion alert and removes the component. The casts assume the entity is a
 * Structure.
 */
namespace ZX.Components
{
	using System;
	using System.ComponentModel;
	using DXVision;
	using ZX.Entities;
	using System.Drawing;
	using ZX.GUI;

	/// <summary>
	/// Structure shows how much is built
	/// </summary>
	internal sealed class CBuildable : ZXComponent
	{
		private ZX.GUI.OEntityMeter _Meter;
		private ZXBuildMode _BuildMode = ZXBuildMode.Building;
		private bool _IsBonus = false;
		private bool _BuildFinished;

		private float _BuildingFactor = 1;

		public CBuildable()
		{
		}

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntityAndScene;

		[Category("Base")]
		public ZXBuildMode BuildMode { get => _BuildMode; set => _BuildMode = value; }
		public bool IsBonus { get => _IsBonus; set => _IsBonus = value; }

		[Category("Base")]
		public float BuildingFactor
		{
			get => _BuildingFactor;
			// Clamped to 0..1, so the step added in _OnUpdate can overshoot without leaving the
			// range.
			set => _BuildingFactor = DXMath.Limit(0, value, 1);
		}


		protected override void OnReset()
		{
			base.OnReset();
			_BuildingFactor = 1;
			_BuildFinished = false;
		}
		protected override void OnInitFromPool()
		{
			base.OnInitFromPool();
		}
		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdateSceneObject += UpdateBuildMeter;
			Entity.EventOnUpdate += _OnUpdate;

			if (BuildMode == ZXBuildMode.Building) (Entity as Structure).IsBeingBuilt = true;
		}
		protected override void OnInitInstance()
		{
			base.OnInitInstance();
		}


		private void _OnUpdate()
		{
			if (_BuildingFactor < 1)
			{
				if (BuildMode == ZXBuildMode.Building) (Entity as Structure).IsBeingBuilt = true;

				// At a factor of exactly 0 in Building mode, life is set to
				// BuildingInitialLifeFactor times the default life, the starting health of a fresh
				// build.
				if (BuildingFactor == 0 && BuildMode == ZXBuildMode.Building)
				{
					// building creation is started
					var life = Entity.GetComponent<CLife>();
					if (life != null)
					{
						life.Life = (int)Math.Round(ZXGlobal.BuildingInitialLifeFactor * (Entity as ZXEntity).GetDefaultParams().Life);
					}
				}
				// Step per update assumes about 33.3 ms per update. With BuildingTime 10 it is
				// 33.333/10000 ≈ 0.0033, so about 300 updates fill the bar.
				var factorDelta = 33.333332f / (Params.BuildingTime * 1000f);

				BuildingFactor += factorDelta;

				// life
				if (BuildMode == ZXBuildMode.Building)
				{
					var life = Entity.GetComponent<CLife>();
					if (life != null)
					{
						// Heals 80% of the default life over the build, carrying fractions in
						// _LifeGenerationSegment. Example: life 500 and step 0.0033 give 1.33 per
						// update, so 1 point is healed and 0.33 carries over.
						_LifeGenerationSegment += (Entity as ZXEntity).GetDefaultParams().Life * (0.8f * factorDelta);
						var lifeToGenerate = (int)Math.Round(_LifeGenerationSegment);
						if (lifeToGenerate >= 1)
						{
							life.AddHealing(lifeToGenerate);
							_LifeGenerationSegment -= lifeToGenerate;
						}
					}
				}
			}
			else
			{
				// Runs on every update once the factor is 1; _BuildFinished limits it to one pass.
				CompleteConstruction();
			}
		}
		private float _LifeGenerationSegment;
		public float OriginalContrast { get; set; }
		public Color OriginalColorHue { get; set; }
		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			// Saved before UpdateBuildMeter overrides contrast and hue, so CompleteConstruction
			// can restore them.
			OriginalContrast = Entity.SceneObject.Contrast;
			OriginalColorHue = Entity.SceneObject.ColorHue;
		}


		// "override"
		public void UpdateBuildMeter()
		{
			// Acts only below 1. The meter is created lazily and added again if it has left the
			// scene.
			if (_BuildingFactor < 1)
			{
				if (_Meter == null)
				{
					_Meter = new OEntityMeter(Entity, UiResources.TurquoiseMeterStyle, 1);
					_Meter.Z = 395000000 + DXWorldGrid.GetZ(Entity.Position, 0);
				}

				if (_Meter.Scene == null)
				{
					DXIsometricGridObject.Current.AddObject(_Meter);
				}
				_Meter.FactorValue = _BuildingFactor;

				Entity.SceneObject.Contrast = 5;
				Entity.SceneObject.Opacity = 0.5f;
				Entity.SceneObject.ColorHue = Color.Lime;
			}
		}

		public void CompleteConstruction()
		{
			if (_BuildFinished) return;
			_BuildFinished = true;
			var e = Entity;
			// Deferred to the next frame start and using the captured entity, because the rest
			// removes this component.
			DXGame.Current.InvokeOnStartFrame(() =>
			{
				if (e == null) return;
				if (e is Building && _BuildingFactor >= 1)
				{
					// Outside the selection game system the completion alert is skipped.
					if (GameMain.GetInstance().CurrentGameSystem is SelectionController && BuildMode == ZXBuildMode.Building)
					{
						MapAlertService.GetInstance().NotifyConstructionCompleted(e as ZXEntity);
					}
				}

				// Opacity returns to 1 instead of a saved value, and the look is restored and the
				// component removed only while the entity is in the scene.
				if (e.InScene)
				{
					var sceneObject = e.SceneObject;
					sceneObject.Contrast = OriginalContrast;
					sceneObject.Opacity = 1;
					sceneObject.ColorHue = OriginalColorHue;
					(e as Structure).IsBeingBuilt = false;
					(e as Structure).RefreshEnabledState();
					e.RemoveComponent(this);
				}
			});
		}

		protected override void OnSceneRemoved()
		{
			if (_Meter != null)
			{
				_Meter.RemoveFromScene();
			}
			_Meter = null;
		}
	}

}
