/*
 * A player-team map watcher entity whose sprite is shown only in the designer. Outside the
 * designer, its watch range comes from its width and its image is cleared on every update path.
 */
using ZX.Components;
using DXVision;
using System;
using System.Collections.Generic;

namespace ZX.Entities
{
    internal sealed class RevealMap : ZXEntity
    {
        public RevealMap()
            : base()
        {
        }

        public override List<Type> DefaultComponents => new List<Type>() {

                typeof(CMapWatcher)
                };

        protected override void OnSceneAdded()
        {
            Team = ZXTeamType.Player;
            CurrentMinimapColor = null;

            if (!DXGame.IsInDesigner)
            {
                // The range is half the width, truncated to int: a width of 301 gives (int)150.5 =
                // 150.
                this.GetDefaultParams().WatchRange = (int) (Width / 2f);
                SceneObject.Image = null;
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
        }

        /// <summary>
        /// Both update paths clear the image again, so the entity stays invisible even if its image
        /// is set again later.
        /// </summary>
        protected override void OnUpdate()
        {
            if (!DXGame.IsInDesigner)
            {
                SceneObject.Image = null;
            };
        }

        protected override void OnUpdateSceneObjectParallel()
        {
            if (!DXGame.IsInDesigner)
            {
                SceneObject.Image = null;
            };
        }
    }
}
