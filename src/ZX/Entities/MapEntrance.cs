/*
 * A map entrance and exit marker whose IsEntrance and IsExit flags both default to true. On
 * entering the scene it removes its selectable component at the start of the next frame; a marker
 * that is not an exit also loses its interactive component and is never pixel-visible. When a unit
 * interacts with an exit, a hero either ends the level as won if the mission is won, or is shown
 * the mission goals window, and any other unit gets an info window. The static finders return the
 * first matching marker or null.
 */
using System.Linq;
using DXVision;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
     sealed class MapEntrance : ZXEntity
    {

        private bool isEntrance = true;

        public bool IsEntrance { get => isEntrance; set => isEntrance = value; }
        private bool isExit = true;
        public bool IsExit { get => isExit; set => isExit = value; }
        public MapEntrance()
        {
        }

        public override ZXTypeOfCursor CursorType => ZXTypeOfCursor.Enter;

        /// <summary>
        /// Ignores both flags and returns the first marker of this type.
        /// </summary>
        public static MapEntrance FindFirstEntrance()
        {
            return DXGame.Current.FirstEntityOfType<MapEntrance>();
        }
        public static MapEntrance FindEntrance()
        {
            return DXGame.Current.EntitiesOfType<MapEntrance>().FirstOrDefault(s => s.IsEntrance);
        }

        public static MapEntrance FindExit()
        {
            return DXGame.Current.EntitiesOfType<MapEntrance>().FirstOrDefault(s => s.IsExit);
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (!IsExit)
            {
                DXGame.Current.InvokeOnStartFrame(() =>
                {
                    RemoveComponent<CInteractiveObject>();
                });
            }
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                RemoveComponent<ZX.Components.CSelectable>();
                SetSelectable(null);
            });
            if (!IsExit)
            {
                SceneObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Never;
            }
            else
            {
                SceneObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Auto;
            }
        }

        protected override void OnMessage(DXMessage msg)
        {
            base.OnMessage(msg);
            // Only markers flagged as exits react to interaction; a hero ends the level only once
            // the current mission is won.
            if (IsExit && msg is MsgEntityInteracted)
            {
                // Hero ? Show final message !
                if ((msg as MsgEntityInteracted).Unit is Hero)
                {
                    if (ZXMission.Current().IsCurrentMissionWon)
                    {
                        RemoveComponent<CInteractiveObject>();

                        DXGame.Current.InvokeOnStartFrame(() => SelectionController.GetInstance().EndLevel(true));
                    }
                    else
                    {
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            CampaignMapScreen.ShowMissionGoalsWindow();
                        });

                    }
                }
                else
                {
                    DXGame.Current.InvokeOnStartFrame(() => MessageBoxes.CreateInfoWindow(
                        ZXEntity.Translate(StringTable.Lookup(-474372689)),
                        ZXEntity.Translate(StringTable.Lookup(-474372793)),
                        null));
                }
            }
        }
    }
}
