/*
 * Links gates that share an IDSewer and moves interacting units from one gate to its partner.
 * OnMessage passes the interacting unit to TeleportUnit. The unit's collision is dropped, it fades
 * out, its body is moved, collision is restored, and it fades back in. Physics work runs through
 * DXPhysicWorld.Invoke and scene work through InvokeOnStartFrame.
 */
using ZX.Components;
using DXVision;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;

namespace ZX.Entities
{
    internal sealed class SewerGate : ZXEntity
    {
        /// <summary>
        /// Every new gate starts with the same string-table ID, so gates left unchanged all match
        /// one another.
        /// </summary>
        private string idSewer = StringTable.Lookup(-474373483);

        public SewerGate()
            : base()
        {
        }

        public string IDSewer
        {
            get
            {
                return idSewer;
            }
            set
            {
                idSewer = value;
            }
        }

        /// <summary>
        /// Scans all gates for the first other gate with an equal ID and returns null if there is
        /// none. With gates A, B and C sharing one ID, A goes to B, B to A and C to A, so links
        /// among more than two gates are not all two-way.
        /// </summary>
        [Browsable(false)]
        public SewerGate Destiny => DXGame.Current.EntitiesOfType<SewerGate>().FirstOrDefault(gate => gate != this && gate.IDSewer == IDSewer);

        public void TeleportUnit(Unit unit)
        {
            // Units that are scene-less, disposed or dead are ignored, and so is a gate with no
            // partner.
            if (unit.SceneObject?.Scene == null || unit.Disposed || !unit.GetLife().IsAlive)
            {
                return;
            }

            SewerGate destination = Destiny;

            if (destination == null)
            {
                return;
            }

            // Both masks are cleared first to take the unit out of collisions while it fades.
            DXPhysicWorld.Invoke(new System.Action(() =>
            {
                unit.Body.CollisionMask = 0u;
                unit.Body.CategoryMask = 0u;
            }));

            // A single 300 transition fades opacity to 0, and the move waits for its OnFinished.
            DXGame.Current.InvokeOnStartFrame(new System.Action(() =>
            {
                unit.SceneObject.Animation = new DXAnimation();
                unit.SceneObject.Animation.NewClip(false, false).NewTransition(300).RangeOpacity = new DXRange<float?>(0);

                unit.SceneObject.Animation.OnFinished = (animation) =>
                {
                    DXPhysicWorld.Invoke(new System.Action(() =>
                    {
                        try
                        {
                            // The unit's own mask values are reapplied only after the move, so
                            // collision returns at the destination.
                            unit.Body.TeleportTo(destination.Position.GetRandom(0.3f, 0.3f));

                            unit.Body.CollisionMask = unit.BodyCollisionMask;
                            unit.Body.CategoryMask = unit.BodyCategoryMask;
                        }
                        catch
                        {
                        }

                        // The behaviour reset and cleared movement target keep the unit from
                        // resuming its old path, then a second 300 transition fades it back to
                        // opacity 1.
                        DXGame.Current.InvokeOnStartFrame(new System.Action(() =>
                        {
                            unit.GetBehaviour().SetResetRequested(true);
                            unit.GetMovable().ClearTarget();

                            unit.SceneObject.Animation = new DXAnimation();
                            unit.SceneObject.Animation.NewClip(false, false).NewTransition(300).RangeOpacity = new DXRange<float?>(1);
                        }));
                    }));
                };
            }));
        }

        public override List<Type> DefaultComponents => new List<Type>();

        /// <summary>
        /// Restyles the child text object found under a string-table key on a clone of its
        /// renderer. It uses a 20-point bold font and an 8-wide border in black at alpha 128 of
        /// 255, and shows IDSewer.
        /// </summary>
        private void UpdateIdLabel()
        {
            DXTextObject label = SceneObject[StringTable.Lookup(-474373475)] as DXTextObject;
            label.TextRenderer = label.TextRenderer.Clone();
            label.TextRenderer.Font = new Font(label.TextRenderer.Font.FontFamily, 20f, FontStyle.Bold);
            label.TextRenderer.BorderWidth = 8f;
            label.TextRenderer.ColorBorder = Color.FromArgb(128, Color.Black);
            label.Text = IDSewer;
            label.AdjustMode = DXTextAdjustMode.SizeAndOffsetToTakeFormattedText;
            label.Create(new Size(100, 100));
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            // The label is skipped while the minimap image is drawn;
            // OnUpdateSceneObject still rebuilds it.
            if (SelectionController.DrawingMiniMap)
            {
                return;
            }

            UpdateIdLabel();
        }

        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();

            UpdateIdLabel();
        }

        protected override void OnMessage(DXMessage message)
        {
            base.OnMessage(message);

            // Any unit that interacts with the gate is teleported, while other messages only reach
            // the base handler.
            if (message is MsgEntityInteracted)
            {
                TeleportUnit((message as MsgEntityInteracted).Unit);
            };
        }
    }
}
