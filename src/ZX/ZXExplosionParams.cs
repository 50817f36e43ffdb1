/*
 * Settings for one explosion, read by ZXExplosion for its effect type, blast radius, growth speed,
 * damage and target filtering.
 */
using DXVision;

namespace ZX
{
    public sealed class ZXExplosionParams
    {
        ZXExplosionType FExplosionType;
        float FRadius;
        float FForce;
        int FDamage;
        bool FCanBurn;
        /// <summary>
        /// Defaults to true, so every entity in range takes damage. False limits damage to
        /// zombie-team entities.
        /// </summary>
        bool FFriendlyDamage = true;
        float FSpeed;

        /// <summary>
        /// The defaults give a 2-unit blast that deals 10 damage, can burn, and grows by Speed/30
        /// per update, reaching its full radius in about 15 updates.
        /// </summary>
        public ZXExplosionParams()
        {
            ExplosionType = ZXExplosionType.None;
            Radius = 2;
            Force = 5;
            Damage = 10;
            CanBurn = true;
            Speed = 4;
        }

        public ZXExplosionType ExplosionType
        {
            get { return FExplosionType; }
            set { FExplosionType = value; }
        }

        public float Radius
        {
            get { return FRadius; }
            set { FRadius = value; }
        }

        public float Force
        {
            get { return FForce; }
            set { FForce = value; }
        }

        public int Damage
        {
            get { return FDamage; }
            set { FDamage = value; }
        }

        public bool CanBurn
        {
            get { return FCanBurn; }
            set { FCanBurn = value; }
        }

        public bool FriendlyDamage
        {
            get { return FFriendlyDamage; }
            set { FFriendlyDamage = value; }
        }

        public float Speed
        {
            get { return FSpeed; }
            set { FSpeed = value; }
        }
    }
}
