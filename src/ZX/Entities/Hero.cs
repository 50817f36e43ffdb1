/*
 * Abstract player hero built on ShooterSoldier. FindHero returns the first Hero in the current
 * game. Heroes ignore terrain speed and always offer the medikit and grenade commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal abstract class Hero : ShooterSoldier
    {

        protected Hero(): base()
        {
        }


        public static Hero FindHero() => DXGame.Current.FirstEntityOfType<Hero>();

        public virtual Boolean Male { get => true; }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
        }

        public override System.Collections.Generic.List<ZXCommand> GetExtraCommands() => new List<ZXCommand> { ZXCommand.FindFirstCommand<UseItem_MediKit>(), ZXCommand.FindFirstCommand<UseItem_Grenade>() };

        /// <summary>
        /// The localized text key is the concrete type name plus a looked-up suffix, so each hero
        /// subclass resolves its own biography.
        /// </summary>
        public String Biography { get => GameMain.FindLocalizedText(GetType().Name + StringTable.Lookup(-474372870), true); }

        public override Boolean AffectedByTerrainSpeed { get => false; }

        /// <summary>
        /// Each taken perk with a HealthMax mod lowers the factor by 0.4, floored at zero: one such
        /// perk gives 0.6, two give about 0.2, and three or more give 0.
        /// </summary>
        public override Single ActivityFactor => Math.Max(0f, 1f - 0.4f * ZXCampaignState.CurrentCampaignState().HeroPerksTaken.Select(perkId => ZXHeroPerk.perksById[perkId]).Count(perk => perk.Mods.Any(mod => mod.Parameter == "HealthMax")));
    }
}
