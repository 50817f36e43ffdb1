/*
 * Handles the game level's debug and cheat input, plus the player's keyboard shortcuts and
 * numbered selection groups. CheckAddManualEntities spawns entities at the mouse cell when the
 * left button is pressed together with held keys, and runs held-key cheats. It returns false from
 * every mouse-click branch and true otherwise. CheckDebugHelp builds an inspection overlay while H
 * is held, and both helpers do nothing unless ZXGame.CheatsEnabled is set. OnKeyUp handles cheat
 * toggles first and then always-on shortcuts (selection groups, pause, menu, command center,
 * command hotkeys). Selection groups are stored in ZXLevelState.Current.EntitySelectionGroups and
 * indexed 0 to 8 from keys D1 to D9.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.GameStates;
using ZX.GUI;
using ZX.Messages;
using ZX.Systems;
using DXVision;
using ZX.GameSystems;
using ZX.Commands;
using DXVision.GUI;
using ZX.Components;
using ZX.Entities;
using ZX.Effects;
using ZX.GameStates.Other;

namespace ZX
{
    partial class ZXSystem_GameLevel : ZXSystem
    {
        /// <summary>
        /// Reads the shared _MouseCell and _MouseWorldPosition fields. Branches are tested in order
        /// and the first match returns, so a template whose Params.Key is NumPad7, NumPad4,
        /// NumPad0, Z, K or P takes priority over the fixed branches below that use the same key.
        /// </summary>
        private bool CheckAddManualEntities()
        {
            // With cheats off nothing is consumed and the method reports true.
            if (!ZXGame.CheatsEnabled) return true;

            // Every branch below indexes or places at the mouse cell, so a cursor outside the grid
            // ends the check early.
            if (!DXWorldGrid.ExistCell(this._MouseCell)) return true;

            int count = 1;
            // Holding Shift turns a single placement into a batch of 40. Batch mode also changes
            // the placement rules below, for example scattering positions and skipping the
            // duplicate check.
            if (DXInputState.Current.IsKeyPressed(DXKeys.Shift)) count = 40;

            #region Create Entities To Debug with templates

            if (DXMouseState.Current.LeftButtonPressed)
            {
                // Chooses the first template entity whose Params.Key names a key that is currently
                // held, parsed case-insensitively. Enum.Parse throws if a Key string is not a
                // DXKeys name.
                ZXEntity templateEntityToCreate = ZXGame.Current.EntitiesOfTemplates
                                            .OfType<ZXEntity>()
                                            .FirstOrDefault(e => e.Params.Key != null && DXInputState.Current.IsKeyPressed((DXKeys)Enum.Parse(typeof(DXKeys), e.Params.Key, true)));

                if (templateEntityToCreate != null)
                {
                    for (int i = 0; i < count; i++)
                    {
                        DXEntity entityToCreate = null;
                        // Grid-aligned templates are snapped to the mouse cell. Free templates are
                        // placed at world positions instead.
                        if (templateEntityToCreate.Template.ForceAlignToGrid)
                        {
                            // An occupied cell ends the whole batch, not just this copy, and still
                            // reports the click as handled.
                            if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, templateEntityToCreate.Template)) return false;

                            entityToCreate = templateEntityToCreate.Template.CreateInstance(null);
                            entityToCreate.Cell = this._MouseCell;

                            // Adds a half-unit offset in both axes for even widths above 1. A
                            // width of 2 or 4 is shifted, while a width of 1 or 3 keeps the
                            // position taken from the cell.
                            if (entityToCreate.Template.Width > 1 && ((int)entityToCreate.Template.Width % 2) == 0)
                            {
                                entityToCreate.Position = entityToCreate.Position.Add(0.5f, 0.5f);
                            }
                        }
                        else
                        {
                            // The duplicate check applies only to single placements, so Shift
                            // batches can stack copies on an occupied cell.
                            if (count == 1 && DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, templateEntityToCreate.Template)) return false;

                            if (templateEntityToCreate is Unit) // Update non static entities
                            {
                                // Units are obtained through DXEntityPool.New. Other free entities
                                // get a fresh CreateInstance(null).
                                entityToCreate = DXEntityPool.New(templateEntityToCreate.Template);
                            }
                            else
                            {
                                entityToCreate = templateEntityToCreate.Template.CreateInstance(null);
                            }

                            // A single copy lands exactly under the cursor. Batch copies get
                            // independent random points inside the cell's area.
                            if (count == 1)
                            {
                                entityToCreate.Position = this._MouseWorldPosition;
                            }
                            else
                            {
                                entityToCreate.Position = DXWorldGrid.AreaFromCell(this._MouseCell).GetRandomPoint();
                            }

                            // This fixed angle stays for non-units. For units it is replaced after
                            // AddToScene.
                            entityToCreate.Angle = 45;
                        }

                        entityToCreate.AddToScene();

                        // A unit gets a random heading from 0 to 360. The same value is written to
                        // CMovable.TargetAngle so its current and target headings agree.
                        if (entityToCreate is Unit)
                        {
                            entityToCreate.Angle = DXRandom.Global.NextFloat() * 360;
                            ((Unit)entityToCreate).CMovable.TargetAngle = entityToCreate.Angle;

                            // Batch units are displaced again by GetRandom(2.5f) after being
                            // added, which spreads them beyond the single cell.
                            if (count > 1)
                            {
                                entityToCreate.Position = entityToCreate.Position.GetRandom(2.5f);
                            }
                        }
                    }

                    // Once a template matched, the click counts as handled, even if no copy was
                    // created because of the occupancy check.
                    return false;
                }
            }

            #endregion

            #region Create Entities To Debug

            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.NumPad7))
            {
                // At most one test cube per cell. Existing cubes are found by scanning all
                // entities for the same template and cell.
                if (Game.Entities.Any(e => e.Template == EntityTemplates.Test.IsometricCube && e.Cell == this._MouseCell)) return false;

                // The cube is centred on the cell and given a CSalvable component before it enters
                // the scene.
                DXEntity entityToCreate = EntityTemplates.Test.IsometricCube.CreateInstance();
                entityToCreate.Position = DXWorldGrid.PointFromCell_Center(this._MouseCell);
                entityToCreate.AddComponent<CSalvable>();
                entityToCreate.AddToScene();

                return false;
            }

            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.NumPad4))
            {
                // No duplicate check, so repeated clicks stack explosions on the same cell centre.
                DXEntity entityToCreate = EntityTemplates.Effects.Explosion_B.CreateInstance();
                entityToCreate.Position = DXWorldGrid.PointFromCell_Center(this._MouseCell);
                entityToCreate.AddToScene();

                return false;
            }

            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.NumPad0))
            {
                DXEntityTemplate[] templatesToCreate = new[] { EntityTemplates.Units.WorkerRunner_A, EntityTemplates.Units.WorkerRunner_B };
                for (int i = 0; i < count; i++)
                {
                    DXEntity entityToCreate = null;

                    // The worker template is re-rolled for each copy, so a Shift batch mixes both
                    // variants.
                    DXEntityTemplate templateToCreate = templatesToCreate.RandomElement();
                    if (templateToCreate.ForceAlignToGrid)
                    {
                        if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, templateToCreate)) return false;

                        entityToCreate = templateToCreate.CreateInstance();
                        entityToCreate.Cell = this._MouseCell;
                    }
                    else
                    {
                        // For a single placement, either worker variant already on the cell blocks
                        // it, not just the variant that was rolled.
                        if (count == 1 && templatesToCreate.Any(t => DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, t))) return false;

                        entityToCreate = DXEntityPool.New(templateToCreate);

                        if (count == 1)
                        {
                            entityToCreate.Position = this._MouseWorldPosition;
                        }
                        else
                        {
                            entityToCreate.Position = DXWorldGrid.AreaFromCell(this._MouseCell).GetRandomPoint();
                        }
                        
                        entityToCreate.Angle = 45;
                    }

                    entityToCreate.AddToScene();

                    if (entityToCreate is Unit)
                    {
                        entityToCreate.Angle = DXRandom.Global.NextFloat() * 360;
                        ((Unit)entityToCreate).CMovable.TargetAngle = entityToCreate.Angle;
                    }
                }

                return false;
            }

            #endregion

            // This combination is tested before the plain F7 branch below. Otherwise holding
            // Control and F7 would also queue the F7 event. It uses held keys, not a click, so it
            // acts on each call while the keys stay down.
            if (DXInputState.Current.IsKeyPressed(DXKeys.F7) && DXInputState.Current.IsKeyPressed(DXKeys.Control))
            {
                // ToList takes a snapshot of the selection before components are added or removed.
                // Only Human entities are toggled between having and lacking CVeteranUnit.
                foreach (CSelectable s in CSelectable.AllSelected.ToList())
                {
                    if (s.Entity is Human)
                    {
                        if (s.Entity.HasComponent<CVeteranUnit>())
                        {
                            s.Entity.RemoveComponent<CVeteranUnit>();
                        }
                        else
                        {
                            s.Entity.AddComponent<CVeteranUnit>();
                        }
                    }
                }

                return true;
            }

            if (DXInputState.Current.IsKeyPressed(DXKeys.F3) && DXInputState.Current.IsKeyPressed(DXKeys.Control))
            {
                // Only works once the FinalSwarm event exists in the level's event list.
                ZXLevelEvent finalev = ZXLevelState.Current.LevelEvents.FirstOrDefault(ev => ev.FinalSwarm);
                if (finalev == null) return true; //FinalSwarm event not activated yet

                // Schedules the final swarm 24 colony hours ahead. For example, at ColonyHours 100
                // its GameTimeH becomes 124.
                finalev.GameTimeH = ZXLevelState.Current.ColonyHours + 24;
                // Every other pending level event is dropped, leaving the final swarm as the only
                // event, and then it is created.
                ZXLevelState.Current.LevelEvents.RemoveAll(f => f != finalev);
                finalev.Create();

                return true;

            }

            if (DXInputState.Current.IsKeyPressed(DXKeys.F7))
            {
                // Queues an event at GameTimeH 0 that sends all infected to the command center. A
                // new event is added on each call while F7 is held.
                ZXLevelEvent ev = new ZXLevelEvent();
                ev.GameTimeH = 0;
                ev.AllInfectedToCommandCenter = true;
                ZXGameState.Current.LevelState.LevelEvents.Add(ev);

                return true;

            }

            if (DXInputState.Current.IsKeyPressed(DXKeys.D0))
            {
                // Grants one bonus of each of seven building and unit templates per call while D0
                // is held.
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Buildings.Ballista, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Buildings.WallWood, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Buildings.TrapStakes, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Buildings.Executor, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Units.Sniper, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Units.SoldierRegular, 1);
                ZXGameState.Current.LevelState.AddBonusEntity(EntityTemplates.Units.Ranger, 1);

                return true;
            }

            // ZOMBIE (Z)
            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.Z))
            {
                // Each zombie type is drawn by weight. ZombieStrongA has one tenth the weight of
                // each other type, so it is the rare pick.
                Dictionary<DXEntityTemplate, int> templatesZombies = new Dictionary<DXEntityTemplate, int>()
                {
                    { EntityTemplates.Zombies.ZombieDressedA, 100 },
                    { EntityTemplates.Zombies.ZombieMediumA, 100 },
                    { EntityTemplates.Zombies.ZombieMediumB, 100 },
                    { EntityTemplates.Zombies.ZombieStrongA, 10 },
                    { EntityTemplates.Zombies.ZombieWeakA, 100 },
                    { EntityTemplates.Zombies.ZombieWeakB, 100 },
                    { EntityTemplates.Zombies.ZombieWeakC, 100 },
                    { EntityTemplates.Zombies.ZombieWorkerA, 100 },
                    { EntityTemplates.Zombies.ZombieWorkerB, 100 },
                };

                for (int i = 0; i < count; i++)
                {
                    DXEntity entityToCreate = null;

                    // The template is drawn again for each copy, so a batch mixes zombie types.
                    DXEntityTemplate templateToCreate = DXRandom.Global.ChooseValueWithWeights(templatesZombies);

                    if (templateToCreate.ForceAlignToGrid)
                    {
                        if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, templateToCreate)) return false;

                        entityToCreate = templateToCreate.CreateInstance();
                        entityToCreate.Cell = this._MouseCell;
                    }
                    else
                    {
                        if (count == 1 && DXWorldGrid.IsAnyEntityOfTemplateAtCell(this._MouseCell, templateToCreate)) return false;

                        entityToCreate = DXEntityPool.New(templateToCreate);

                        if (count == 1)
                        {
                            entityToCreate.Position = this._MouseWorldPosition;
                        }
                        else
                        {
                            entityToCreate.Position = DXWorldGrid.AreaFromCell(this._MouseCell).GetRandomPoint();
                        }

                        if (count > 0) // Not Grid Units in squares
                        {
                            entityToCreate.Position = entityToCreate.Position.GetRandom(2.5f);
                        }
                        entityToCreate.Angle = 45;
                    }

                    entityToCreate.AddToScene();

                    if (entityToCreate is Unit)
                    {// Update non static entities
                        entityToCreate.Angle = DXRandom.Global.NextFloat() * 360;
                        ((Unit)entityToCreate).CMovable.TargetAngle = entityToCreate.Angle;
                    }

                }

                return false;
            }

            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.K))
            {
                // Refuses a second fire within 0.1 world units of the cursor. The check compares
                // positions rather than cells.
                if (Game.Entities.Any(e => e.Template == EntityTemplates.Effects.Fire && e.Position.InRange(this._MouseWorldPosition, 0.1f)))
                {
                    return false;
                }

                // The Fire instance gets Duration set to 0 before it is added.
                DXEntity entityToCreate = EntityTemplates.Effects.Fire.CreateInstance();
                ((Fire)entityToCreate).Duration = 0;
                entityToCreate.Position = this._MouseWorldPosition;
                entityToCreate.AddToScene();

                return false;
            }

            if (DXMouseState.Current.LeftButtonPressed && DXInputState.Current.IsKeyPressed(DXKeys.P))
            {
                // Uses the same 0.1-unit proximity rule as fire, applied to petrol traps.
                if (Game.Entities.Any(e => e.Template == EntityTemplates.Buildings.TrapPetrol && e.Position.InRange(this._MouseWorldPosition, 0.1f)))
                {
                    return false;
                }

                DXEntity entityToCreate = EntityTemplates.Buildings.TrapPetrol.CreateInstance();
                entityToCreate.Position = this._MouseWorldPosition;
                // Unlike the other spawns, the trap is added under the isometric grid's middle
                // layer object.
                entityToCreate.AddToScene(DXIsometricGridObject.Current.IsometricMiddle);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the overlay text on each call. The overlay is created once and reused, added to
        /// the scene while text exists and removed when none is produced.
        /// </summary>
        private void CheckDebugHelp()
        {
            if (ZXGame.CinematicMode) return;

            if (!ZXGame.CheatsEnabled) return;

            // help stays null unless H is held over an existing cell, and that null is what
            // removes the overlay further down.
            string help = null;
            ZXEntity zxEntity = this._MouseEntity as ZXEntity;
            if (DXInputState.Current.IsKeyPressed(DXKeys.H) && DXWorldGrid.ExistCell(this._MouseCell))
            {
                if (zxEntity != null)
                {
                    // HelpDebug may be null. C# string concatenation treats a null help as empty,
                    // so the appends below still work.
                    help = this._MouseEntity.HelpDebug;

                    var behaviourComponent = zxEntity.GetComponent<CBehaviour>();
                    if (behaviourComponent != null)
                    {
                        // Appends the entity's behaviour data when it has a CBehaviour component.
                        help += behaviourComponent.Behaviour.Data;
                    }

                    help += "\n\n";
                }

                // Coordinates are zero-padded to three digits, so cell (7, 42) reads "CELL: 007 x,
                // 042 y".
                help += "CELL: " + this._MouseCell.X.ToString("D3") + " x, " + this._MouseCell.Y.ToString("D3") + " y";
                help += "\n地形:" + SysTerrainResources.Current[this._MouseCell.X, this._MouseCell.Y];
                help += "\n活动:" + ZXLevelState.Current.GetCellActivity(this._MouseCell);
                help += "\n可见性：" + DXWorldGrid.VisibleCells[this._MouseCell.X, this._MouseCell.Y];
                // The raw grid value is cast to ZXBlockMask and its set flags are joined with ", "
                // to show which blocking flags apply.
                help += "\n访问：" + DXHelper_Enum.GetFlagsActivated((ZXBlockMask)DXWorldGrid.Grid[this._MouseCell.X, this._MouseCell.Y]).ToFullString(", ");
                help += "\nIn Playable Area: " + DXWorldGrid.IsCellOnPlayableArea(this._MouseCell).ToString();
            }

            if (!string.IsNullOrWhiteSpace(help))
            {
                // The text object is built lazily on the first display. It uses a clone of the
                // interface message renderer scaled to 0.8, a painted background, a square 200
                // virtual units wide, and Z at int.MaxValue so it draws above everything else.
                if (this._OHelpDebug == null)
                {
                    this._OHelpDebug = new DXTextObject();
                    this._OHelpDebug.TextRenderer = (DXTextRenderer)TextTemplates.Interface.Message.Clone();
                    this._OHelpDebug.TextRenderer.Scale(0.8f);
                    this._OHelpDebug.State.AreaStyle = DXObjectState.TAreaStyle.Painted;
                    this._OHelpDebug.Z = int.MaxValue;
                    this._OHelpDebug.Size = new SizeF(DXScene.ScreenVirtualUnit * 200, DXScene.ScreenVirtualUnit * 200);
                }

                // Layout only runs when the text changed, so holding H over the same cell does not
                // recompute height on each call.
                if (this._OHelpDebug.Text != help)
                {
                    this._OHelpDebug.Text = help;
                    // Height is derived from the fixed width so long texts grow downward.
                    this._OHelpDebug.Height = this._OHelpDebug.ComputeHeight(this._OHelpDebug.Width);

                    if (zxEntity != null)
                    {
                        this._OHelpDebug.Center = this._MouseEntity.SceneObject.Center;
                    }
                    else
                    {
                        this._OHelpDebug.Center = DXWorldGrid.ScenePointFromWorldCell(this._MouseCell);
                    }

                    this._OHelpDebug.Center = DXScene.Current.CameraCenter;
                }

                // Re-adds the reused object if it was removed earlier.
                if (this._OHelpDebug.Scene == null)
                {
                    DXScene.Current.AddObject(this._OHelpDebug, null);
                }
            }
            else
            {
                if (this._OHelpDebug != null && this._OHelpDebug.Scene != null)
                {
                    this._OHelpDebug.RemoveFromScene();
                }
            }
        }

        /// <summary>
        /// CHEATS (Keyboard)
        /// </summary>
        public override bool OnKeyUp(DXKeys key)
        {
            // Ignore if in modal dialog
            if (DXModalScreen.IsInModal) return true;

            if (ZXGame.IsBetaPrivateVersion || ZXGame.IsDevelopmentVersion)
            {
                if (DXInputState.Current.AreKeysPressed(DXKeys.Control, DXKeys.Shift) &&
                                        key == DXKeys.H) // ZX.ctrl+shift+h=enablecheats
                {
                    ZXGame.CheatsEnabled = !ZXGame.CheatsEnabled;

                    ShowMessage("作弊开启：" + ZXGame.CheatsEnabled, Color.Lime, 2000);

                    return true;
                }
            }

            if (ZXGame.CheatsEnabled)
            {
                // Each press changes the game speed by 0.2, so for example 1.0 becomes 0.8 or 1.2.
                if (key == DXKeys.Subtract || (int)key == 189)      //'-' 'subtract' 'NumPad-'
                {
                    Game.GameSpeed -= 0.2;
                }
                else if (key == DXKeys.Add || (int)key == 187)      //'+' 'add' 'NumPad+'
                {
                    Game.GameSpeed += 0.2;
                }
                else if (DXInputState.Current.IsKeyPressed(DXKeys.Menu) && key == DXKeys.F12)
                {
                    ZXLevelEvent ev = new ZXLevelEvent();
                    ev.GameWon = true;
                    ev.GameTimeH = 0;
                    ev.AllInfectedToCommandCenter = true;
                    ZXGameState.Current.LevelState.LevelEvents.Add(ev);

                    return true;
                }
                else if (key == DXKeys.F && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Fog and shadow are flipped independently, so they stay in step only if they
                    // started in step. The message reports the fog state only.
                    DXSystem.Get<SysMiniMapUpdater>().FogEnabled = !DXSystem.Get<SysMiniMapUpdater>().FogEnabled;
                    DXSystem.Get<SysMiniMapUpdater>().ShadowEnabled = !DXSystem.Get<SysMiniMapUpdater>().ShadowEnabled;

                    ShowMessage("雾天开启：" + DXSystem.Get<SysMiniMapUpdater>().FogEnabled, Color.Lime, 2000);
                }
                else if (key == DXKeys.P && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Pushes every ZXEntity inside a 20 by 20 world rectangle centred on the
                    // cursor away from it, with uint.MaxValue used as the mask argument.
                    foreach (ZXEntity entityForce in DXPhysicWorld.EntitiesAt<ZXEntity>(new RectangleF(0, 0, 20, 20).SetCenter(this._MouseWorldPosition), uint.MaxValue))
                    {
                        PointF force = entityForce.Position.Minus(this._MouseWorldPosition);
                        force = force.Normalize();

                        // Strength falls off with distance: 200 divided by the distance. An entity
                        // 4 units away gets a force of 50, and one 10 units away gets 20.
                        force = force.Multiply(200 / entityForce.Position.DistanceTo(this._MouseWorldPosition));

                        entityForce.Body.PhysicForce = force;
                    }
                }
                else if (key == DXKeys.R && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Adds fixed resource amounts, with 10000 gold, then raises the supplies
                    // stored in the command center's default params.
                    ZXLevelState.Current.AddWood(100);
                    ZXLevelState.Current.AddStone(100);
                    ZXLevelState.Current.AddIron(100);
                    ZXLevelState.Current.AddOil(100);
                    ZXLevelState.Current.AddGold(10000);

                    ZXEntityDefaultParams commandCenterParams = ZXGame.Current.GetParamsFromEntityType(typeof(CommandCenter));
                    commandCenterParams.FoodSupply += 100;
                    commandCenterParams.EnergySupply += 100;
                    commandCenterParams.WorkersSupply += 100;

                    ShowMessage("资源给予+100", Color.Lime, 2000);
                }
                else if (key == DXKeys.L && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // CLife.DamageAvailable is static, so the toggle affects every entity at once.
                    CLife.DamageAvailable = !CLife.DamageAvailable;

                    ShowMessage("伤害激活：" + CLife.DamageAvailable, Color.Lime, 2000);
                }
                else if (key == DXKeys.C && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Only selected Zombie entities are affected. Other selected entities are
                    // skipped by OfType.
                    foreach (Zombie zombie in CSelectable.AllSelected.ToList().Select(s => s.Entity).OfType<Zombie>())
                    {
                        zombie.AttackCommandCenter = true;
                    }
                }
                else if (key == DXKeys.R && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                {
                    this._OMapResources.Visible = !this._OMapResources.Visible;
                }
                else if (key == DXKeys.F9 && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Control and Alt variants of F9 are tested before plain F9. Otherwise the
                    // plain branch would take all three.
                    Technology.GrantAll();
                }
                else if (key == DXKeys.F9 && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                {
                    // Activates the mayor stored under this key in ZXMayor.All on the current
                    // level state.
                    ZXMayor.All["Mayor_012"].ActivateOnLevelState(ZXLevelState.Current);
                }
                else if (key == DXKeys.F9)
                {
                    ZXGame.CinematicMode = !ZXGame.CinematicMode;
                    ShowMessage(string.Format("电影模式：{0}", ZXGame.CinematicMode ? "Enabled" : "Disable"), ZXGame.CinematicMode ? Color.Lime : Color.Red, 2000);
                }
                else if (key == DXKeys.Back && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Adds a very large activity amount to the cell under the mouse.
                    ZXLevelState.Current.AddActivity(this._MouseCell, 10000000);
                }
            }

            // selection control
            if (DXInputState.Current.IsKeyPressed(DXKeys.Control))
            {
                // These checks run after the cheat chain whatever it did. Relies on D1 to D9 being
                // consecutive values, so D1 maps to group 0 and D9 to group 8. D0 is outside the
                // range.
                if (key >= DXKeys.D1 && key <= DXKeys.D9)
                {
                    this.AssingSelectionGroup((int)key - (int)DXKeys.D1);
                }
            }
            else
            {
                if (key >= DXKeys.D1 && key <= DXKeys.D9)
                {
                    this.ActiveSelectionGroup((int)key - (int)DXKeys.D1);
                }
            }

            if (key == DXKeys.Space)
            {
                // Every Space release flips pause and plays the pause sound, with or without
                // cheats.
                Game.Paused = !Game.Paused;
                SysSoundSystem.Current.PlayPauseSound();
            }

            if (ZXGame.IsDevelopmentVersion)
            {
                if (key == DXKeys.F6 && ZXGame.IsDevelopmentVersion)
                {
                    // F6 saves and F8 loads the same "QuickSave" slot. Loading is skipped while a
                    // scene change is in progress.
                    Game.SaveGame("QuickSave", null, true, true);
                    ShowEventMessage(null, "游戏保存在快速插槽", Color.Gray, null);
                }

                if (key == DXKeys.F8 && ZXGame.IsDevelopmentVersion && !ZXGame.Current.ChangingScene)
                {
                    Game.LoadGameSaved("QuickSave");
                }
            }

            if (key == DXKeys.G && DXInputState.Current.IsKeyPressed(DXKeys.Control))
            {
                DXIsometricGridObject.Current.GridVisible = !DXIsometricGridObject.Current.GridVisible;
            }

            /// <summary>
            /// MENU (GUI GAMEMENU)
            /// </summary>
            if (key == DXKeys.Escape)
            {
                // Escape and the branches after it return early, so those keys are never forwarded
                // to the commands control.
                this.ShowGameMenu();
                return true;
            }

            if (key == DXKeys.Enter)
            {
                this.SelectCommandCenter();
                this.PlaySelectionSound();

                return true;
            }

            if (key == DXKeys.X)
            {
                // X activates the repair-all button only when it is enabled, but the key is
                // consumed either way.
                if (this._OButtonRepairAll.Enabled)
                {
                    this._OButtonRepairAll.Activate();
                }

                return true;
            }

            if (key == DXKeys.Tab) // Show Commands
            {
                // While the cell-area placement cursor is in the scene, Tab swaps the width and
                // height of the entity held by the current EntityCommand, so a 3 by 2 footprint
                // becomes 2 by 3. Otherwise Tab toggles the whole GUI.
                if (this._OCellAreaCursor.Scene != null)
                {
                    ZXEntity entityToResize = (this._CurrentCommand as EntityCommand)?.Entity;
                    if (entityToResize != null)
                    {
                        entityToResize.Size = new SizeF(entityToResize.Height, entityToResize.Width);
                    }
                }
                else
                {
                    this._OGUI.Visible = !this._OGUI.Visible;
                }
            }

            // Any key that reached this point, including Space, Tab and the cheat keys, is passed
            // on to the commands control when commands are available.
            if (this._CurrentAvailableCommandsForSelectedEntity != null && this._CommandsControl != null)
            {
                this._CommandsControl.ManageKey(key);
            }

            return true;
        }

        /// <summary>
        /// Called on Enter. The command category is reset before any early return, so it is cleared
        /// even when nothing else changes.
        /// </summary>
        private void SelectCommandCenter()
        {
            this._SelectedCommandCategory = ZXCommandCategory.None; // Unselect command category

            if (this._CurrentCommandCenter == null) return;

            CSelectable cs = this._CurrentCommandCenter.GetComponent<CSelectable>();
            if (cs == null) return;
            // When the command center is already selected, the current selection is kept instead
            // of being rebuilt.
            if (cs.Selected) return;

            //Unselect all
            CSelectable.UnSelectAll();

            // Activate Command center
            cs.Selected = true;

            // Show selection group
            this.UpdateSelection();
        }

        /// <summary>
        /// Selects every entity in group n and plays the selection sound. Centres the camera when
        /// requested or when the same group is activated twice quickly.
        /// </summary>
        private void ActiveSelectionGroup(int n, bool centerCamera = false)
        {
            // An empty group plays the invalid sound and leaves the current selection unchanged.
            // This also keeps the divide by Count below from seeing zero.
            if (ZXLevelState.Current.EntitySelectionGroups[n].Count == 0)
            {
                SysSoundSystem.Current.PlayInvalidSound();
                return;
            }

            // A repeat of the same group within 500 units of scene virtual time counts as a double
            // press. Abs makes the check hold whichever way the times compare.
            if (this.
                _LastSelectionGroupActivated == n && Math.Abs(this._TimeLastSelecteionGroupActivated - DXScene.Current.VirtualTimeInt) < 500)
            {
                centerCamera = true;
            }

            this._LastSelectionGroupActivated = n;
            this._TimeLastSelecteionGroupActivated = DXScene.Current.VirtualTimeInt;

            CSelectable.UnSelectAll();

            PointF center = new PointF();
            // Marks each member selected while summing positions for the centroid.
            foreach (ZXEntity e in ZXLevelState.Current.EntitySelectionGroups[n])
            {
                e.CSelectable.Selected = true;
                center = center.Add(e.Position);
            }

            // Averages the summed positions. For example, members at (0, 0) and (4, 2) give a
            // centre of (2, 1).
            center = center.Divide(ZXLevelState.Current.EntitySelectionGroups[n].Count);

            this.UpdateSelection();

            ZXSystem_GameLevel.Current.PlaySelectionSound();

            if (centerCamera)
            {
                // The camera goes to the member nearest the centroid, compared by squared
                // distance, so it lands on a real unit rather than the empty space between
                // spread-out members.
                center = ZXLevelState.Current.EntitySelectionGroups[n].MinBy(e => e.Position.Distance2To(center)).Position;
                this.Scene.CameraCenter = DXWorldGrid.ScenePointFromWorldPoint(center);
            }
        }

        /// <summary>
        /// Called with Control held. Replaces group n with the current selection.
        /// </summary>
        private void AssingSelectionGroup(int n)
        {
            List<CSelectable> selected = CSelectable.AllSelected.ToList();
            // Assignment needs a non-empty selection whose current entity is on the player's team.
            // The team of the other selected entities is not checked.
            if (selected.Count > 0 && CSelectable.CurrentEntitySelected.Team == TeamTypes.player)
            {
                ZXLevelState.Current.EntitySelectionGroups[n].Clear();
                // Each selected entity is cast to ZXEntity. The cast throws for any selected
                // entity that is not a ZXEntity.
                ZXLevelState.Current.EntitySelectionGroups[n].AddRange(selected.Select(c => (ZXEntity)c.Entity));
                this.CheckSelectionGroups();

                ZXSystem_GameLevel.Current.PlaySelectionSound();
            }
        }
    }
}
