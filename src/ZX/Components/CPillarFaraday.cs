/*
 * Makes a powered pillar discharge once per period, shocking units within 2.5 and drawing
 * lightning beams. Updates do nothing unless the entity's CSwitchableLight reports power on. The
 * firing second comes from the template offset or the entity hash modulo the period, and the FOX
 * child's opacity ramps up across each period. With no unit hit, the beam goes to a random pillar
 * within 5 cells, or to a random point around the entity.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Entities;

namespace ZX.Components
{
	sealed class CPillarFaraday : ZXComponent
	{
		List<CPillarFaraday> OtherList;

		public CPillarFaraday()
		{
		}

		public TTemplateConfiguration GetPillarTemplate()
		{
			return base.TemplateConfiguration as TTemplateConfiguration;
		}

		public override string Description => "PILLAR FARADAY";

		public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntitySingleton;

		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
			int timeOffset;
			int timePeriod = 8;
			float h = 1;

			bool randomOffset = true;

			public int TimePeriod
			{
				get { return this.timePeriod; }
				set { this.timePeriod = value; }
			}

			public float H
			{
				get { return this.h; }
				set { this.h = value; }
			}

			public int TimeOffset
			{
				get { return this.timeOffset; }
				set { this.timeOffset = value; }
			}

			public bool RandomOffset
			{
				get { return this.randomOffset; }
				set { this.randomOffset = value; }
			}
		}

		protected override void OnEntityAttached()
		{
			base.Entity.EventOnUpdate += UpdatePulse;
		}

		DXObject foxSO;

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();
			this.foxSO = base.Entity.SceneObject["FOX"];
		}

		public int LastTimeTriguered { get; set; }

		protected override void OnReset()
		{
			base.OnReset();
			this.LastTimeTriguered = 0;
			this.foxSO = null;
		}

		public void UpdatePulse()
		{
			var t = this.GetPillarTemplate();

			var powerOn = base.Entity.GetComponent<CSwitchableLight>()?.PowerON;

			// PowerON is read through ?., so a missing light component yields null and also stops
			// the pulse.
			if (powerOn != true)
				return;

			int offset = t.TimeOffset;

			if (t.RandomOffset)
				offset = base.Entity.HashCode % t.TimePeriod;

			// Example: with offset 3 and period 8, it fires at seconds 3, 11 and 19.
			// LastTimeTriguered keeps the same second from firing on every update within it.
			if(this.LastTimeTriguered != DXGame.Current.GameTimeInSeconds && (DXGame.Current.GameTimeInSeconds - offset + t.TimePeriod) % t.TimePeriod == 0)
			{
				this.FireLightning();
				this.LastTimeTriguered = DXGame.Current.GameTimeInSeconds;
			}
			
			// Example: with period 8 and offset 3, at 3.5 s glow is (0.5+1)/8 = 0.1875 and opacity
			// about 0.035. It rises toward 1 just before the next discharge, where the limit caps
			// it.
			var glow = (DXGame.Current.GameTime /1000f - offset + t.TimePeriod) % t.TimePeriod + 1;
			glow = glow / t.TimePeriod;
			glow = glow.Limit(0, 1);

			this.foxSO.Opacity = glow * glow;
		}

		public PointF RayPosition => DXWorldGrid.WorldPointFromScenePoint(DXScene.Current.RootObject.ObjectPointToObjectPoint(base.Entity.SceneObject, base.Entity.SceneObject["FOX"].Center).Add(0, this.GetPillarTemplate().H));

		/// <summary>
		/// Beam endpoints already used in the current discharge; it is cleared at the start of each
		/// discharge.
		/// </summary>
		List<PointF> were = new List<PointF>();

		public void FireLightning()
		{
			float h = this.GetPillarTemplate().H;

			bool foundTarget = false;

			were.Clear();
			
			foreach(var entity in DXWorldGrid.GetEntitiesInCircle(Entity.Position, 2.5f, 1024))
			{
				var positionBeforeDamage = entity.Position;
				foundTarget = true;
				(entity as Unit).GetLife().TryApplyDamage(60, true, ZXDamageType.Shock);

				// A beam is drawn only for units still within 1.5 of their pre-damage spot, and
				// only when no earlier beam this discharge ended within 0.3 of that spot.
				if (entity.Position.InRange(positionBeforeDamage, 1.5f) && !were.Any(a => a.InRange(positionBeforeDamage, 0.3f)))
				{
					var to = positionBeforeDamage.Add(h - 1, h - 1);
					EntityEffects.CreateBeam(TemplateCatalog.TemplateGroup06.GetTemplate06038(), this.RayPosition, to, h, 1f, 1.3f);
					were.Add(entity.Position);
                }
			}

			if (!foundTarget)
			{
				// Nearby pillars are collected on the first discharge that finds no target and
				// reused afterwards.
				if (this.OtherList == null)
				{
					this.OtherList = DXGame.Current.ComponentsOfType<CPillarFaraday>().Where(a => a != this && a.Entity.Cell.InRange(Entity.Cell, 5)).ToList();
				}

				if (this.OtherList.Count == 0)
				{
					var to = Entity.Area.Enlarge(1, 1).GetRandomPoint();

					EntityEffects.CreateBeam(TemplateCatalog.TemplateGroup06.GetTemplate06038(), this.RayPosition, to, h, 1f, 1.3f);
				}
				else
				{
					var otherPillar = this.OtherList.RandomElement();

					EntityEffects.CreateBeam(TemplateCatalog.TemplateGroup06.GetTemplate06038(), this.RayPosition, otherPillar.RayPosition, h, 1f, 1.3f);
				}
			}

			// The discharge sound plays only if fog of war is revealed within 3 cells of the
			// pillar.
			if (FogOfWarSystem.Current.HasRevealedNearby(Entity.Cell, 3))
				SoundManager.Instance.PlayRandomPositionalSound(ZXSoundCategory.Effects, Entity.Position, SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "PILLAR:DISCHARGE"), false);
		}
	}
}
