/*
 * Defines a neutral, teamless raven entity with CSalvable and CBird components and no minimap
 * colour. Its hostile mask is fixed, and it ignores terrain speed.
 */
using ZX.Components;
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZX.Entities
{
    internal sealed class Raven : ZXEntity
    {
        public Raven()
            : base()
        {
            Team = ZXTeamType.None;
            Relation = ZXRelationshipType.Neutral;
        }

        public override List<Type> DefaultComponents => new List<Type>() {

                typeof(CSalvable),
                typeof(CBird)
                };

        public override Color? MinimapColor => null;

        public override uint GetHostileBodyMask()
        {
            return 1024u;
        }

        /// <summary>
        /// Unlike Rat, the collision and category mask properties are inherited, and only the field
        /// is zeroed.
        /// </summary>
        public override void UpdateBodyCategoryMask()
        {
            _BodyCategoryMask = 0u;
        }

        public override bool AffectedByTerrainSpeed => false;
    }
}
