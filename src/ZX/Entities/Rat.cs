/*
 * Defines a neutral, teamless rat entity that carries only a CSalvable component and has no
 * minimap colour. Its collision masks are fixed values, and it ignores terrain speed.
 */
using ZX.Components;
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZX.Entities
{
    internal sealed class Rat : ZXEntity
    {
        public Rat()
            : base()
        {
            Team = ZXTeamType.None;
            Relation = ZXRelationshipType.Neutral;
        }

        public override List<Type> DefaultComponents => new List<Type>() {

                typeof(CSalvable)
                };

        public override Color? MinimapColor => null;

        public override uint GetHostileBodyMask()
        {
            return 1024u;
        }

        public override uint BodyCollisionMask => 1u;

        public override uint BodyCategoryMask => 134217728u;

        /// <summary>
        /// The _BodyCategoryMask field is zeroed on every update, while the BodyCategoryMask
        /// property above still returns its fixed value.
        /// </summary>
        public override void UpdateBodyCategoryMask()
        {
            _BodyCategoryMask = 0u;
        }

        public override bool AffectedByTerrainSpeed => false;
    }
}
