/*
 * Drives a two-state door whose look comes from four child sprites, two closed and two open, which
 * OnSceneAdded lifts out of the door's clip into its parent and ties to the door centre by stored
 * offsets. Each parallel update shows the pair that matches Open and moves it with the door, while
 * OnUpdateSceneObject gives each sprite its own depth. OnUpdate calls UpdateMapState whenever Open
 * differs from the state last pushed to the world grid, physics and fog. An interaction toggles
 * Open after a delay, refuses while the open door's cells are occupied, and may play a sound cue.
 */
using ZX.Components;
using DXVision;
using System.Collections.Generic;
using System.Linq;

namespace ZX.Entities
{
    internal sealed class FortressDoor : ZXEntity
    {
        /// <summary>
        /// Holds the open state last applied by UpdateMapState; OnUpdate compares it with Open to
        /// decide when the grid, physics body and fog need refreshing.
        /// </summary>
        private bool m_PassPassWellDoorsCreated;

        private DXObject m_PassWellDoor1_Closed;
        private DXObject m_PassWellDoor2_Closed;
        private DXObject m_PassWellDoor1_Open;
        private DXObject m_PassWellDoor2_Open;

        /// <summary>
        /// Each offset is the door centre minus a sprite's centre, captured once after reparenting;
        /// subtracting it from the current door centre puts the sprite back in the same relative
        /// place.
        /// </summary>
        private System.Drawing.PointF m_Closed1Offset;
        private System.Drawing.PointF m_Closed2Offset;
        private System.Drawing.PointF m_Open1Offset;
        private System.Drawing.PointF m_Open2Offset;

        private bool m_Open;

        public FortressDoor()
            : base()
        {
        }

        public bool Open
        {
            get
            {
                return m_Open;
            }
            set
            {
                m_Open = value;
            }
        }


        /// <summary>
        /// Finds a named child of the door clip and, when it exists, rewrites its Area from
        /// clip-child space into the parent's space, so it keeps its on-screen spot after
        /// ChangeParent; returns null when no child has that name.
        /// </summary>
        private DXObject FetchPassWellDoor(string name)
        {
            var sub = SceneObject[name];
            if (sub != null)
            {
                var rect = new System.Drawing.RectangleF();
                rect = SceneObject.Parent.ObjectAreaToObjectArea(SceneObject, (SceneObject as DXObject_ProjectClip).GetRealChildArea(sub), false);
                sub.Area = rect;
                sub.Tag = this;
            }
            return sub;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            AddComponent<CSalvable>();

            if (m_PassWellDoor1_Closed == null)
                m_PassWellDoor1_Closed = FetchPassWellDoor("Door1_Closed");

            if (m_PassWellDoor2_Closed == null)
                m_PassWellDoor2_Closed = FetchPassWellDoor("Door2_Closed");

            if (m_PassWellDoor1_Open == null)
                m_PassWellDoor1_Open = FetchPassWellDoor("Door1_Open");

            if (m_PassWellDoor2_Open == null)
                m_PassWellDoor2_Open = FetchPassWellDoor("Door2_Open");

            // With the sprites out of the clip, each one can take its own Z in OnUpdateSceneObject
            // instead of sharing the door's.
            m_PassWellDoor1_Closed.ChangeParent(SceneObject.Parent);
            m_PassWellDoor2_Closed.ChangeParent(SceneObject.Parent);
            m_PassWellDoor1_Open.ChangeParent(SceneObject.Parent);
            m_PassWellDoor2_Open.ChangeParent(SceneObject.Parent);

            m_Closed1Offset = DXExtensions_Point.Minus(SceneObject.Center, m_PassWellDoor1_Closed.Center);
            m_Closed2Offset = DXExtensions_Point.Minus(SceneObject.Center, m_PassWellDoor2_Closed.Center);
            m_Open1Offset = DXExtensions_Point.Minus(SceneObject.Center, m_PassWellDoor1_Open.Center);
            m_Open2Offset = DXExtensions_Point.Minus(SceneObject.Center, m_PassWellDoor2_Open.Center);

            SceneObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.None;


            UpdateMapState();
            // The flag is set opposite to the state just applied, so the next OnUpdate sees a
            // mismatch and runs UpdateMapState once more.
            m_PassPassWellDoorsCreated = !Open;
        }

        public override IEnumerable<DXObject> EnumerateSceneObjects()
        {
            if (m_PassWellDoor1_Closed.Visible)
                yield return m_PassWellDoor1_Closed;

            if (m_PassWellDoor1_Open.Visible)
                yield return m_PassWellDoor1_Open;

            if (m_PassWellDoor2_Closed.Visible)
                yield return m_PassWellDoor2_Closed;

            if (m_PassWellDoor2_Open.Visible)
                yield return m_PassWellDoor2_Open;
        }

        /// <summary>
        /// Passes true to UpdateWorldGrid while the door is closed. When open, it deletes the
        /// physics body and disables physics; when closed and no body exists, it re-enables physics
        /// and creates one. Fog shadows are refreshed at the start of the next frame.
        /// </summary>
        private void UpdateMapState()
        {
            UpdateWorldGrid(!Open);
            m_PassPassWellDoorsCreated = Open;

            if (Open)
            {
                if (Body != null)
                {
                    DeleteBodySafe();
                    PhysicsDisabled = true;
                }
            }
            else
            {
                if (Body == null)
                {
                    PhysicsDisabled = false;
                    CreateBody();
                }
            }
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                FogOfWarSystem.Current?.UpdateShadows();
            });
        }


        public override uint BodyCategoryMask
        {
            get
            {
                return 1u;
            }
        }


        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();
            // Each sprite's depth comes from the world grid at a point offset by -0.5 in y from
            // its own bottom centre, so sprites sort by their own base rather than by the door's.
            m_PassWellDoor1_Closed.Z = DXWorldGrid.GetZ(DXWorldGrid.WorldPointFromScenePoint(m_PassWellDoor1_Closed.BottomCenter.Add(0, -0.5f)), 0);
            m_PassWellDoor2_Closed.Z = DXWorldGrid.GetZ(DXWorldGrid.WorldPointFromScenePoint(m_PassWellDoor2_Closed.BottomCenter.Add(0, -0.5f)), 0);
            m_PassWellDoor1_Open.Z = DXWorldGrid.GetZ(DXWorldGrid.WorldPointFromScenePoint(m_PassWellDoor1_Open.BottomCenter.Add(0, -0.5f)), 0);
            m_PassWellDoor2_Open.Z = DXWorldGrid.GetZ(DXWorldGrid.WorldPointFromScenePoint(m_PassWellDoor2_Open.BottomCenter.Add(0, -0.5f)), 0);
        }

        protected override void OnUpdateSceneObjectParallel()
        {
            // An open door that still has a physics body is pushed through UpdateMapState at once,
            // which also brings the flag back in line with Open.
            if (Open && Body != null)
            {
                m_PassPassWellDoorsCreated = !Open;
                UpdateMapState();
            }
            base.OnUpdateSceneObjectParallel();

            // Closed sprites show while the door is closed and open sprites while it is open.
            m_PassWellDoor1_Closed.Visible = !Open;
            m_PassWellDoor2_Closed.Visible = !Open;
            m_PassWellDoor1_Open.Visible = Open;
            m_PassWellDoor2_Open.Visible = Open;

            m_PassWellDoor1_Closed.CopyImageAttributesWithParent(SceneObject);
            m_PassWellDoor2_Closed.CopyImageAttributesWithParent(SceneObject);
            m_PassWellDoor1_Open.CopyImageAttributesWithParent(SceneObject);
            m_PassWellDoor2_Open.CopyImageAttributesWithParent(SceneObject);

            // For example, with the door centre at (100,50) and a sprite centre at (90,60), the
            // offset is (10,-10); when the door moves to (120,50), the sprite is placed at
            // (110,60).
            m_PassWellDoor1_Closed.Center = DXExtensions_Point.Minus(SceneObject.Center, m_Closed1Offset);
            m_PassWellDoor1_Open.Center = DXExtensions_Point.Minus(SceneObject.Center, m_Open1Offset);
            m_PassWellDoor2_Open.Center = DXExtensions_Point.Minus(SceneObject.Center, m_Open2Offset);
            m_PassWellDoor2_Closed.Center = DXExtensions_Point.Minus(SceneObject.Center, m_Closed2Offset);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (m_PassPassWellDoorsCreated != Open)
            {
                UpdateMapState();
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();

            m_PassWellDoor1_Closed.RemoveFromScene();
            m_PassWellDoor2_Closed.RemoveFromScene();
            m_PassWellDoor1_Open.RemoveFromScene();
            m_PassWellDoor2_Open.RemoveFromScene();
        }

        public override List<System.Type> DefaultComponents
        {
            get
            {
                return new List<System.Type>
                {
                    typeof(CSalvable)
                };
            }
        }

        /// <summary>
        /// The interaction runs in a callback scheduled with a delay argument of 500. Open is read
        /// inside that callback, so it sees the state at that later moment.
        /// </summary>
        protected override void OnMessage(DXMessage a)
        {
            base.OnMessage(a);
            if (a is MsgEntityInteracted)
            {
                DXHelper_Task.ExecuteOnlyAfterTime(() =>
                {
                    // An open door whose cell area holds any entity matching the mask stays open
                    // and shows the in-use message on the next frame.
                    if (Open && DXWorldGrid.AnyEntityInCellArea(CellArea, 2097152u))
                    {
                        DXGame.Current.InvokeOnStartFrame(() =>
                        {
                            SelectionController.GetInstance().ShowMessage("Error_DoorIsInUse", System.Drawing.Color.OrangeRed, 2000);
                        });
                        return;
                    }

                    // Activity is the interacting unit's ActivityFactor scaled by 100 and
                    // truncated, so 0.75 adds 75 at the door's cell.
                    ZXLevelState.GetCurrent().AddActivity(Cell, (int)((a as MsgEntityInteracted).Unit.ActivityFactor * 100));
                    // A cue plays only when a closed door is being opened in a running mission
                    // outside the designer.
                    if (!Open && !DXGame.IsInDesigner && ZXMission.Current() != null)
                    {
                        // A MapSign inside the door area, grown by 1.5 each way, that has a custom
                        // gate sound replaces the threat-based choice.
                        MapSign closestSign = DXGame.Current.EntitiesOfType<MapSign>().FirstOrDefault(x => Area.Enlarge(1.5f, 1.5f).Contains(x.Position));
                        if (closestSign != null && closestSign.CustomSoundForNearGates != ZXCustomEventSoundType.None)
                        {
                            SoundManager.Instance.PlayCustomEventSound(closestSign.CustomSoundForNearGates);
                        }
                        else
                        {
                            int soundDistance = 6;
                            // Threat counts the zombies within 6 cells of the door that stand on
                            // cells the fog still hides, sums their default Power and divides by
                            // the mission level in integer math. Powers 10 and 14 at level 3 give
                            // 8, which picks Tension; 0 or less picks Mystery, and 50 or more
                            // picks Apocalyptic.
                            var spawned = DXWorldGrid.EntitiesAtCellArea(CellArea.Enlarge(soundDistance, soundDistance), uint.MaxValue).Where(e => !FogOfWarSystem.Current.IsRevealed(e.Cell)).ToList();
                            var zombies = spawned.OfType<Zombie>();
                            int threatValue = zombies.SumFast(z => z.GetDefaultParams().Power) / ZXMission.Current().Level;
                            if (threatValue <= 0)
                                SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Mystery);
                            else
                                if (threatValue < 5)
                                SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Tension);
                            else
                                if (threatValue < 50)
                                SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Tension);
                            else
                                SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Apocalyptic);
                        }
                    }
                    // When the toggle opens the door, the gate steps sound plays and
                    // CInteractiveObject is removed.
                    Open = !Open;
                    if (Open)
                    {
                        SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, this, SoundManager.GetSoundFiles(ZXSoundCategory.Effects, "Steps_Gate"), false);
                        RemoveComponent<CInteractiveObject>();
                    }
                }, 500);
            }
        }

        public override System.Drawing.Color? MinimapColor
        {
            get
            {
                return System.Drawing.Color.White;
            }
        }
    }
}
