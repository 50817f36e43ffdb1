/*
 * Base for commandable units. New units start on the player team with a friendly relation. They
 * add a sprite component to the base default components and draw with the Unit pixel-visibility
 * mode. The settings kept here are whether to attack the command center, an optional forced
 * activity cell, and a roaming distance from the command center in cells. They also include an
 * activity factor that defaults to 1, and a dismiss target type that defaults to null. Derived
 * units can override the factor and the dismiss type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DXVision;
using DXVision.Serialization;
using ZX.Components;

namespace ZX.Entities
{
    abstract class Unit : CommandableEntity
    {
        bool _AttackCommandCenter = false;
        Point? _ForceActivityCell;
        int _CellsAwayCommandCenterWhenRoaming;

        public Unit()
        {
            Team = ZXTeamType.Player;
            Relation = ZXRelationshipType.Friend;
        }

        public bool AttackCommandCenter
        {
            get { return _AttackCommandCenter; }
            set
            {
                _AttackCommandCenter = value;
            }
        }

        public Point? ForcedActivityCell
        {
            get { return _ForceActivityCell; }
            set
            {
                _ForceActivityCell = value;
            }
        }

        [Browsable(false), ExcludeFromSerialization]
        public override List<Type> DefaultComponents
        {
            get
            {
                // A fresh list is made only when the base returns null; otherwise CSprite is
                // appended to whatever list the base returned.
                var list = base.DefaultComponents;

                if (list == null)
                    list = new List<Type>(10);

                list.Add(typeof(CSprite));
                return list;
            }
        }

        protected override DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            var obj = base.OnCreateSceneObject(state);
            obj.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Unit;

            return obj;
        }

        /// <summary>
        /// When a pooled unit is discarded, only AttackCommandCenter and ForcedActivityCell are
        /// reset here; CellsAwayCommandCenterWhenRoaming keeps its value.
        /// </summary>
        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();

            AttackCommandCenter = false;
            ForcedActivityCell = null;
        }

        public override float SelectorAreaFactor
        {
            get
            {
                return 1.2f;
            }
        }

        public virtual Type DismissAtEntityType
        {
            get { return null; }
        }

        public override bool CanSetTargetPriority
        {
            get { return true; }
        }

        public int CellsAwayCommandCenterWhenRoaming
        {
            get { return _CellsAwayCommandCenterWhenRoaming; }
            set
            {
                _CellsAwayCommandCenterWhenRoaming = value;
            }
        }

        public virtual float ActivityFactor
        {
            get
            {
                return 1f;
            }
        }
    }
}
