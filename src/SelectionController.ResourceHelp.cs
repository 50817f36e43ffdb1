/*
 * Builds the resource tooltips for stone, iron, oil, gold, food, energy, workers and colonists.
 * Each one groups the enabled buildings (or entities, for colonists) by the object
 * GetDefaultParams returns and appends one formatted line per group. It then wraps those lines in
 * a ZXHelp whose summary comes from ZXLevelState.GetCurrent(). The small nested classes below hold
 * state that a caller sets before handing one of their methods to a UI callback, filter, sort or
 * LINQ query. That state covers queue slots, control groups, dialogs, screenshots, hit tests and
 * tile checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase {
	private sealed partial class LevelLoadContext {
		/// <summary>
		/// Stone tooltip: one line per building type with nonzero summed TotalStoneSupply, plus a
		/// line for player humans' stone generation. The header shows the signed total, and the
		/// body formats signed total, current Stone and storage capacity.
		/// </summary>
		internal ZXHelp StoneHelp() {
			int total;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			total = 0;
			int fromHumans;
			// The filter delegate is created on first use and cached in DelegateCache, so later
			// calls reuse it. Grouping by default params gives one line per building type, not per
			// building.
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), SelectionController.DelegateCache.BuildingEnabledFilter2 ?? (SelectionController.DelegateCache.BuildingEnabledFilter2 = new System.Func<Building, bool>(SelectionController.DelegateCache.Instance.IsBuildingEnabled))), (Building building) => {
				return building.GetDefaultParams();
			})) {
				int supply;
				ZXEntityDefaultParams definition = group.Key;
				int count = System.Linq.Enumerable.Count<Building>(group);
				supply = DXVision.DXLinq.SumFast<Building>(group, (Building building) => {
					return building.TotalStoneSupply;
				});
				// Groups whose buildings net to zero are skipped entirely, so they neither add a
				// line nor change the total.
				if (supply != 0) {
					// A single building uses the shorter format (name, amount); several buildings
					// use the format that also shows the count, e.g. name, 3, +12.
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							TextHelper.FormatPositiveSigned(supply)
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							TextHelper.FormatPositiveSigned(supply)
						});
					}
					// The total sums only the groups that were listed; it is used both for the
					// header suffix and the first summary argument.
					total += supply;
				}
			}
			{
				// Humans that pass the player filter contribute their stone generation as one
				// combined line, not grouped by type.
				fromHumans = DXVision.DXLinq.SumFast<Human>(System.Linq.Enumerable.Where<Human>(DXVision.DXGame.Current.EntitiesOfType<Human>(), SelectionController.DelegateCache.HumanPlayerFilter2 ?? (SelectionController.DelegateCache.HumanPlayerFilter2 = new System.Func<Human, bool>(SelectionController.DelegateCache.Instance.IsHumanPlayer))), SelectionController.DelegateCache.HumanStoneGenSelector ?? (SelectionController.DelegateCache.HumanStoneGenSelector = new System.Func<Human, int>(SelectionController.DelegateCache.Instance.GetHumanStoneGen)));
				if (fromHumans != 0) {
					total += fromHumans;
					DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, GameComponentBase.LookupText(StringTable.Lookup(-474417388)), new object[] {
						TextHelper.FormatPositiveSigned(fromHumans)
					});
				}
				// Trimming CR/LF removes the trailing newline left by the last AppendLineFormat,
				// and yields an empty body when nothing was appended. FormatSignedOrEmpty leaves
				// the header suffix to that helper when the total is zero.
				return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474387220)) + StringTable.Lookup(-474387228) + TextHelper.FormatSignedOrEmpty(total), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417399)), DXVision.DXExtensions_Int.ToStringSigned(total), ZXLevelState.GetCurrent().Stone, ZXLevelState.GetCurrent().GetResourcesStorage()), lines.ToString().Trim(
					'\r',
					'\n'
				), null, null, Owner.HelpPlaceResources);
			}
		}
		/// <summary>
		/// Same shape as StoneHelp, but reads TotalIronSupply and each player human's default
		/// IronGen, and shows current Iron against storage.
		/// </summary>
		internal ZXHelp IronHelp() {
			int total;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			total = 0;
			int fromHumans;
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), SelectionController.DelegateCache.BuildingEnabledFilter3 ?? (SelectionController.DelegateCache.BuildingEnabledFilter3 = new System.Func<Building, bool>(SelectionController.DelegateCache.Instance.IsBuildingEnabled2))), SelectionController.DelegateCache.BuildingParamsSelector3 ?? (SelectionController.DelegateCache.BuildingParamsSelector3 = new System.Func<Building, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetBuildingParams2)))) {
				int supply;
				ZXEntityDefaultParams definition = group.Key;
				int count = System.Linq.Enumerable.Count<Building>(group);
				supply = DXVision.DXLinq.SumFast<Building>(group, (Building building) => {
					return building.TotalIronSupply;
				});
				if (supply != 0) {
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							TextHelper.FormatPositiveSigned(supply)
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							TextHelper.FormatPositiveSigned(supply)
						});
					}
					total += supply;
				}
			}
			{
				// The IronGen comes from the human's default params, so every qualifying human of
				// a type adds the same amount.
				fromHumans = DXVision.DXLinq.SumFast<Human>(System.Linq.Enumerable.Where<Human>(DXVision.DXGame.Current.EntitiesOfType<Human>(), SelectionController.DelegateCache.HumanPlayerFilter3 ?? (SelectionController.DelegateCache.HumanPlayerFilter3 = new System.Func<Human, bool>(SelectionController.DelegateCache.Instance.IsHumanPlayer2))), (Human human) => {
					return human.GetDefaultParams()
						.IronGen;
				});
				if (fromHumans != 0) {
					total += fromHumans;
					DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, GameComponentBase.LookupText(StringTable.Lookup(-474417388)), new object[] {
						TextHelper.FormatPositiveSigned(fromHumans)
					});
				}
				return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474387304)) + StringTable.Lookup(-474387228) + TextHelper.FormatSignedOrEmpty(total), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417399)), DXVision.DXExtensions_Int.ToStringSigned(total), ZXLevelState.GetCurrent().Iron, ZXLevelState.GetCurrent().GetResourcesStorage()), lines.ToString().Trim(
					'\r',
					'\n'
				), null, null, Owner.HelpPlaceResources);
			}
		}
		/// <summary>
		/// Oil tooltip: only building types whose definition has nonzero OilGen are considered, and
		/// within those only groups with a nonzero summed supply get a line.
		/// </summary>
		internal ZXHelp OilHelp() {
			int total;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			total = 0;
			int fromHumans;
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), SelectionController.DelegateCache.BuildingEnabledFilter4 ?? (SelectionController.DelegateCache.BuildingEnabledFilter4 = new System.Func<Building, bool>(SelectionController.DelegateCache.Instance.IsBuildingEnabled3))), (Building building) => {
				return building.GetDefaultParams();
			})) {
				ZXEntityDefaultParams definition = group.Key;
				if (definition.OilGen != 0) {
					int count = System.Linq.Enumerable.Count<Building>(group);
					// The displayed amount comes from the per-building oil supply selector, summed
					// across the group.
					int supply = DXVision.DXLinq.SumFast<Building>(group, SelectionController.DelegateCache.BuildingOilSupplySelector ?? (SelectionController.DelegateCache.BuildingOilSupplySelector = new System.Func<Building, int>(SelectionController.DelegateCache.Instance.GetBuildingOilSupply)));
					if (supply != 0) {
						if (count == 1) {
							DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
								definition.Name,
								TextHelper.FormatPositiveSigned(supply)
							});
						} else {
							DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
								definition.Name,
								count,
								TextHelper.FormatPositiveSigned(supply)
							});
						}
						// The total adds count × definition OilGen, not the displayed supply. For
						// 3 buildings with OilGen 4, the total grows by 12 whatever the
						// per-building supplies summed to.
						total += count * definition.OilGen;
					}
				}
			}
			{
				fromHumans = DXVision.DXLinq.SumFast<Human>(System.Linq.Enumerable.Where<Human>(DXVision.DXGame.Current.EntitiesOfType<Human>(), SelectionController.DelegateCache.HumanPlayerFilter4 ?? (SelectionController.DelegateCache.HumanPlayerFilter4 = new System.Func<Human, bool>(SelectionController.DelegateCache.Instance.IsHumanPlayer3))), SelectionController.DelegateCache.HumanOilGenSelector ?? (SelectionController.DelegateCache.HumanOilGenSelector = new System.Func<Human, int>(SelectionController.DelegateCache.Instance.GetHumanOilGen)));
				if (fromHumans != 0) {
					total += fromHumans;
					DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, GameComponentBase.LookupText(StringTable.Lookup(-474417388)), new object[] {
						TextHelper.FormatPositiveSigned(fromHumans)
					});
				}
				return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474387321)) + StringTable.Lookup(-474387228) + TextHelper.FormatSignedOrEmpty(total), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417399)), DXVision.DXExtensions_Int.ToStringSigned(total), ZXLevelState.GetCurrent().Oil, ZXLevelState.GetCurrent().GetResourcesStorage()), lines.ToString().Trim(
					'\r',
					'\n'
				), null, null, Owner.HelpPlaceResources);
			}
		}
		/// <summary>
		/// Gold tooltip: lists collection surplus for types with a collection radius and
		/// flat-plus-per-colonist generation for producing types. It then nets out upkeep and adds
		/// optional market and cost sections to the ZXHelp.
		/// </summary>
		internal ZXHelp GoldHelp() {
			SelectionController.GoldGenContext context;
			int count;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			int total = 0;
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), SelectionController.DelegateCache.BuildingEnabledFilter5 ?? (SelectionController.DelegateCache.BuildingEnabledFilter5 = new System.Func<Building, bool>(SelectionController.DelegateCache.Instance.IsBuildingEnabled4))), SelectionController.DelegateCache.BuildingParamsSelector5 ?? (SelectionController.DelegateCache.BuildingParamsSelector5 = new System.Func<Building, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetBuildingParams3)))) {
				// A fresh context per group, because GoldSurplusOf reads Definition and must see
				// this group's definition when SumFast calls it.
				context = new SelectionController.GoldGenContext();
				context.Definition = group.Key;
				int generated;
				// For collector types, each building's surplus is its resource cost's Gold minus
				// the definition's GoldGen, summed over the group. Only a positive sum is shown.
				if (context.Definition.ResourceCollectionRadius > 0) {
					int surplus = DXVision.DXLinq.SumFast<Building>(group, context.GoldSurplusOf);
					if (surplus > 0) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417375), new object[] {
							context.Definition.Name,
							surplus
						});
					}
				}
				// A type counts as a producer when it has flat GoldGen above zero or any nonzero
				// per-colonist rate.
				if (context.Definition.GoldGen > 0 || context.Definition.GoldGenPerColonist != 0f) {
					count = System.Linq.Enumerable.Count<Building>(group);
					// Math.Round defaults to banker's rounding. With 2 buildings, GoldGen 3, 0.25
					// per colonist and 10 colonists, this gives 2 × (3 + 2.5) = 11. With 2 × (1 +
					// 0.25 × 1) = 2.5, it rounds to 2.
					generated = (int)System.Math.Round(count * (context.Definition.GoldGen + context.Definition.GoldGenPerColonist * ZXLevelState.GetCurrent().GetColonists()));
					if (count == 1) {
						if (context.Definition.GoldGenPerColonist > 0f) {
							// The per-colonist format gets name, rounded total, the flat part as
							// text (empty when GoldGen is 0), and the combined per-colonist rate.
							DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417967), new object[] {
								context.Definition.Name,
								generated,
								context.Definition.GoldGen != 0 ? (count * context.Definition.GoldGen).ToString() : string.Empty,
								count * context.Definition.GoldGenPerColonist
							});
						} else {
							// Without a per-colonist rate, a single building shows its summed
							// TotalGoldSupply rather than the computed generated value.
							DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417375), new object[] {
								context.Definition.Name,
								DXVision.DXLinq.SumFast<Building>(group, SelectionController.DelegateCache.BuildingGoldSupplySelector ?? (SelectionController.DelegateCache.BuildingGoldSupplySelector = new System.Func<Building, int>(SelectionController.DelegateCache.Instance.GetBuildingGoldSupply)))
							});
						}
					} else if (context.Definition.GoldGenPerColonist > 0f) {
						// The multi-building per-colonist line adds the count after the name; the
						// other arguments follow the single-building case.
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417927), new object[] {
							context.Definition.Name,
							count,
							generated,
							context.Definition.GoldGen != 0 ? (count * context.Definition.GoldGen).ToString() : string.Empty,
							count * context.Definition.GoldGenPerColonist
						});
					} else {
						// The multi-building flat line shows name, count and summed
						// TotalGoldSupply.
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474418037), new object[] {
							context.Definition.Name,
							count,
							DXVision.DXLinq.SumFast<Building>(group, (Building building) => {
								return building.TotalGoldSupply;
							})
						});
					}
					// Recomputes the same rounded expression as generated and adds it to the
					// total, so each group is rounded separately before summing.
					total += (int)System.Math.Round(count * (context.Definition.GoldGen + context.Definition.GoldGenPerColonist * ZXLevelState.GetCurrent().GetColonists()));
				}
			}
			// Subtracts ArmyGoldCost plus StructuresGoldCost minus ArmyFoodPenaltyCost. With costs
			// 5 and 7 and penalty 2, the total drops by 10.
			total -= ZXLevelState.GetCurrent().ArmyGoldCost + ZXLevelState.GetCurrent().StructuresGoldCost - ZXLevelState.GetCurrent().ArmyFoodPenaltyCost;
			// The header suffix uses GoldGeneratedByCommandCenter, not the computed total. The
			// market line appears only when NMarkets is nonzero. The cost section shows both costs
			// negated and appends the food-penalty part only when that penalty is positive.
			return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474387315)) + StringTable.Lookup(-474387228) + TextHelper.FormatSignedOrEmpty(ZXLevelState.GetCurrent().GoldGeneratedByCommandCenter), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417399)), DXVision.DXExtensions_Int.ToStringSigned(total), ZXLevelState.GetCurrent().Gold, ZXLevelState.GetCurrent().TotalGoldStorage), lines.ToString().Trim(
				'\r',
				'\n'
			), ZXLevelState.GetCurrent().NMarkets == 0 ? null : string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417987)), ZXLevelState.GetCurrent().MaxGoldByExportingExcedents), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474418082)), -ZXLevelState.GetCurrent().StructuresGoldCost, -ZXLevelState.GetCurrent().ArmyGoldCost) + (
				ZXLevelState.GetCurrent()
					.ArmyFoodPenaltyCost
				> 0 ? string.Format(
					StringTable.Lookup(-474387215) + GameComponentBase.LookupText(StringTable.Lookup(-474418054)),
					-ZXLevelState.GetCurrent().ArmyFoodPenaltyCost
				) : string.Empty
			), Owner.HelpPlaceResources);
		}
		/// <summary>
		/// Food tooltip: lists each building type with nonzero summed food supply, unsigned. The
		/// summary shows surplus, production and consumption from level state rather than a sum
		/// computed here.
		/// </summary>
		internal ZXHelp FoodHelp() {
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			ZXEntityDefaultParams definition;
			int count, supply;
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), SelectionController.DelegateCache.BuildingEnabledFilter6 ?? (SelectionController.DelegateCache.BuildingEnabledFilter6 = new System.Func<Building, bool>(SelectionController.DelegateCache.Instance.IsBuildingEnabled5))), SelectionController.DelegateCache.BuildingParamsSelector6 ?? (SelectionController.DelegateCache.BuildingParamsSelector6 = new System.Func<Building, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetBuildingParams4)))) {
				definition = group.Key;
				count = System.Linq.Enumerable.Count<Building>(group);
				supply = DXVision.DXLinq.SumFast<Building>(group, SelectionController.DelegateCache.BuildingFoodSupplySelector ?? (SelectionController.DelegateCache.BuildingFoodSupplySelector = new System.Func<Building, int>(SelectionController.DelegateCache.Instance.GetBuildingFoodSupply)));
				if (supply != 0) {
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							supply
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							supply
						});
					}
				}
			}
			// No header suffix is added; the totals come entirely from ZXLevelState.
			return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474418065)), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474418175)), ZXLevelState.GetCurrent().GetFoodSurplus(), ZXLevelState.GetCurrent().GetFoodProduction(), ZXLevelState.GetCurrent().GetFoodConsumption()), lines.ToString().Trim('\r', '\n'), null, null, Owner.HelpPlaceResources);
		}
		/// <summary>
		/// Energy tooltip: filters types by nonzero EnergySupply in the definition and then lists
		/// the summed per-building supply even if that sum is zero. The summary comes from the
		/// level state's energy surplus, production and consumption.
		/// </summary>
		internal ZXHelp EnergyHelp() {
			ZXEntityDefaultParams definition;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			int count;
			// This filter checks only building.Enabled, inline, instead of a cached delegate.
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), (Building building) => {
				return building.Enabled;
			}), SelectionController.DelegateCache.BuildingParamsSelector7 ?? (SelectionController.DelegateCache.BuildingParamsSelector7 = new System.Func<Building, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetBuildingParams5)))) {
				definition = group.Key;
				if (definition.EnergySupply != 0) {
					count = System.Linq.Enumerable.Count<Building>(group);
					int supply = DXVision.DXLinq.SumFast<Building>(group, SelectionController.DelegateCache.BuildingEnergySupplySelector2 ?? (SelectionController.DelegateCache.BuildingEnergySupplySelector2 = new System.Func<Building, int>(SelectionController.DelegateCache.Instance.GetBuildingEnergySupply)));
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							supply
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							supply
						});
					}
				}
			}
			return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474418141)), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474418175)), ZXLevelState.GetCurrent().GetEnergySurplus(), ZXLevelState.GetCurrent().GetEnergyProduction(), ZXLevelState.GetCurrent().GetEnergyConsumption()), lines.ToString().Trim(
				'\r',
				'\n'
			), null, null, Owner.HelpPlaceResources);
		}
		/// <summary>
		/// Workers tooltip: same pattern as EnergyHelp, keyed on definition WorkersSupply. The
		/// summary shows available, total and in-use workers from level state.
		/// </summary>
		internal ZXHelp WorkersHelp() {
			ZXEntityDefaultParams definition;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			int count;
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, Building> group in System.Linq.Enumerable.GroupBy<Building, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<Building>(DXVision.DXGame.Current.EntitiesOfType<Building>(), (Building building) => {
				return building.Enabled;
			}), SelectionController.DelegateCache.BuildingParamsSelector8 ?? (SelectionController.DelegateCache.BuildingParamsSelector8 = new System.Func<Building, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetBuildingParams6)))) {
				definition = group.Key;
				if (definition.WorkersSupply != 0) {
					count = System.Linq.Enumerable.Count<Building>(group);
					int supply = DXVision.DXLinq.SumFast<Building>(group, SelectionController.DelegateCache.BuildingWorkersSupplySelector ?? (SelectionController.DelegateCache.BuildingWorkersSupplySelector = new System.Func<Building, int>(SelectionController.DelegateCache.Instance.GetBuildingWorkersSupply)));
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							supply
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							supply
						});
					}
				}
			}
			return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474371749)), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417701)), ZXLevelState.GetCurrent().GetWorkersAvailable(), ZXLevelState.GetCurrent().GetWorkersTotal(), ZXLevelState.GetCurrent().GetWorkersInUse()), lines.ToString().Trim(
				'\r',
				'\n'
			), null, null, Owner.HelpPlaceResources);
		}
		/// <summary>
		/// Colonists tooltip: groups every enabled ZXEntity, not just buildings. Each type with a
		/// nonzero Colonists value contributes count × that value, e.g. 4 entities × 5 = 20.
		/// </summary>
		internal ZXHelp ColonistsHelp() {
			ZXEntityDefaultParams definition;
			int count;
			System.Text.StringBuilder lines = new System.Text.StringBuilder();
			foreach (System.Linq.IGrouping<ZXEntityDefaultParams, ZXEntity> group in System.Linq.Enumerable.GroupBy<ZXEntity, ZXEntityDefaultParams>(System.Linq.Enumerable.Where<ZXEntity>(DXVision.DXGame.Current.EntitiesOfType<ZXEntity>(), (ZXEntity entity) => {
				return entity.Enabled;
			}), SelectionController.DelegateCache.EntityParamsSelector ?? (SelectionController.DelegateCache.EntityParamsSelector = new System.Func<ZXEntity, ZXEntityDefaultParams>(SelectionController.DelegateCache.Instance.GetEntityParams)))) {
				definition = group.Key;
				if (definition.Colonists != 0) {
					count = System.Linq.Enumerable.Count<ZXEntity>(group);
					if (count == 1) {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417152), new object[] {
							definition.Name,
							count * definition.Colonists
						});
					} else {
						DXVision.DXExtensions_StringBuilder.AppendLineFormat(lines, StringTable.Lookup(-474417309), new object[] {
							definition.Name,
							count,
							count * definition.Colonists
						});
					}
				}
			}
			// The summary shows only the level state's colonist total, which may differ from the
			// listed lines since those use definition values.
			return new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474366448)), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417713)), ZXLevelState.GetCurrent().GetColonists()), lines.ToString().Trim('\r', '\n'), null, null, Owner.HelpPlaceResources);
		}
		/// <summary>
		/// Button callback that drops whatever command is awaiting a target on the owning
		/// controller.
		/// </summary>
		internal void OnCancelTargetingButtonPressed(DXButton button) {
			Owner.ClearPendingCommand();
		}
	}
	/// <summary>
	/// Backs one slot of the selected unit's order queue display. Slot 0 is the running command and
	/// slot i is queued order i − 1.
	/// </summary>
	private sealed class QueueSlotHandler {
		public int QueueIndex;
		public QueueSlotHandler() {
		}
		/// <summary>
		/// Only the first selected entity is examined. With 2 queued orders there are 3 occupied
		/// slots, so indices 0–2 are brightened and higher indices are left unchanged.
		/// </summary>
		internal void HighlightIfQueued(DXObject cell) {
			CCommandable commandable = CSelectable.GetFirstSelectedEntity()?.GetCommandable();
			if (commandable == null || commandable.OrdersQueued == null) {
				return;
			}
			int slots = commandable.OrdersQueued.Count + 1;
			if (QueueIndex < slots) {
				cell.Contrast = 1.5f;
			}
		}
		/// <summary>
		/// Locks the queued-order list so the count check and the cancel see the same contents.
		/// Index 0 cancels the running command; index 2 with 2 queued orders cancels queued order
		/// 1.
		/// </summary>
		internal void CancelOrder(DXObject cell) {
			CCommandable commandable = CSelectable.GetFirstSelectedEntity()?.GetCommandable();
			if (commandable?.OrdersQueued == null) {
				return;
			}
			lock (commandable.OrdersQueued) {
				int slots = commandable.OrdersQueued.Count + 1;
				if (QueueIndex < slots) {
					if (QueueIndex == 0) {
						commandable.CancelCurrentCommand();
						return;
					}
					commandable.CancelQueuedOrder(QueueIndex - 1);
				}
			}
		}
	}
	/// <summary>
	/// Carries the current group's definition so GoldSurplusOf can be passed to SumFast as a method
	/// delegate.
	/// </summary>
	private sealed class GoldGenContext {
		public ZXEntityDefaultParams Definition;
		public GoldGenContext() {
		}
		/// <summary>
		/// Surplus per building is its resource cost's Gold minus the definition's GoldGen; the
		/// result can be negative.
		/// </summary>
		internal int GoldSurplusOf(Building building) {
			return building.GetResourcesCost()
				.Gold - Definition.GoldGen;
		}
	}
	/// <summary>
	/// Wraps a Repair command so its CanExecute check can be used as a Structure predicate.
	/// </summary>
	private sealed class RepairFilter {
		public Repair Repair;
		public RepairFilter() {
		}
		internal bool CanRepairStructure(Structure structure) {
			return Repair.CanExecute(structure);
		}
	}
	/// <summary>
	/// Handles leaving the deployment phase of a campaign swarm mission through a confirmation
	/// dialog.
	/// </summary>
	private sealed class DeploymentExitHandler {
		public ZXButtonSteam SteamButton;
		public SelectionController Owner;
		public System.Action OnConfirm;
		public DeploymentExitHandler() {
		}
		internal void ShowConfirmDialog(DXButton button) {
			// The confirm action is created once and kept in OnConfirm, so repeated presses reuse
			// the same delegate.
			MessageBoxes.CreateChoiceWindow(GameComponentBase.LookupText(StringTable.Lookup(-474417687)), GameComponentBase.LookupText(StringTable.Lookup(-474417761)), OnConfirm ?? (OnConfirm = new System.Action(ExitDeploymentMode)), null);
		}
		/// <summary>
		/// Picks random music from a category-filtered list, hides the steam button, clears the
		/// deployment flag, unpauses the game and re-enables the owner's pause button.
		/// </summary>
		internal void ExitDeploymentMode() {
			SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Music, SoundManager.GetSoundFiles(ZXSoundCategory.Music, StringTable.Lookup(-474417743)));
			SteamButton.Visible = false;
			ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode = false;
			DXGame.Current.Paused = false;
			Owner.pauseButton.Enabled = true;
		}
	}
	private sealed class EntityFilter {
		public ZXEntity Target;
		public SelectionController Owner;
		public EntityFilter() {
		}
		/// <summary>
		/// Hit test for picking a hostile target. The entity must be a living Unit, hostile to
		/// Target and have a SceneObject; its pixel area, scaled by 2.4 and 2, must then contain
		/// the owner's last mouse point.
		/// </summary>
		internal bool IsHostileUnitUnderPointer(DXEntity entity) {
			if (entity is Unit && (entity as Unit).GetLife()
			                             .IsAlive && (entity as ZXEntity).IsHostileNature(Target) && entity.SceneObject != null) {
				return DXVision.DXExtensions_Rectangle.Scale(entity.SceneObject.PixelArea, 2.4f, 2f, true)
				               .Contains(Owner.lastMousePoint);
			}
			return false;
		}
	}
	/// <summary>
	/// Checks grid tiles against a body mask and records the first blocked tile it finds.
	/// </summary>
	private sealed class CellPickContext {
		public SelectionController Owner;
		public ZXBodyMask Mask;
		public Point? BlockedTile;
		public CellPickContext() {
		}
		/// <summary>
		/// A tile is free when its BodyMasks entry shares no bits with Mask. A blocked tile is
		/// stored as (x × 8 + 4, y × 8 + 4), so tile (3, 5) becomes (28, 44).
		/// </summary>
		internal bool IsTileFree(int x, int y) {
			try {
				if ((Owner.BodyMasks[x, y] & Mask) == 0) {
					return true;
				}
				BlockedTile = new Point((x * 8) + 4, (y * 8) + 4);
				return false;
			} catch when (!DXVision.DXGame.IsDebuggerAttached) {
				return true;
			}
		}
	}
	/// <summary>
	/// Predicate holder for excluding one specific level event by reference.
	/// </summary>
	private sealed class EventExcluder {
		public ZXLevelEvent Event;
		public EventExcluder() {
		}
		internal bool IsNotEvent(ZXLevelEvent levelEvent) {
			return levelEvent != Event;
		}
	}
	/// <summary>
	/// Runs a map render with the progress window hidden, then shows it again and closes it.
	/// </summary>
	private sealed class ScreenshotState {
		public ZXWindow Window;
		public SelectionController Owner;
		public string Key;
		public int Index;
		public System.Action OnClosed;
		public ScreenshotState() {
		}
		/// <summary>
		/// The window is hidden around RenderMapToImage and restored afterwards. Any exception is
		/// logged instead of thrown, so the window is always re-shown and the progress close is
		/// always scheduled.
		/// </summary>
		internal void ExecuteAndReopen() {
			Window.Visible = false;
			try {
				Owner.RenderMapToImage(Key, Index);
			} catch (System.Exception ex) {
				DXVision.DXLog.Write(StringTable.Lookup(-474417750), ex, StringTable.Lookup(-474417849), StringTable.Lookup(-474417822), 4013);
			}
			Window.Visible = true;
			MessageBoxes.CloseProgressWindow(Window, OnClosed ?? (OnClosed = new System.Action(CloseWindow)));
		}
		internal void CloseWindow() {
			Window.Close(null);
		}
	}
	/// <summary>
	/// Supplies a sort key measured from a fixed Origin.
	/// </summary>
	private sealed class OriginDistanceSorter {
		public PointF Origin;
		public OriginDistanceSorter() {
		}
		/// <summary>
		/// Uses Distance2To between the entity position and Origin as the key.
		/// </summary>
		internal float DistanceFromOrigin(ZXEntity entity) {
			return DXVision.DXExtensions_Point.Distance2To(entity.Position, Origin);
		}
	}
	/// <summary>
	/// State for one control-group button: its zero-based index, current members and owner.
	/// </summary>
	private sealed class GroupButtonHandler {
		public int GroupIndex;
		public System.Collections.Generic.List<ZXEntity> Members;
		public SelectionController Owner;
		public GroupButtonHandler() {
		}
		internal void SelectGroup(DXObject button) {
			Owner.SelectControlGroup(GroupIndex, false);
		}
		internal void AssignGroup(DXObject button) {
			Owner.AssignControlGroup(GroupIndex);
		}
		/// <summary>
		/// Titles show GroupIndex + 1. An empty group shows only the assign hint; otherwise a
		/// select text precedes the formatted assign hint.
		/// </summary>
		internal ZXHelp BuildGroupHelp() {
			string assignText = string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417859)), GroupIndex + 1);
			ZXHelp help = new ZXHelp(ZXAlignment.MiddleRight, string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474439956)), GroupIndex + 1), Members.Count == 0 ? assignText : GameComponentBase.LookupText(StringTable.Lookup(-474418470)) + string.Format(StringTable.Lookup(-474418439), assignText), null, null, null);
			// Indices 0 through 7 map to SelectionGroup1–8; any other index leaves KeyboardCommand
			// unset.
			if (GroupIndex == 0) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup1;
			}
			if (GroupIndex == 1) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup2;
			}
			if (GroupIndex == 2) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup3;
			}
			if (GroupIndex == 3) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup4;
			}
			if (GroupIndex == 4) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup5;
			}
			if (GroupIndex == 5) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup6;
			}
			if (GroupIndex == 6) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup7;
			}
			if (GroupIndex == 7) {
				help.KeyboardCommand = ZXKeyboardCommand.SelectionGroup8;
			}
			help.Place = Owner.HelpPlaceGroups;
			return help;
		}
	}
	/// <summary>
	/// Closes a modal clip and restores the pause state that was captured when it opened.
	/// </summary>
	private sealed class ModalCloser {
		public DXObject_ProjectClip Modal;
		public bool WasPaused;
		public ModalCloser() {
		}
		internal void CloseModal(DXButton button) {
			DXModalScreen.RemoveModal(Modal);
			DXGame.Current.Paused = WasPaused;
		}
	}
	/// <summary>
	/// Counts selectables whose entity has exactly the same runtime type as the given one;
	/// subclasses and base classes do not match.
	/// </summary>
	private sealed class SameTypeCounter {
		public System.Collections.Generic.List<CSelectable> Selectables;
		public SameTypeCounter() {
		}
		internal int CountSameType(CSelectable selectable) {
			CSelectable reference = selectable;
			return System.Linq.Enumerable.Count<CSelectable>(Selectables, (CSelectable other) => {
				return other.Entity.GetType() == reference.Entity.GetType();
			});
		}
	}
	/// <summary>
	/// Selection helpers comparing by exact runtime type against Entity or a given Type over
	/// Selectables.
	/// </summary>
	private sealed class SelectionState {
		public ZXEntity Entity;
		public System.Collections.Generic.List<CSelectable> Selectables;
		public System.Func<System.Type, int> CountByType;
		public SelectionState() {
		}
		internal bool IsSameEntityType(CSelectable selectable) {
			return selectable.Entity.GetType() == Entity.GetType();
		}
		/// <summary>
		/// Copies the parameter into a local so the lambda captures it, then counts exact-type
		/// matches.
		/// </summary>
		internal int CountOfType(System.Type entityType) {
			System.Type type = entityType;
			return System.Linq.Enumerable.Count<CSelectable>(Selectables, (CSelectable other) => {
				return other.Entity.GetType() == type;
			});
		}
	}
	/// <summary>
	/// Binds a command to the owner so its help can be produced on demand.
	/// </summary>
	private sealed class CommandBinding {
		public ZXCommand Command;
		public SelectionController Owner;
		public CommandBinding() {
		}
		/// <summary>
		/// Gets the command's help for the owner's CommandCenter and overrides its placement with
		/// the owner's category help place.
		/// </summary>
		internal ZXHelp GetCommandHelp() {
			ZXHelp help = Command.GetHelp(Owner.CommandCenter);
			help.Place = Owner.CategoryHelpPlace;
			return help;
		}
	}
	/// <summary>
	/// Holds an entity and owner reference; it declares no behaviour of its own.
	/// </summary>
	private sealed class CategoryState {
		public ZXEntity Entity;
		public SelectionController Owner;
		public CategoryState() {
		}
	}
}
