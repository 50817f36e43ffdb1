/*
 * Fills the campaign map's hero panel and opens the hero choice window. RefreshHeroPanel applies
 * the modifiers of every perk taken in the current campaign state to the default parameters, then
 * reads the hero's stats from them, rebuilds the row of stat tiles, and recolours each cell of
 * perkGrid by whether its perk is taken, takeable or locked. It can run repeatedly because it
 * clears the tiles it added before. ShowHeroSelection opens the choice window only while the hero
 * is at level 1 or lower and not yet chosen. The two FindMission overloads look up an entry of
 * missionList by mission object or by id.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using ZX;
using ZX.Entities;
using ZX.GUI;
using static DXVision.DXObject;
using System.Drawing;
using System.Runtime.CompilerServices;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
	private void RefreshHeroPanel()
	{
		// The level text comes straight from the campaign state, so it does not depend on the
		// parameter reset below.
		this.heroPanel.ChangeObjectText(StringTable.Lookup(-474415473), ZXCampaignState.CurrentCampaignState().HeroLevel.ToString());
		// Modifiers are applied after the reset, so every stat read later in this method (life,
		// armor, speeds, attack values) includes the taken perks.
		ZXDefaultParams.ResetAllParams();
		Hero hero = ZXCampaignState.CurrentCampaignState().GetHeroEntity();
		foreach (string item in ZXCampaignState.CurrentCampaignState().HeroPerksTaken)
		{
			ZXDefaultParams.ApplyModificators(ZXHeroPerk.perksById[item].Mods);
		}
		if (hero.Male)
		{
			ImageCatalog.ImageCatalogPartA.GetGalleryImage1028087224887906776().SetImageFor(this.screenClip[StringTable.Lookup(-474423085)]);
		}
		else
		{
			ImageCatalog.ImageCatalogPartA.GetGalleryImage3607471215210137865().SetImageFor(this.screenClip[StringTable.Lookup(-474423085)]);
		}
		DXObject featureTiles = this.heroPanel[StringTable.Lookup(-474415427)];
		// Clearing the previous tiles keeps repeated refreshes from stacking a second set of six
		// on top.
		featureTiles.RemoveAllChildren();
		featureTiles.Image = null;
		ZXCommandDefaultParams attackParams = hero.CurrentAttackCommand.GetDefaultParams();
		this.heroPanel.ChangeObjectText(StringTable.Lookup(-474415534), hero.GetDefaultParams().Life.ToString());
		List<ValueTuple<DXProjectImage, string, ZXHelp>> features = new List<ValueTuple<DXProjectImage, string, ZXHelp>>();
		ZXHelp armorHelp = ZXFeaturesManager.armorHelp;
		// armorHelp is a shared object, so its ExtraDescription is rewritten on each refresh. Fire
		// and venom show 1 minus the damage factor: a FireDamageFactor of 0.75 passes 0.25 to the
		// signed-percentage formatter.
		armorHelp.ExtraDescription = StringTable.Lookup(-474368846) + string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474368839)), new object[]
		{
			hero.GetDefaultParams().Armor.ToStringPercentaje()
		}) + StringTable.Lookup(-474368938) + GameComponentBase.LookupText(StringTable.Lookup(-474368957)) + StringTable.Lookup(-474414566) + (1f - hero.GetDefaultParams().FireDamageFactor).ToStringSignedPercentaje() + StringTable.Lookup(-474368898) + GameComponentBase.LookupText(StringTable.Lookup(-474368919)) + StringTable.Lookup(-474414566) + (1f - hero.GetDefaultParams().VenomDamageFactor).ToStringSignedPercentaje() + StringTable.Lookup(-474403713);
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage39(), hero.GetDefaultParams().Armor.ToStringPercentaje().ToString(), armorHelp));
		DXProjectImage runSpeedImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage5157200712504464537();
		float runSpeed = hero.GetDefaultParams().RunSpeed;
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(runSpeedImage, runSpeed.ToString(), ZXFeaturesManager.runSpeedHelp));
		DXProjectImage watchRangeImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage6849267914857442357();
		int watchRange = hero.GetDefaultParams().WatchRange;
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(watchRangeImage, watchRange.ToString(), ZXFeaturesManager.watchRangeHelp));
		DXProjectImage damageImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage4254218385957644806();
		int damage = attackParams.Damage;
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(damageImage, damage.ToString(), ZXFeaturesManager.damageHelp));
		DXProjectImage actionRangeImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage2687961852439135586();
		float actionRange = attackParams.ActionRange;
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(actionRangeImage, actionRange.ToString(), ZXFeaturesManager.actionRangeHelp));
		DXProjectImage attackSpeedImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage1503026911739874452();
		// Attacks per 1000 time units: pre-action 200 + action 300 + post-action 500 = 1000 gives
		// 1.0. A total of 0 gives positive infinity, because this is float division and does not
		// throw.
		float attackSpeed = 1000f / (attackParams.TimeAction + attackParams.TimePreAction + attackParams.TimePostAction);
		features.Add(new ValueTuple<DXProjectImage, string, ZXHelp>(attackSpeedImage, attackSpeed.ToString(StringTable.Lookup(-474366761)), ZXFeaturesManager.attackSpeedHelp));
		int tileIndex = 0;
		// The tiles follow the order in which the features were added: armor, run speed, watch
		// range, damage, action range, attack speed.
		foreach (ValueTuple<DXProjectImage, string, ZXHelp> current in features)
		{
			DXObject_ProjectClip tile = ClipCatalog.ClipGroup10.GetClip13().GetDXObject(DXScene.ScreenVirtualRatio, 0);
			featureTiles.AddObject(tile);
			// Six tiles per row. With six features all sit in row 0. Index 7 would give X =
			// Width*1 and Y = Height*1, and any index from 12 on still stays in row 1.
			tile.X = tile.Width * (tileIndex % 6);
			tile.Y = tile.Height * Math.Min(1, tileIndex / 6);
			tile.InheritImageAttributes = false;
			tile.ChangeObjectText(StringTable.Lookup(-474373475), current.Item2);
			// The help object is shared through Tag, so setting its alignment to Center changes it
			// for every user of that ZXHelp.
			tile.Tag = current.Item3;
			(tile.Tag as ZXHelp).Alignment = new ZXAlignment?(ZXAlignment.Center);
			tile.ChangeObjectImage(StringTable.Lookup(-474367312), current.Item1);
			tile.PixelVisibilityMode = TPixelVisibilityMode.Visibility;
			tileIndex++;
		}
		this.heroPanel.ChangeObjectText(StringTable.Lookup(-474415407), GameComponentBase.LookupText(StringTable.Lookup(-474415412)) + string.Format(StringTable.Lookup(-474415391), ZXCampaignState.CurrentCampaignState().HeroPerksAvailable));
		DXObject perkArea = this.heroPanel[StringTable.Lookup(-474422888)];
		perkArea.Image = null;
		// Walks the 8 by 4 grid of perk clips. Null cells are skipped, and cells with no perk
		// available for the current hero keep whatever look they already had.
		for (int i = 0; i < 8; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				DXObject_ProjectClip perkClip = this.perkGrid[i, j];
				if (perkClip != null)
				{
					// The perk is the one BuildHeroSection put in this cell: the grid is indexed by
					// column and row from 0, the perk's Col and Row count from 1.
					ZXHeroPerk heroPerk = Enumerable.FirstOrDefault<ZXHeroPerk>(ZXHeroPerk.perksById.Values, (ZXHeroPerk perk) => perk.Col == i + 1 && perk.Row == j + 1 && perk.IsAvailableForCurrentHero);
					if (heroPerk != null)
					{
						perkClip.InheritImageAttributes = false;
						perkArea.Contrast = 1f;
						perkArea.Brightness = 1f;
						perkArea.Saturation = 1f;
						perkArea.HueRotation = 0f;
						perkArea.ColorHue = Color.White;
						// Taken perks stay clickable with their marker shown and are brightened.
						// Perks that can be taken also get a -25 hue shift. Any other perk is
						// greyed out, made unclickable, and its marker is hidden.
						if (ZXCampaignState.CurrentCampaignState().HeroPerksTaken.Contains(heroPerk.ID))
						{
							perkClip.MouseClickInteractionEnabled = true;
							perkClip[StringTable.Lookup(-474415549)].Visible = true;
							perkClip.Contrast = 1.2f;
							perkClip.Saturation = 1.2f;
							perkClip.HueRotation = 0f;
						}
						else if (ZXCampaignState.CurrentCampaignState().CanTakePerk(heroPerk))
						{
							perkClip.Saturation = 1f;
							perkClip.Contrast = 1.2f;
							perkClip.HueRotation = -25f;
							perkClip.MouseClickInteractionEnabled = true;
							perkClip[StringTable.Lookup(-474415549)].Visible = true;
						}
						else
						{
							perkClip.Saturation = 0f;
							perkClip.Contrast = 0.25f;
							perkClip.HueRotation = 0f;
							perkClip.MouseClickInteractionEnabled = false;
							perkClip[StringTable.Lookup(-474415549)].Visible = false;
						}
					}
				}
			}
		}
	}

	private void ShowHeroSelection()
	{
		// The dialog is created before the checks, so an early return just leaves it unused.
		HeroChoiceDialog dialog = new HeroChoiceDialog();
		dialog.Owner = this;
		if (ZXCampaignState.CurrentCampaignState().HeroLevel > 1)
		{
			return;
		}
		if (ZXCampaignState.CurrentCampaignState().IsHeroChosen)
		{
			return;
		}
		// The flag is set before the window is shown, so any later call returns early even if
		// neither button has been clicked yet.
		ZXCampaignState.CurrentCampaignState().IsHeroChosen = true;
		dialog.Window = new ZXWindow(GameComponentBase.LookupText(StringTable.Lookup(-474415540)), ZXWindow.TWindowType.BigWindow);
		DXObject_ProjectClip content = ClipCatalog.ClipGroup10.GetClip05().GetDXObject(DXScene.ScreenVirtualRatio, 0);
		dialog.Window.AddContent(content, 0f);
		MaleHero maleHero = new MaleHero();
		FemaleHero femaleHero = new FemaleHero();
		// The hero instances are created only to supply their type's defaults (names) and their
		// biographies.
		ZXEntityDefaultParams maleDefaults = GameMain.GetInstance().GetEntityDefaultsByType(maleHero.GetType());
		ZXEntityDefaultParams femaleDefaults = GameMain.GetInstance().GetEntityDefaultsByType(femaleHero.GetType());
		content.ChangeObjectText(StringTable.Lookup(-474373475), GameComponentBase.LookupText(StringTable.Lookup(-474415519)));
		content.ChangeObjectText(StringTable.Lookup(-474415590), maleDefaults.Name);
		content.ChangeObjectText(StringTable.Lookup(-474415612), femaleDefaults.Name);
		content.ChangeObjectText(StringTable.Lookup(-474415562), maleHero.Biography);
		content.ChangeObjectText(StringTable.Lookup(-474415573), femaleHero.Biography);
		// Both buttons use the same label text. The left one calls OnFirstHeroClick and the right
		// one calls OnSecondHeroClick.
		dialog.Window.AddButton(ZXWindow.TButtonPosition.Left, GameComponentBase.LookupText(StringTable.Lookup(-474444528)), null, DXKeys.None, -30).Activated += new Action<DXButton>(dialog.OnFirstHeroClick);
		dialog.Window.AddButton(ZXWindow.TButtonPosition.Right, GameComponentBase.LookupText(StringTable.Lookup(-474444528)), null, DXKeys.None, -30).Activated += new Action<DXButton>(dialog.OnSecondHeroClick);
		dialog.Window.Show(null, ZXWindowAnimationType.Blend);
	}

	/// <summary>
	/// Matches with the == operator on ZXMission and returns null when no entry matches.
	/// </summary>
	private OMission FindMission(ZXMission mission)
	{
		return Enumerable.FirstOrDefault<OMission>(this.missionList, (OMission candidate) => candidate.Mission == mission);
	}

	private OMission FindMission(string missionId)
	{
		// Returns null when no id matches. Every entry's Mission must be non-null, or the
		// comparison throws.
		return Enumerable.FirstOrDefault<OMission>(this.missionList, (OMission candidate) => candidate.Mission.ID == missionId);
	}
}
