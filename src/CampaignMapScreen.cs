/*
 * Campaign map screen: OnLoad builds the screen from a catalog clip, fills its labels, help tips
 * and buttons, and routes button events to a ScreenHandlers object that points back here. The
 * three sections (missions, research, hero) are built as panels side by side on one wide content
 * strip inside a clipped viewport. SelectSection slides that strip so that one section shows.
 * OnUpdate clears the current mission and level state each frame and makes the screen clip the
 * scene root. The contentRoot, viewportArea and sections fields must be set before the section
 * builders run, so OnLoad's order matters.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX;
using ZX.Editor;
using ZX.Entities;
using ZX.GUI;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
    /// <summary>
    /// One bloom effect instance shared by every object styled through ApplyBloomStyle or
    /// ApplyDimmedStyle.
    /// </summary>
    private static DXShaderEffect_Bloom bloomEffect = new DXShaderEffect_Bloom();
    /// <summary>
    /// Marks are looked up once, when the type is first used, and reused afterwards.
    /// </summary>
    private static string DoneMark = StringTable.Lookup(-474421994);
    private static string BulletMark = StringTable.Lookup(-474422013);
    private static string FailedMark = StringTable.Lookup(-474421962);
    private static int? leaderboardRank = null;
    private DXObject_ProjectClip screenClip;
    private DXObject contentRoot;
    private DXObject sectionViewport;
    private RectangleF viewportArea;
    /// <summary>
    /// Strip X that makes the selected section's panel fill the viewport; set by SelectSection.
    /// </summary>
    private float stripTargetX;
    private ZXHelpPlace helpPlace;
    private bool isMissionSelectionEnabled;
    private List<DXObject> animatedChildren;
    private DXObject_ProjectClip heroPanel;
    private ZXHelpPlace perkHelpPlace;
    private DXObject_ProjectClip mapClip;
    private OTechTree techTree;
    private Dictionary<SectionType, CampaignSection> sections = new Dictionary<SectionType, CampaignSection>();
    /// <summary>
    /// Starts as None, so the first SelectSection call never takes the early return and plays no
    /// switch sound.
    /// </summary>
    private SectionType currentSection = SectionType.None;
    private int lastSectionIndex = -1;
    /// <summary>
    /// Indexed [column, row]; filled by BuildHeroSection with the clip of each placed perk.
    /// </summary>
    private DXObject_ProjectClip[,] perkGrid = new DXObject_ProjectClip[8, 4];
    private List<CampaignMapScreen.OMission> missionList = new List<CampaignMapScreen.OMission>();
    private List<DXObject> linkCurves = new List<DXObject>();
    public float DisplayScale = 1f;

    /// <summary>
    /// Yields null when the running game system is of any other type, because of the 'as' cast.
    /// </summary>
    public static CampaignMapScreen GetCurrent()
    {
        return GameMain.GetInstance().CurrentGameSystem as CampaignMapScreen;
    }

    public override void OnLoad()
    {
        // Button callbacks live on this handler object, and Owner lets them call back into this
        // screen.
        ScreenHandlers handlers = new ScreenHandlers();
        handlers.Owner = this;
        // Leaving a replay: the replay state is dropped whenever a campaign state exists.
        if (ZXCampaignState.CurrentCampaignState() != null)
        {
            ZXCampaignState.CurrentCampaignState().ReplayingMissionState = null;
        }
        // Text images get a long GPU lifetime while this screen is open; OnDispose puts the
        // default back to Short.
        DXTextObject.DefaultGPULife = DXImage.TGPULife.Long;
        // Font scaling runs at most once via ExecuteOnlyOnce, and its delegate is created lazily
        // and cached in CachedDelegates.
        DXHelper_Task.ExecuteOnlyOnce(CachedDelegates.ScaleFontsAction ?? (CachedDelegates.ScaleFontsAction = new Action(CachedDelegates.Shared.ScaleFontsForLanguage)));
        base.OnLoad();
        this.lastSectionIndex = -1;
        SoundManager.Instance.StopAllAudio(3000);
        // Z is set very high so the screen clip draws above other objects, and the area is then
        // fitted into the view area without changing its aspect ratio.
        this.screenClip = ClipCatalog.ClipGroup10.GetClip03().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        this.screenClip.Z = 400000000;
        this.screenClip.State.SetCurrentAreaForAnchorChilds();
        this.screenClip.Area = this.screenClip.Area.FitInsideWithoutDeformation(DXScreenParameters.Current.ViewArea);
        this.screenClip.ChangeObjectText(StringTable.Lookup(-474421981), ZXCampaignState.CurrentCampaignState().UserName);
        this.screenClip.ChangeObjectText(StringTable.Lookup(-474366588), ZXCampaign.GetCurrent().Name);
        // Exactly one of these two labels is visible: the campaign name when the language is not
        // 0, the other label when it is.
        this.screenClip[StringTable.Lookup(-474366588)].Visible = (GameMain.CurrentLanguage != 0);
        this.screenClip[StringTable.Lookup(-474445768)].Visible = !this.screenClip[StringTable.Lookup(-474366588)].Visible;
        // Children whose ID starts with the looked-up prefix are collected for the tilt animation
        // in SelectSection; children with a null ID are skipped.
        this.animatedChildren = (from a in this.screenClip.Children
            where a.ID != null && a.ID.StartsWith(StringTable.Lookup(-474388376))
            select a).ToList<DXObject>();
        // The meter style takes its height from the placeholder object, the meter takes its width
        // from it, and the meter then replaces that placeholder in the clip.
        UiResources.FramedYellowMeterStyle = new OMeter.Style((int) this.screenClip[StringTable.Lookup(-474422573)].Height, UiResources.BorderWidth(), UiResources.MarginSize(), Color.Black, Color.Yellow, Color.DarkOrange, null);
        OMeter oMeter = new OMeter((int) this.screenClip[StringTable.Lookup(-474422573)].Width, UiResources.FramedYellowMeterStyle);
        this.screenClip.ChangeObjectBy(StringTable.Lookup(-474422573), oMeter);
        // Same completion factor as the percentage text set below, so the bar and the number
        // agree.
        oMeter.FactorValue = ZXCampaignState.CurrentCampaignState().FactorProgressCompletion;
        oMeter.Tag = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474422578)), GameComponentBase.LookupText(StringTable.Lookup(-474422559)), null, null, null);
        this.screenClip[StringTable.Lookup(-474422628)].Tag = new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474422601)), GameComponentBase.LookupText(StringTable.Lookup(-474422612)), null, null, null);
        this.screenClip.MouseClickInteractionEnabled = true;
        this.screenClip.MouseLeftDown += delegate(DXObject clicked)
        {
        };
        this.screenClip[StringTable.Lookup(-474422711)].Tag = new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474443549)), GameComponentBase.LookupText(StringTable.Lookup(-474422659)), null, null, null);
        this.screenClip[StringTable.Lookup(-474422764)].Tag = new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474422774)), GameComponentBase.LookupText(StringTable.Lookup(-474422746)), null, null, null);
        this.screenClip[StringTable.Lookup(-474422764)].Tag = new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474422774)), GameComponentBase.LookupText(StringTable.Lookup(-474422746)), null, null, null);
        this.screenClip.ChangeObjectText(StringTable.Lookup(-474422330), TextHelper.FormatPercent(ZXCampaignState.CurrentCampaignState().FactorProgressCompletion));
        // The menu button also answers the Escape key.
        DXButton menuButton = ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474422301), DXKeys.Escape, new ZXHelp(ZXAlignment.BottomLeft, GameComponentBase.LookupText(StringTable.Lookup(-474439980)), GameComponentBase.LookupText(StringTable.Lookup(-474422292)), null, null, null));
        menuButton.Activated += new Action<DXButton>(handlers.OnMenuClick);
        // One help anchor, 20 units above the name label, shared by both the link button and the
        // difficulty button below.
        ZXHelpPlace place = new ZXHelpPlace(this.screenClip[StringTable.Lookup(-474421981)].TopCenter.Add(DXScene.Unit * 0f, -DXScene.Unit * 20f), ZXAlignment.TopCenter, DXScene.Unit * 200f);
        ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474422395), DXKeys.None, null).Activated += new Action<DXButton>(handlers.OnNewsClick);
        ZXButtonScreen statsLink = ZXButtonLink.CreateLink(this.screenClip, StringTable.Lookup(-474422342), GameComponentBase.LookupText(StringTable.Lookup(-474422364)), DXKeys.None, new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474422364)), GameComponentBase.LookupText(StringTable.Lookup(-474422435)), null, null, null, null));
        (statsLink.Tag as ZXHelp).Place = place;
        statsLink.Activated += new Action<DXButton>(handlers.OnStatsClick);
        // Tints the stats link to set it apart from the other buttons.
        statsLink.ColorHue = Color.YellowGreen;

        // Difficulty button, bound to the X key; the help tip is set on the clip object of the
        // same ID and shares the anchor above.
        handlers.DifficultyButton = ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474422411), DXKeys.X, null);
        handlers.DifficultyButton.Activated += new Action<DXButton>(handlers.OnDifficultyClick);
        this.screenClip[StringTable.Lookup(-474422411)].Tag = new ZXHelp(null, GameComponentBase.LookupText(StringTable.Lookup(-474422510)), null, null, null);
        (this.screenClip[StringTable.Lookup(-474422411)].Tag as ZXHelp).Place = place;
        // This label also opens the difficulty choice. A rectangle hit test makes its whole box
        // clickable, not just its visible pixels.
        this.screenClip[StringTable.Lookup(-474422628)].MouseClickInteractionEnabled = true;
        this.screenClip[StringTable.Lookup(-474422628)].PixelVisibilityMode = DXObject.TPixelVisibilityMode.Rectangle;
        this.screenClip[StringTable.Lookup(-474422628)].MouseLeftDown += new Action<DXObject>(handlers.ActivateDifficultyButton);
        // One CampaignSection per panel; each gets its button replaced in the clip and an open
        // handler.
        this.sections.Add(SectionType.Missions, new CampaignSection(SectionType.Missions));
        this.sections.Add(SectionType.Research, new CampaignSection(SectionType.Research));
        this.sections.Add(SectionType.Hero, new CampaignSection(SectionType.Hero));
        this.sections[SectionType.Missions].Button = ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474422515), DXKeys.None, null);
        this.sections[SectionType.Missions].Button.Activated += new Action<DXButton>(handlers.OpenMissionsSection);
        this.sections[SectionType.Research].Button = ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474422494), DXKeys.None, null);
        this.sections[SectionType.Research].Button.Activated += new Action<DXButton>(handlers.OpenResearchSection);
        this.sections[SectionType.Hero].Button = ZXButtonImage.ReplaceWithButton(this.screenClip, StringTable.Lookup(-474423085), DXKeys.None, null);
        this.sections[SectionType.Hero].Button.Activated += new Action<DXButton>(handlers.OpenHeroSection);
        // The viewport's inner area is the size of one section panel and the base for the strip's
        // size.
        this.sectionViewport = this.screenClip[StringTable.Lookup(-474423076)];
        this.viewportArea = this.sectionViewport.InnerArea;
        this.contentRoot = new DXObject(StringTable.Lookup(-474423092));
        this.contentRoot.Area = this.viewportArea;
        // The strip is one viewport wide per section, so three sections make it three viewport
        // widths.
        this.contentRoot.Width = this.sections.Count * this.contentRoot.Width;
        this.sectionViewport.AddObject(this.contentRoot);
        this.sectionViewport.ShaderEffect = DXShaderEffect_Border.NewFrame(Color.DarkOliveGreen, (int) DXScene.ScreenVirtualUnit);
        this.sectionViewport.Image = Color.Transparent;
        this.sectionViewport.DrawChildrenFirst = false;
        // Clipping on both the viewport and the strip keeps panels outside the current slot
        // hidden.
        this.sectionViewport.Clip = true;
        this.contentRoot.Clip = true;
        // The builders need contentRoot and viewportArea in place; SelectSection comes last so the
        // strip slides to the missions panel once all panels exist.
        this.BuildWorldMap();
        this.BuildResearchTree();
        this.BuildHeroSection();
        this.SelectSection(SectionType.Missions);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        DXTextObject.DefaultGPULife = DXImage.TGPULife.Short;
        // Text objects that already have an image are switched back to a short GPU lifetime,
        // matching the default reset above.
        foreach (DXObject current in from a in this.screenClip.ChildrenOrderedZAscending
                                     where a is DXTextObject && a.Image != null
                                     select a)
        {
            current.Image.GPULife = DXImage.TGPULife.Short;
        }
    }

    /// <summary>
    /// Opens a list of difficulties; onChanged is stored on the handler object and called through
    /// NotifyChanged.
    /// </summary>
    private void ShowDifficultyPicker(Action onChanged)
    {
        DifficultyHandlers handlers = new DifficultyHandlers();
        handlers.Changed = onChanged;
        // Difficulties are sorted by score and the labels are built from that same sorted list, so
        // list row i is difficulty i.
        handlers.Difficulties = Enumerable.ToList<ZXCampaignDifficulty>(Enumerable.OrderBy<ZXCampaignDifficulty, float>(ZXCampaignDifficulty.Difficulties.Values, CachedDelegates.DifficultyScoreSelector ?? (CachedDelegates.DifficultyScoreSelector = new Func<ZXCampaignDifficulty, float>(CachedDelegates.Shared.GetDifficultyScore))));
        List<string> labels = Enumerable.ToList<string>(Enumerable.Select<ZXCampaignDifficulty, string>(handlers.Difficulties, CachedDelegates.DifficultyLabelSelector ?? (CachedDelegates.DifficultyLabelSelector = new Func<ZXCampaignDifficulty, string>(CachedDelegates.Shared.GetDifficultyLabel))));
        (Enumerable.First<DXListView>(Enumerable.OfType<DXListView>(MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(GameComponentBase.LookupText(StringTable.Lookup(-474423070)), GameComponentBase.LookupText(StringTable.Lookup(-474423140)), ZXCustomEventSoundType.None, StringTable.Lookup(-474423111)), new Action<int>(handlers.SelectDifficulty), new Action(handlers.NotifyChanged), labels.ToArray()).OContent.Children))).SelectedIndex = handlers.Difficulties.IndexOf(ZXCampaignState.CurrentCampaignState().DefaultDifficulty);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // Each frame the current mission id and level state are cleared, so no mission stays
        // selected while the map is shown.
        if (ZXGameState.GetCurrent() != null)
        {
            ZXGameState.GetCurrent().CampaignState.IDCurrentMission = null;
            ZXGameState.GetCurrent().LevelState = null;
        }
        DXScene.Current.AddObject(this.screenClip, null);
        // The scene is cleared and then initialised with the screen clip as its root, so only this
        // screen's objects remain.
        base.Scene.Clear(false);
        base.Scene.Init(this.screenClip);
        base.Scene.BackgroundColor = Color.Black;
        this.screenClip.Clip = false;
        base.Scene.GlobalLightEnable = false;
        // Tree item visuals are refreshed every frame, not just on change.
        this.UpdateTreeItemVisuals();
    }

    /// <summary>
    /// Sets the shared effect's parameters as well as the target's. Every object using bloomEffect
    /// therefore shows whichever of the two styles was applied last.
    /// </summary>
    public static void ApplyBloomStyle(DXObject target)
    {
        target.ImageFilter = DXObject.TImageFilter.Linear;
        target.ShaderEffect = CampaignMapScreen.bloomEffect;
        target.Blur = 0f;
        target.ColorHue = Color.White;
        target.Saturation = 0.85f;
        target.Contrast = 0.7f;
        target.Brightness = 0.95f;
        CampaignMapScreen.bloomEffect.FactorSaturation = 1f;
        CampaignMapScreen.bloomEffect.BloomIntensity = 1.5f;
        CampaignMapScreen.bloomEffect.OriginalColorIntensity = 1.5f;
        CampaignMapScreen.bloomEffect.MinLuminance = 0f;
        CampaignMapScreen.bloomEffect.Width = 0.04f;
        DXScene.ShaderQuality = DXGame.Current.Configuration.ShaderQuality;
    }

    /// <summary>
    /// Same as ApplyBloomStyle with lower saturation, contrast and brightness and a 0.1 minimum
    /// luminance; it changes the same shared effect.
    /// </summary>
    public static void ApplyDimmedStyle(DXObject target)
    {
        target.ImageFilter = DXObject.TImageFilter.Linear;
        target.ShaderEffect = CampaignMapScreen.bloomEffect;
        target.Blur = 0f;
        target.ColorHue = Color.White;
        target.Saturation = 0.75f;
        target.Contrast = 0.6f;
        target.Brightness = 0.8f;
        CampaignMapScreen.bloomEffect.FactorSaturation = 0.8f;
        CampaignMapScreen.bloomEffect.BloomIntensity = 1.5f;
        CampaignMapScreen.bloomEffect.OriginalColorIntensity = 1.5f;
        CampaignMapScreen.bloomEffect.MinLuminance = 0.1f;
        CampaignMapScreen.bloomEffect.Width = 0.04f;
        DXScene.ShaderQuality = DXGame.Current.Configuration.ShaderQuality;
    }

    public override bool OnKeyUp(DXKeys key)
    {
        return base.OnKeyUp(key);
    }

    /// <summary>
    /// Selecting the section already shown does nothing; otherwise a switch sound plays (not on the
    /// first selection), buttons are recoloured, and the strip slides.
    /// </summary>
    private void SelectSection(SectionType section)
    {
        if (this.currentSection == section)
        {
            return;
        }
        if (this.currentSection != SectionType.None)
        {
            SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZXSoundCategory.Interface, StringTable.Lookup(-474422811)));
        }
        this.currentSection = section;
        // Every button gets full brightness; only the active one keeps full saturation, while the
        // others are shown in grey at saturation 0.
        using (Dictionary<SectionType, CampaignSection>.ValueCollection.Enumerator enumerator = this.sections.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                CampaignSection current = enumerator.Current;
                current.Button.Brightness = 1f;
                if (current.Section == this.currentSection)
                {
                    current.Button.Saturation = 1f;
                }
                else
                {
                    current.Button.Saturation = 0f;
                }
            }
        }
        // A section with value n is shown by shifting the strip n viewport widths left. For
        // example, n = 2 with width 800 gives -1600, which brings the panel at X = 1600 into view.
        this.stripTargetX = -(int) this.currentSection * this.sectionViewport.Width;
        // A fresh animation replaces the old one, so completion handlers added by earlier calls
        // are dropped.
        this.contentRoot.Animation = new DXAnimation();
        // The strip and the tilted children all use this time and speed so they move together.
        int time = 500;
        float speed = -2f;
        this.contentRoot.Animation.NewClip(false, false).NewTransition(time, speed, false).RangeLocation = new DXRange<PointF?>(new PointF(this.stripTargetX, this.contentRoot.Y));
        IEnumerator<DXObject> childEnumerator = this.animatedChildren.GetEnumerator();
        {
            while (childEnumerator.MoveNext())
            {
                DXObject child = childEnumerator.Current;
                // Clearing old clips first makes the new tilt replace any that is still running.
                child.Animation.Clips.Clear();
                // The tilt grows with the distance still to travel. Moving from X 0 to -1600 with
                // Unit 10 gives 0.05 × -1600 / 10 = -8.
                child.Animation.NewClip(false, false).NewTransition(time, speed, false).DeltaAngle = new float?(0.05f * (this.stripTargetX - this.contentRoot.X) / DXScene.Unit);
            }
        }
        // The research tutorial is shown only while its flag is unset, and only after the slide
        // has finished.
        if (this.currentSection == SectionType.Research && !ZXGameAccount.GetCurrent().TutorialCampaignPanelResearchShowed)
        {
            this.contentRoot.Animation.OnFinished += new DXAnimation.Delegate_OnAnimationFinished(this.OnAnimationCompleted);
        }
        // Same pattern for the hero panel. Its tutorial waits until the slide has finished.
        if (this.currentSection == SectionType.Hero && !ZXGameAccount.GetCurrent().TutorialCampaignPanelHeroShowed)
        {
            this.contentRoot.Animation.OnFinished += new DXAnimation.Delegate_OnAnimationFinished(delegate (DXAnimation finished)
            {
                this.ShowHeroTutorialNextFrame();
            });
        }
    }

    /// <summary>
    /// The game is paused while the menu is open, and the previous pause state is kept on the
    /// handler object.
    /// </summary>
    private void ShowSystemMenu()
    {
        SaveDialogHandlers handlers = new SaveDialogHandlers();
        handlers.WasPaused = DXGame.Current.Paused;
        DXGame.Current.Paused = true;
        handlers.Clip = ClipCatalog.ClipGroup10.GetClip33().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        handlers.Clip.State.SetCurrentAreaForAnchorChilds();
        handlers.Clip.Area = DXScreenParameters.Current.ViewArea;
        handlers.Clip.State.AreaStyle = DXObjectState.TAreaStyle.Stretch;
        // A mostly opaque dark red-black backdrop (alpha 220) over the screen.
        handlers.Clip[StringTable.Lookup(-474366570)].Image = DXImage.FromColor(Color.FromArgb(220, 8, 0, 0));
        DXObject placeholder = handlers.Clip[StringTable.Lookup(-474422903)];
        // The placeholder is replaced by a vertical flow layout of the same width and location, so
        // the buttons stack where the placeholder was.
        DXGridLayout layout = DXGridLayout.NewVerticalFlowLayout(placeholder.Width, 0, false);
        handlers.Clip.ChangeObjectBy(StringTable.Lookup(-474422903), layout);
        layout.Location = placeholder.Location;
        layout.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 10f);
        layout.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20f;
        ZXButtonLink resumeButton = new ZXButtonLink(GameComponentBase.LookupText(StringTable.Lookup(-474422851)), new DXKeys[]
        {
            DXKeys.Escape
        });
        layout.AddRow(new DXObject[]
        {
            resumeButton
        });
        resumeButton.Activated += new Action<DXButton>(handlers.CloseDialog);
        // Empty rows act as spacers between groups of buttons.
        layout.AddRow(new DXObject[0]);
        ZXButtonLink optionsButton = new ZXButtonLink(GameComponentBase.LookupText(StringTable.Lookup(-474446317)), new DXKeys[]
        {
            DXKeys.O
        });
        layout.AddRow(new DXObject[]
        {
            optionsButton
        });
        optionsButton.Activated += CachedDelegates.OptionsButtonHandler ?? (CachedDelegates.OptionsButtonHandler = new Action<DXButton>(CachedDelegates.Shared.ShowOptionsMenu));
        ZXButtonLink helpButton = new ZXButtonLink(GameComponentBase.LookupText(StringTable.Lookup(-474382686)), new DXKeys[]
        {
            DXKeys.H
        });
        layout.AddRow(new DXObject[]
        {
            helpButton
        });
        helpButton.Activated += CachedDelegates.HelpButtonHandler ?? (CachedDelegates.HelpButtonHandler = new Action<DXButton>(CachedDelegates.Shared.ShowHelpWindow));
        layout.AddRow(new DXObject[0]);
        ZXButtonLink saveAsButton = new ZXButtonLink(GameComponentBase.LookupText(StringTable.Lookup(-474422956)), new DXKeys[0]);
        layout.AddRow(new DXObject[]
        {
            saveAsButton
        });
        // Save-as swaps in the new name, a file-safe id and the user name, saves, then restores
        // all three. The session keeps its own identity while a copy is written under the new
        // name.
        handlers.Saved = delegate (string newName)
        {
            string name = ZXGameState.GetCurrent().Name;
            string id = ZXCampaignState.CurrentCampaignState().ID;
            ZXGameState.GetCurrent().Name = newName;
            ZXCampaignState.CurrentCampaignState().ID = ZXCampaignState.ToSafeFileName(newName);
            ZXCampaignState.CurrentCampaignState().UserName = newName;
            GameMain.GetInstance().SaveGame(ZXGameState.GetCurrent().Name, null, false, false);
            ZXGameState.GetCurrent().Name = name;
            ZXCampaignState.CurrentCampaignState().UserName = name;
            ZXCampaignState.CurrentCampaignState().ID = id;
        };
        saveAsButton.Activated += new Action<DXButton>(handlers.ShowNameInput);
        ZXButtonLink saveAndQuitButton = new ZXButtonLink(GameComponentBase.LookupText(StringTable.Lookup(-474422971)), new DXKeys[0]);
        layout.AddRow(new DXObject[]
        {
            saveAndQuitButton
        });
        saveAndQuitButton.Activated += CachedDelegates.SaveAndQuitButtonHandler ?? (CachedDelegates.SaveAndQuitButtonHandler = new Action<DXButton>(CachedDelegates.Shared.SaveAndReturnToMainMenu));
        // Shown as a modal over the map.
        DXModalScreen.AddModal(handlers.Clip, null);
    }

    /// <summary>
    /// Rebuilds mission links before refreshing tree visuals.
    /// </summary>
    private void RefreshScreen()
    {
        this.RebuildMissionLinks();
        this.UpdateTreeItemVisuals();
    }

    /// <summary>
    /// Can be called again: any previous hero panel is removed first so panels don't stack on the
    /// strip.
    /// </summary>
    private void BuildHeroSection()
    {
        Hero heroCurrent = ZXCampaignState.CurrentCampaignState().GetHeroEntity();
        if (this.heroPanel != null)
        {
            this.heroPanel.RemoveFromScene();
        }
        // The panel is sized to one viewport slot.
        this.heroPanel = ClipCatalog.ClipGroup10.GetClip15().GetDXObject(new SizeF?(this.viewportArea.Size), 0);
        this.heroPanel.Area = this.viewportArea;
        this.heroPanel.ID = StringTable.Lookup(-474422919);
        this.sections[SectionType.Hero].OContent = this.heroPanel;
        this.heroPanel.X = 0f;
        // The final X puts the panel in the third slot of the strip, two viewport widths from the
        // left.
        this.heroPanel.X = 2f * this.viewportArea.Width;
        this.contentRoot.AddObject(this.heroPanel);
        this.heroPanel.ChangeObjectText(StringTable.Lookup(-474422940), GameComponentBase.LookupText(StringTable.Lookup(-474423014)));
        this.heroPanel.ChangeObjectText(StringTable.Lookup(-474423034), GameComponentBase.LookupText(StringTable.Lookup(-474422988)));
        this.heroPanel.ChangeObjectText(StringTable.Lookup(-474423008), GameComponentBase.LookupText(StringTable.Lookup(-474409710)));
        this.heroPanel.ChangeObjectText(StringTable.Lookup(-474444385), GameComponentBase.LookupText(StringTable.Lookup(-474444403)));
        // Name and biography replace the clip's text only when non-blank; otherwise the clip's own
        // text stays.
        if (!string.IsNullOrWhiteSpace(ZXCampaignState.CurrentCampaignState().GetHeroEntity().GetDefaultParams().Name))
        {
            this.heroPanel.ChangeObjectText(StringTable.Lookup(-474444347), ZXCampaignState.CurrentCampaignState().GetHeroEntity().GetDefaultParams().Name);
        }
        if (!string.IsNullOrWhiteSpace(ZXCampaignState.CurrentCampaignState().GetHeroEntity().Biography))
        {
            this.heroPanel.ChangeObjectText(StringTable.Lookup(-474366543), ZXCampaignState.CurrentCampaignState().GetHeroEntity().Biography);
        }
        // The number of available perks is appended to the localized label through a format
        // string.
        this.heroPanel.ChangeObjectText(StringTable.Lookup(-474415407), GameComponentBase.LookupText(StringTable.Lookup(-474415412)) + string.Format(StringTable.Lookup(-474415391), ZXCampaignState.CurrentCampaignState().HeroPerksAvailable));
        // The hero's gender decides which of the two portrait objects is hidden.
        if (heroCurrent.Male)
        {
            this.heroPanel[StringTable.Lookup(-474415379)].Visible = false;
        }
        else
        {
            this.heroPanel[StringTable.Lookup(-474415460)].Visible = false;
        }
        DXObject perkArea = this.heroPanel[StringTable.Lookup(-474422888)];
        perkArea.Image = null;
        // The perk help anchor is the perk area's inner bottom centre converted into root
        // coordinates, so tips appear below the grid.
        this.perkHelpPlace = new ZXHelpPlace(DXScene.Current.RootObject.ObjectPointToObjectPoint(perkArea, perkArea.InnerBottomCenter), ZXAlignment.TopCenter, DXScene.Unit * 250f);
        PerkColumnContext column = new PerkColumnContext();
        column.Screen = this;
        column.Column = 0;
        // Walks an 8 × 8 set of positions. The column context and row matcher are objects, so each
        // cell's handlers see that cell's column and row.
        while (column.Column < 8)
        {
            PerkRowMatcher row = new PerkRowMatcher();
            row.ColumnContext = column;
            row.Row = 0;
            while (row.Row < 8)
            {
                PerkCellState cell = new PerkCellState();
                cell.Matcher = row;
                // The first perk in the dictionary's value order that the matcher accepts for this
                // position, or null; positions without a perk get no clip.
                cell.Perk = Enumerable.FirstOrDefault<ZXHeroPerk>(ZXHeroPerk.perksById.Values, new Func<ZXHeroPerk, bool>(cell.Matcher.MatchesPerk));
                if (cell.Perk != null)
                {
                    cell.Clip = ClipCatalog.ClipGroup10.GetClip14().GetDXObject(DXScene.ScreenVirtualRatio, 0);
                    perkArea.AddObject(cell.Clip);
                    cell.Clip.ChangeObjectText(StringTable.Lookup(-474444398), TextHelper.ToRoman(cell.Perk.Level));
                    // Cells are laid out by clip size: with 64 × 64 clips, column 2, row 1 lands
                    // at (128, 64).
                    cell.Clip.X = cell.Clip.Width * cell.Matcher.ColumnContext.Column;
                    cell.Clip.Y = cell.Clip.Height * cell.Matcher.Row;
                    cell.Clip.InheritImageAttributes = false;
                    cell.Clip.Tag = cell.Perk.Help;
                    cell.Clip.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Rectangle;
                    this.perkGrid[cell.Matcher.ColumnContext.Column, cell.Matcher.Row] = cell.Clip;
                    (cell.Clip.Tag as ZXHelp).Place = this.perkHelpPlace;
                    // The icon comes from the perk's first parameter modifier; with none, the clip
                    // keeps its default icon.
                    ZXParameterModificator firstModifier = CollectionHelper.FirstOfType<ZXParameterModificator>(cell.Perk.Mods);
                    if (firstModifier != null)
                    {
                        firstModifier.ProjectImage.SetImageFor(cell.Clip[StringTable.Lookup(-474367312)]);
                    }
                    // Hover and click handlers are bound to this cell's state object, which holds
                    // its perk and clip.
                    cell.Clip.MouseEnter += new Action<DXObject>(cell.OnHoverEnter);
                    cell.Clip.MouseLeave += new Action<DXObject>(cell.OnHoverLeave);
                    cell.Clip.MouseLeftDown += new Action<DXObject>(cell.OnClick);
                }
                row.Row++;
            }
            column.Column++;
        }
        // Perk states are refreshed only after the whole grid exists.
        this.RefreshHeroPanel();
    }
}
