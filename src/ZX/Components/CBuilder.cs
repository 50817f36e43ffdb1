/*
 * Shows a progress meter over an entity while BuildingFactor, set through its clamped property, is
 * below 1. The meter appears only with input enabled and outside demo override. It is dropped once
 * either condition fails or the factor reaches 1.
 */
namespace ZX.Components
{
	using System.ComponentModel;
	using DXVision;
	using ZX.Entities;
	using ZX.GUI;

	/// <summary>
	/// Shows how much of a build or repair is done
	/// </summary>
	internal sealed class CBuilder : ZXComponent
	{
		private ZX.GUI.OEntityMeter _Meter;


		public CBuilder()
		{
			MeterStyle = UiResources.TurquoiseMeterStyle;
		}

		public override string Description => "";
		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntityAndScene;

		public OMeter.Style MeterStyle { get; set; }

		/// <summary>
		/// Reset to 0 with the factor in OnReset; neither value is read in this class.
		/// </summary>
		public int MaxLifeToRepair { get; set; }
		public int LifeRepaired { get; set; }

		[Category("Base")]
		public float BuildingFactor { get => _BuildingFactor; set => _BuildingFactor = DXMath.Limit(0, value, 1); }

		private float _BuildingFactor = 1;

		protected override void OnReset()
		{
			base.OnReset();
			_BuildingFactor = 1;
			MaxLifeToRepair = 0;
			LifeRepaired = 0;
		}
		protected override void OnInitFromPool()
		{
			base.OnInitFromPool();
		}
		protected override void OnEntityAttached()
		{
			Entity.EventOnUpdateSceneObject += UpdateRepairMeter;
		}


		// "override"
		public void UpdateRepairMeter()
		{
			if (_BuildingFactor < 1 && !GameMain.isDemoOverride && DXGame.Current.InputEnabled)
			{
				if (_Meter == null)
				{
					// The style is fixed when the meter is created; a SoldiersCenter switches
					// MeterStyle to yellow.
					if (Entity is SoldiersCenter)
					{
						MeterStyle = UiResources.YellowMeterStyle;
					}
					_Meter = new OEntityMeter(Entity, MeterStyle, 1);
					_Meter.Z = 395000000 + DXWorldGrid.GetZ(Entity.Position, 0);
				}

				if (_Meter.Scene == null)
				{
					DXIsometricGridObject.Current.AddObject(_Meter);
				}
				_Meter.FactorValue = _BuildingFactor;
			}
			else
			{
				// The meter is removed and discarded, so it is rebuilt with the current style when
				// it is needed again.
				if (_Meter != null)
				{
					if (_Meter.Scene != null)
					{
						_Meter.RemoveFromScene();
					}
					_Meter = null;
				}
			}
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
