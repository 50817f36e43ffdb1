/*
 * Handles the mission life cycle for the selection controller. When a mission starts, it turns
 * campaign research, hero perks, map conditions and difficulty into parameter modifiers, then
 * seeds the level with starting units, outposts, generators, events and an adjusted zombie
 * population. It then keeps the on-screen point counters and the swarm button in step with the
 * mission state, repairs structures in bulk, and applies or removes the shared bloom shader on
 * display objects. Unloading drops the level and its minimap, message and alert views together.
 * StartMission sets the last-shown point totals that UpdatePointsDisplay later steps toward the
 * live values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Languages;
using ZX.GameSystems;
using ZX.GUI;
using ZX.Components;

internal sealed partial class SelectionController : GameComponentBase
{
    public void UnloadLevel()
    {
        // A null level means nothing is loaded, so repeated calls return here. Once the body runs,
        // every view reference is nulled together with the level.
        if (this.level == null)
        {
            return;
        }
        this.level.UnLoadData();
        this.miniMap.RemoveFromScene();
        this.messageQueue.RemoveFromScene();
        this.alertQueue.RemoveFromScene();
        this.miniMap = null;
        this.messageQueue = null;
        this.alertQueue = null;
        this.level = null;
        this.clipObjects.Clear();
    }

    private void ApplyCampaignModifiers()
    {
        if (ZXMission.Current() == null)
        {
            return;
        }

        // Ids whose perk or research no longer exists are pruned first, so the perksById lookup
        // below cannot miss a key.
        ZXCampaignState.CurrentCampaignState().HeroPerksTaken.RemoveAll((string a) => !ZXHeroPerk.perksById.ContainsKey(a));
        ZXCampaignState.CurrentCampaignState().IDResearchUnlocked.RemoveAll((string a) => !ZXResearch.ResearchById.ContainsKey(a));
        // Modifiers are applied in this order: research, then perks, then map conditions with
        // their weather, and campaign difficulty last.
        foreach (ZXResearch research in ZXCampaignState.CurrentCampaignState().ResearchsUnlocked)
        {
            ZXDefaultParams.ApplyModificators(research.Mods);
        }
        foreach (string perkId in ZXCampaignState.CurrentCampaignState().HeroPerksTaken)
        {
            ZXDefaultParams.ApplyModificators(ZXHeroPerk.perksById[perkId].Mods);
        }
        foreach (ZXMapCondition condition in ZXMission.Current().MapConditions)
        {
            ZXDefaultParams.ApplyModificators(condition.Mods);
            if (condition.WeatherEffect != ZXWeatherEffectType.None)
            {
                ZXMapCondition.ApplyWeatherEffect(condition.WeatherEffect);
            }
        }
        ZXDefaultParams.ApplyModificators(ZXCampaignDifficulty.GetCurrentDifficulty().Mods);
    }

    /// <summary>
    /// Runs per-mission setup only for a fresh start; a loaded save skips the whole block below. It
    /// always records the current point totals as the starting values that the points display
    /// animates from.
    /// </summary>
    private void StartMission()
    {
        if (ZXMission.Current() == null)
        {
            return;
        }

        foreach (MapEntrance entrance in DXGame.Current.EntitiesOfType<MapEntrance>())
        {
            if (entrance.IsExit)
            {
                entrance.AddComponent<CMiniMapInfo>();
            }
        }
        // Tactic missions hide all four map-limit markers; every other mission type shows them.
        this.mapLimitLeft.Visible = (ZXMission.Current().MissionType != ZXMissionType.Tactic);
        this.mapLimitRight.Visible = (ZXMission.Current().MissionType != ZXMissionType.Tactic);
        this.mapLimitTop.Visible = (ZXMission.Current().MissionType != ZXMissionType.Tactic);
        this.mapLimitBottom.Visible = (ZXMission.Current().MissionType != ZXMissionType.Tactic);
        if (!GameMain.GetInstance().IsLoadingGame)
        {
            ZXMissionState.GetCurrentMissionState().ResetCounters();
            ZXMissionState.GetCurrentMissionState().DifficultyType = ZXCampaignState.CurrentCampaignState().DefaultDifficultyType;
            if (ZXMission.Current().MissionType == ZXMissionType.Swarm)
            {
                // Inside this branch the mission type is always Swarm, so the flag is set to true.
                ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode = (ZXMission.Current().MissionType == ZXMissionType.Swarm);
                if (ZXCampaignState.CurrentCampaignState().IsEntityAvailable(typeof(OutpostMetal)))
                {
                    OutpostWood outpostWood = DXGame.Current.FirstEntityOfType<OutpostWood>();
                    // The metal outpost is created on the wooden outpost's cell before the wooden
                    // one is removed, so the cell is read while that entity still exists.
                    OutpostMetal outpostMetal = (OutpostMetal)TemplateCatalog.TemplateGroup15.GetTemplate15072().CreateInstance(outpostWood.Cell, null);
                    outpostWood.RemoveFromScene();
                    outpostWood.Dispose();
                    outpostMetal.AddToScene(null);
                    this.FocusCommandCenter();
                    this.RefreshSelectionPanel();
                }
                if (ZXMission.Current().GeneratorsSpeed.HasValue)
                {
                    foreach (CUnitGenerator generator in DXGame.Current.ComponentsOfType<CUnitGenerator>())
                    {
                        generator.GeneratorSpeed = ZXMission.Current().GeneratorsSpeed.Value;
                    }
                }
            }
            foreach (ZXResearch research in ZXCampaignState.CurrentCampaignState().ResearchsUnlocked)
            {
                ZXCommand commandGranted = research.CommandGranted;
                if (commandGranted != null)
                {
                    ZXLevelState.GetCurrent().SetCommandUsed(commandGranted, true);
                }
            }
            ZXBonusItemCategory.DistributeBonusItems(this.level, ZXMission.Current().BonusItemsPointsEmpire, ZXMission.Current().BonusItemsPointsResearch);
            // A copy is made so the research and hero additions below change only this start, not
            // the mission's own InitialUnits.
            Dictionary<ZXEntity, int> initialUnits = ZXMission.Current().InitialUnits.ToDictionary((KeyValuePair<ZXEntity, int> a) => a.Key, (KeyValuePair<ZXEntity, int> a) => a.Value);
            if (ZXMission.Current().MissionType == ZXMissionType.Colony)
            {
                // In Colony missions, each unit template granted by unlocked research adds one
                // starting unit. Any other entity template becomes one available entity instead.
                foreach (DXEntityTemplate template in ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SelectMany((ZXResearch a) => a.Entities))
                {
                    if (template.Entity is Unit)
                    {
                        ZXEntity key = template.Entity as ZXEntity;
                        if (initialUnits.ContainsKey(key))
                        {
                            initialUnits[key] += 1;
                        }
                        else
                        {
                            initialUnits.Add(key, 1);
                        }
                    }
                    else if (ZXMission.Current().MissionType == ZXMissionType.Colony)
                    {
                        ZXLevelState.GetCurrent().AddAvailableEntity(template, 1);
                    }
                }
            }
            if (ZXMission.Current().MissionType == ZXMissionType.Tactic)
            {
                initialUnits.Add(ZXCampaignState.CurrentCampaignState().GetHeroTemplate().Entity as ZXEntity, 1);
            }
            // Exterior levels that have no unit generator of their own get border generators from
            // the level generator.
            if (ZXLevelExtension.GetCurrent().LevelType == ZXTypeOfLevel.Exterior && DXGame.Current.FirstComponentOfType<CUnitGenerator>() == null)
            {
                foreach (DXEntity borderGenerator in LevelGenerator.CreateMapBorderGenerators(this.level))
                {
                    borderGenerator.AddToScene(null);
                }
            }
            if (initialUnits.Count > 0 && ZXMission.Current() != null)
            {
                Point? point;
                Point? nearestAvailableCell;
                // The anchor for starting units is chosen in this order: the free cell nearest to
                // command centre cell +(3,3), or else the centre cell itself. Without a command
                // centre, the nearest free cell to outpost +(1,1) is used. Failing both, the map
                // entrance is used. With none of these, the error is logged with the mission id
                // and an exception is thrown.
                if (ZXLevelState.GetCurrent().CurrentCommandCenter != null)
                {
                    point = ZXLevelState.GetCurrent().CurrentCommandCenterCell;
                    nearestAvailableCell = DXWorldGrid.GetNearestAvailableCell(point.Value.Add(3, 3), true, 1000);
                    if (!nearestAvailableCell.HasValue)
                    {
                        point = ZXLevelState.GetCurrent().CurrentCommandCenterCell;
                        nearestAvailableCell = point.Value;
                    }
                }
                else
                {
                    if (Outpost.FindOutpost() != null)
                    {
                        nearestAvailableCell = DXWorldGrid.GetNearestAvailableCell(Outpost.FindOutpost().Cell.Add(1, 1), true, 1000);
                        if (!nearestAvailableCell.HasValue)
                        {
                            point = ZXLevelState.GetCurrent().CurrentCommandCenterCell;
                            nearestAvailableCell = point.Value;
                        }
                    }
                    else
                    {
                        nearestAvailableCell = MapEntrance.FindEntrance()?.Cell;
                        if (!nearestAvailableCell.HasValue)
                        {
                            DXLog.Write(StringTable.Lookup(-474427859) + ZXMission.Current().ID);
                            throw new Exception(StringTable.Lookup(-474427452));
                        }
                    }
                }
                // Totals every count. For example, {A:2, B:1} gives 3, which is how many free
                // cells are requested.
                int unitCount = DXLinq.SumFast<KeyValuePair<ZXEntity, int>>(initialUnits, (KeyValuePair<ZXEntity, int> a) => a.Value);
                // Up to one free cell is taken per unit, in the order NearPoints yields them
                // around the spawn cell. If fewer free cells exist than units, the units left over
                // are not placed.
                List<Point> spawnCells = (from a in nearestAvailableCell.Value.NearPoints(true)
                                     where DXWorldGrid.IsCellAvailable(a)
                                     select a).Take(unitCount).ToList<Point>();
                int placed = 0;
                // Units are created in dictionary order, each taking the next spawn cell; placed
                // is shared across entries, so no cell is used twice.
                foreach (KeyValuePair<ZXEntity, int> entry in initialUnits)
                {
                    for (int i = 0; i < entry.Value && placed < spawnCells.Count; i++)
                    {
                        entry.Key.Template.CreateInstance(spawnCells[placed], null).AddToScene(null);
                        placed++;
                    }
                }
            }
            ZXLevelState.GetCurrent().LevelEvents.AddRange(ZXMission.Current().DefaultLevelEventsForCurrentDifficutly);
            float factorPowerInfectedOnMap = ZXCampaignDifficulty.GetCurrentDifficulty().FactorPowerInfectedOnMap;
            // A factor of exactly 1 leaves the map's zombies untouched.
            if (factorPowerInfectedOnMap != 1f)
            {
                foreach (IGrouping<DXEntityTemplate, Zombie> templateGroup in from a in DXGame.Current.Entities.OfType<Zombie>().ToList<Zombie>()
                                                                         group a by a.Template)
                {
                    double power = GameMain.GetInstance().GetEntityDefaults(templateGroup.Key).Power;
                    // Only templates with default power of 10 or less are resized; stronger
                    // zombies keep their numbers.
                    if (power <= 10.0)
                    {
                        int count = templateGroup.Count<Zombie>();
                        if (count != 0)
                        {
                            // Truncation toward zero. With 10 zombies and factor 0.5 this is 5
                            // removals. With factor 1.5 it is (int)(-5) = -5: the removal loop
                            // then does nothing, and the loop below adds five new instances on
                            // cells of existing zombies.
                            int toRemove = (int)(count * (1f - factorPowerInfectedOnMap));
                            if (toRemove != 0)
                            {
                                List<Zombie> zombies = templateGroup.ToList<Zombie>();
                                for (int j = 0; j < toRemove; j++)
                                {
                                    // Victims are chosen at random and dropped from the list, so
                                    // the same zombie is never picked twice.
                                    int index = DXRandom.Global.Next(zombies.Count);
                                    zombies[index].RemoveFromScene();
                                    zombies[index].Dispose();
                                    zombies.RemoveAt(index);
                                }
                                for (int k = toRemove; k < 0; k++)
                                {
                                    templateGroup.Key.CreateInstance(zombies[DXRandom.Global.Next(zombies.Count)].Cell, null).AddToScene(null);
                                }
                            }
                        }
                    }
                }
            }
        }
        this.lastEmpirePoints = ZXMissionState.GetCurrentMissionState().EmpirePointsTaken;
        this.lastResearchPoints = ZXMissionState.GetCurrentMissionState().ResearchPointsTaken;
    }

    private void UpdatePointsDisplay()
    {
        if (this.infoClip != null)
        {
            // These flags are taken before the stepping below, so a counter still catching up is
            // tinted lime and shows the extra prefix text.
            bool empireChanged = this.lastEmpirePoints != ZXMissionState.GetCurrentMissionState().EmpirePointsTaken;
            bool researchChanged = this.lastResearchPoints != ZXMissionState.GetCurrentMissionState().ResearchPointsTaken;
            // On frames where this check passes, each shown counter moves one point toward the
            // live total. Math.Min caps the increase, and a total that fell is matched at once.
            // For example, shown 3 and live 6 reach 6 after three such frames.
            if (DXGame.Current.IsFrameSceneModule(8))
            {
                this.lastResearchPoints = Math.Min(this.lastResearchPoints + 1, ZXMissionState.GetCurrentMissionState().ResearchPointsTaken);
                this.lastEmpirePoints = Math.Min(this.lastEmpirePoints + 1, ZXMissionState.GetCurrentMissionState().EmpirePointsTaken);
                if (researchChanged)
                {
                    this.infoClip[StringTable.Lookup(-474427422)].ColorHue = (Color.Lime);
                }
                else
                {
                    this.infoClip[StringTable.Lookup(-474427422)].ColorHue = (Color.White);
                }
                if (empireChanged)
                {
                    this.infoClip[StringTable.Lookup(-474427495)].ColorHue = (Color.Lime);
                }
                else
                {
                    this.infoClip[StringTable.Lookup(-474427495)].ColorHue = (Color.White);
                }
            }
            // A mission offering zero research bonus points shows a fixed text in place of a
            // shown/total pair.
            if (ZXMission.Current().BonusItemsPointsResearch == 0)
            {
                this.infoClip.ChangeObjectText(StringTable.Lookup(-474427422), StringTable.Lookup(-474427466));
            }
            else
            {
                this.infoClip.ChangeObjectText(StringTable.Lookup(-474427422), string.Format(StringTable.Lookup(-474427457), (researchChanged ? StringTable.Lookup(-474427473) : string.Empty) + this.lastResearchPoints, ZXMission.Current().BonusItemsPointsResearch));
            }
            if (ZXMission.Current().BonusItemsPointsEmpire == 0)
            {
                this.infoClip.ChangeObjectText(StringTable.Lookup(-474427495), StringTable.Lookup(-474427466));
            }
            else
            {
                this.infoClip.ChangeObjectText(StringTable.Lookup(-474427495), string.Format(StringTable.Lookup(-474427457), (empireChanged ? StringTable.Lookup(-474427473) : string.Empty) + this.lastEmpirePoints, ZXMission.Current().BonusItemsPointsEmpire));
            }
        }
        if (this.buttonClip != null)
        {
            // In swarm deployment mode, the button shows the campaign empire points not yet spent
            // in this mission out of the campaign total, then returns.
            if (ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
            {
                this.buttonClip.ChangeObjectImage(StringTable.Lookup(-474367299), ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage32());
                this.buttonClip.ChangeObjectText(StringTable.Lookup(-474427558), string.Format(StringTable.Lookup(-474427457), ZXCampaignState.CurrentCampaignState().EmpirePoints - ZXMissionState.GetCurrentMissionState().EmpirePointsUsed, ZXCampaignState.CurrentCampaignState().EmpirePoints));
                return;
            }
            this.buttonClip.ChangeObjectImage(StringTable.Lookup(-474367299), ImageCatalog.ImageCatalogPartA.GetGalleryImage8522722577588344464());
            // Otherwise it shows the fixed ending text while the level ends, or infected still to
            // kill. For example, 200 total and 150 dead shows 50.
            this.buttonClip.ChangeObjectText(StringTable.Lookup(-474427558), this.EndingLevel ? StringTable.Lookup(-474371792) : (ZXMission.Current().TotalSwarmInfected - ZXLevelState.GetCurrent().NZombiesDead).ToString());
        }
    }

    private IEnumerable<Structure> GetStructures()
    {
        // Only structures with a life component that is alive are kept, highest Level first, so
        // later bulk actions reach upgraded structures first.
        return from a in GameMain.GetInstance().EntitiesOfType<Structure>()
               where a.GetLife() != null && a.GetLife().IsAlive
               orderby a.GetDefaultParams().Level descending
               select a;
    }

    private IEnumerable<Structure> GetRepairableStructures()
    {
        // The Repair command is looked up once, and each structure is then tested with its
        // CanExecute.
        Repair command = ZXCommand.FindFirstCommand<Repair>();
        return from a in this.GetStructures()
               where command.CanExecute(a)
               select a;
    }

    private void RepairAllStructures()
    {
        Repair repair = ZXCommand.FindFirstCommand<Repair>();
        // Every structure receives the same default command target.
        ZXCommandTarget target = default(ZXCommandTarget);
        // Repairs go in GetStructures order, highest level first.
        foreach (Structure current in this.GetRepairableStructures())
        {
            repair.Execute(current, target);
        }
    }

    public void NoOpUpdate()
    {
    }

    /// <summary>
    /// The bloom parameters below are set on the single static effect, so they change every object
    /// that shares it, not only a. The theme tint runs after the per-object colour settings and may
    /// replace them.
    /// </summary>
    public static void ApplyBloomEffect(DXObject a)
    {
        a.ImageFilter = DXObject.TImageFilter.Bloom;
        a.ShaderEffect = SelectionController.bloomEffect;
        a.ColorHue = Color.FromArgb(255, 192, 128);
        a.Saturation = 0.85f;
        a.Contrast = 1f;
        a.Brightness = 0.97f;
        SelectionController.bloomEffect.FactorSaturation = 1.18f;
        SelectionController.bloomEffect.BloomIntensity = 1.8f;
        SelectionController.bloomEffect.OriginalColorIntensity = 1.5f;
        SelectionController.bloomEffect.MinLuminance = 0.1f;
        SelectionController.bloomEffect.Width = 0.04f;
        (DXLevel.Current.Extension as ZXLevelExtension).MapDrawer.GetTheme().ApplyObjectTint(a);
        SelectionController.UpdateBlur(a);
        // Shader quality is copied from the game configuration each time bloom is applied.
        DXScene.ShaderQuality = DXGame.Current.Configuration.ShaderQuality;
    }

    public static void RemoveBloomEffect(DXObject a)
    {
        // Detaching the shader and reapplying the theme tint restores the tinted look without
        // bloom.
        a.ShaderEffect = null;
        (DXLevel.Current.Extension as ZXLevelExtension).MapDrawer.GetTheme().ApplyObjectTint(a);
        SelectionController.UpdateBlur(a);
        // The theme tint sets contrast back to 1f; it is then doubled, so removal leaves 2f,
        // which differs from the 1f that apply sets.
        a.Contrast *= 2f;
    }

    /// <summary>
    /// Shared by apply and remove. Does nothing in the designer. While the static blur animation is
    /// running, it advances that animation on a by the scene's elapsed time.
    /// </summary>
    private static void UpdateBlur(DXObject a)
    {
        if (DXGame.IsInDesigner)
            return;
        if (SelectionController.blurAnimation != null)
        {
            // A finished animation is cleared, and this call returns without touching Blur; the
            // next call then falls through to reset it.
            if (SelectionController.blurAnimation.Finished)
            {
                SelectionController.blurAnimation = null;
                return;
            }
            else
            {
                SelectionController.blurAnimation.Advance(a, a.State, DXScene.Current.ElapsedTime);
                return;
            }
        }
        // With no animation active, blur is turned off.
        a.Blur = 0f;
    }
}
