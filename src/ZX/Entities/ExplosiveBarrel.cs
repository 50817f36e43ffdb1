/*
 * A transportable barrel that explodes once when its life runs out. On a dead message it builds a
 * fire explosion from shared static parameters, spawns it at its position, highlights its cell and
 * disposes itself. The barrel cannot be picked up by contact, and each OnStateReset call applies
 * 100 fire damage to it.
 */
using DXVision;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using ZX.Components;

namespace ZX.Entities
{
	internal sealed class ExplosiveBarrel : TransportableItem
	{
		public ExplosiveBarrel()
		{ }
		static ExplosiveBarrel()
		{
		}

		public override string SoundOnPick => Strings2.ErrorMessages.GetPickSound();

		public override string SoundOnDrop => Strings2.ErrorMessages.GetDropSound();

		public override uint BodyCategoryMask
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get => 1879048192u;
		}

		/// <summary>
		/// Shared by all barrels and built lazily on the first explosion; later explosions reuse
		/// the same radius, damage and type.
		/// </summary>
		private static ZXExplosionParams explosionParams;

		private bool exploded;
		public bool Exploded
		{
			get => exploded;
			set => exploded = value;
		}

		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById16();

		private void Explosion()
		{
			if (explosionParams == null)
			{
				explosionParams = new ZXExplosionParams();
				explosionParams.Radius = 2.5f;
				explosionParams.Damage = 1000;
				explosionParams.CanBurn = true;
				explosionParams.ExplosionType = ZXExplosionType.FireMedium;
			}

			// Set before spawning, so a later dead message on this instance fails the !Exploded
			// check in OnMessage.
			Exploded = true;
			ZXExplosion.Spawn(Position, explosionParams);

			EntityEffects.HighlightCell(Cell, 1f);
			Dispose();
		}

		public override void OnStateReset()
		{
			GetLife().TryApplyDamage(100, false, ZXDamageType.Fire);
		}

		protected override void OnMessage(DXMessage msg)
		{
			base.OnMessage(msg);
			// All four conditions must hold: a dead message, not yet exploded, life gone and the
			// barrel still enabled.
			if (msg is MsgEntityDead && !Exploded && !GetLife().IsAlive && Enabled)
				Explosion();
		}

		public override bool PickableOnContact => false;

		public override List<Type> DefaultComponents
		{
			get
			{
				List<Type> list = base.DefaultComponents;

				// AddIfNotPresent keeps the range visual from being listed twice if the base
				// already includes it.
				list.AddIfNotPresent(typeof(CVisualAttackRange));

				return list;
			}
		}

		/// <summary>
		/// Equals the 2.5 explosion radius, so the displayed range matches the blast.
		/// </summary>
		[Browsable(false)]
		public override float CurrentAttackRange => 2.5f;
	}
}
