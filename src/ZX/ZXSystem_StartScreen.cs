/*
 * Builds the title screen and runs the main-menu actions that start, continue or set up games.
 * OnLoad turns the StartScreen clip into a scene object, swaps its menu placeholder for a vertical
 * grid layout and fills that layout with buttons. ShowScene then puts that object into the scene
 * with bloom post-processing, so OnLoad must run first. Button handlers open windows for credits,
 * scores, version changes, the save list and survival setup. Survival setup edits the
 * configuration's LastRandomLevelParams in place and starts a ZXSystem_GameLevel from it. The Test
 * methods each load ZXSystem_GameLevel on a fixed level; several are reached through the
 * development test button.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ZX.GameSystems;
using System.Reflection;
using ZX.GUI;
using ZX.Systems;
using ZX.GameSystems.Commands;
using System.IO;
using DXVision.Physics;

namespace ZX
{
    /// <summary>
    /// Game system shown at startup. Current casts the active system with "as", so it returns null
    /// whenever another system type is running.
    /// </summary>
    internal class ZXSystem_StartScreen : ZXSystem
    {
        // Static
        public static ZXSystem_StartScreen Current { get { return (ZXGame.Current.CurrentGameSystem as ZXSystem_StartScreen); } }

        // Visual Stuff
        DXObject_ProjectClip          _OStartScreen;

        DXGridLayout _OMainGameMenu;

        private const string DefaultSurvivalGameName = "Survival";

        DXGridLayout CreateMenuGridLayout()
        {
            // These are static defaults, so they apply to every control built after this call,
            // including the ZXButtonLink rows that OnLoad adds next.
            DXGUIObject.DefaultTextRenderer_Plain = TextTemplates.Interface.NormalBig;
            DXGridLayout.DefaultBorder = null;
            DXGridLayout.DefaultBackgroundImage = null;
            DXButton.DefaultBackgroundImage = DXImage.FromColor(Color.FromArgb(128, 0, 0, 0));
            DXButton.DefaultBorder = null;
            DXTextButton.DefaultTextRenderer = TextTemplates.Interface.Title;

            // The placeholder is read only for its width and location; the returned grid takes its
            // place later through ChangeObjectBy.
            var oMenu = _OStartScreen["@MainMenuArea"];
            var glMenu = DXGridLayout.NewVerticalFlowLayout(oMenu.Width, 0, false);
            // The grid keeps the placeholder's ID, so ChangeObjectBy and later lookups by
            // "@MainMenuArea" find the replacement.
            glMenu.ID = "@MainMenuArea";
            glMenu.Location = oMenu.Location;
            // Horizontal spacing is 5 * 2 = 10 virtual units and vertical spacing is also 10, with
            // 20-unit rows, so each menu row plus its gap takes 30 units.
            glMenu.DefaultCellSpacing = new SizeF(5 * 2 * DXScene.ScreenVirtualUnit, 10 * DXScene.ScreenVirtualUnit);
            glMenu.DefaultRowHeight = 20 * DXScene.ScreenVirtualUnit;

            // Recomputes the layout once before the grid is returned, while it is still empty.
            glMenu.Update();

            return glMenu;
        }

        /// <summary>
        /// The order of steps matters here. The clip object is created and fitted first, then the
        /// view-changes button is placed on it. The menu grid is built from the clip's placeholder
        /// and then swapped in, and only after that are the rows added.
        /// </summary>
        public override void OnLoad()
        {
            DXLog.Write("ZXSystem_StartScreen - Load");
            // The base system's own loading runs before any start-screen objects are created.
            base.OnLoad();

            // Every visual object here comes from this clip, scaled by the screen's virtual ratio.
            var cltMainMenu = Clips.Interface.StartScreen;

            // Create START SCREEN
            _OStartScreen = cltMainMenu.GetDXObject(DXScene.ScreenVirtualRatio);
            // A very large Z puts the start screen above anything else drawn at lower Z.
            _OStartScreen.Z = 400000000;
            // This is called while the clip still has its unscaled area, before the next line
            // resizes it.
            _OStartScreen.State.SetCurrentAreaForAnchorChilds();
            // Resizes the clip to fit inside the view area without changing its aspect ratio.
            _OStartScreen.Area = DXHelper_Rectangle.FitInsideWithoutDeformation(_OStartScreen.Area, DXScreenParameters.Current.ViewArea);
            // Sets lifetimes for the images in the "Backgrounds" category: GPU copies until the
            // game ends, bitmaps until they are no longer used.
            DXProject.Current.CategoryFromName("Backgrounds").SetImagesLife(DXImage.TGPULife.UntilGameEnds, DXImage.TBitmapLife.UntilNotUsed);

            // Set special texts
            _OStartScreen.ChangeObjectText("@Version", "Beta Preview - V." + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + (Environment.Is64BitProcess ? " (64 bits)" : " (32bits)") );

            // The background and sky children are optional in the clip. These checks let a clip
            // without them load, and each one found starts its script 0 with different arguments.
            if (_OStartScreen.ObjectByID("@Background") != null)
                (_OStartScreen["@Background"] as DXObject_ProjectClip).StartScript(0, false, 1f);

            if (_OStartScreen.ObjectByID("@Sky") != null)
                (_OStartScreen["@Sky"] as DXObject_ProjectClip).StartScript(0, true, 0.2f);

            // The buttons should be created with a special content for a vertical menu.
            // Define start menu
            ZXButtonLink.PutButtonOnClip(_OStartScreen, "@ViewChanges", "查看改动项").Activated += BViewChanges_Activated;
            // Must run after PutButtonOnClip, because it looks up "@ViewChanges" on the clip and
            // sets its pulse animation from the configuration.
            UpdateButtonViewChanges();

            // The grid is built from the placeholder's geometry and then replaces it, so the rows
            // below go into the object that is actually displayed.
            _OMainGameMenu = CreateMenuGridLayout();
            _OStartScreen.ChangeObjectBy("@MainMenuArea", _OMainGameMenu);

            #region [.Create Start Menu.]

            // The campaign button only appears in development builds. Its handler also refuses
            // unless the build is a private beta.
            if (ZXGame.IsDevelopmentVersion)
            {
                var oBCampaign          = new ZXButtonLink("新战役");
                _OMainGameMenu.AddRow(oBCampaign);
                oBCampaign.Activated    += BCampaign_Activated;
            }

            var oBSurvival          = new ZXButtonLink("新生存游戏");
            _OMainGameMenu.AddRow(oBSurvival);
            oBSurvival.Activated    += bNewSurvivalGame_Activated;
                       
            // Continue is bound to the C key. It is enabled only when at least one save game
            // exists, and bContinue_Activated relies on that.
            var oBContinue      = new ZXButtonLink("继续", DXKeys.C);
            _OMainGameMenu.AddRow(oBContinue);
            oBContinue.Activated += bContinue_Activated;
            oBContinue.Enabled  = ZXGame.Current.GetSaveGameInfos().Count > 0;

            // Development-only button that changes to the development scene and runs a test level
            // chosen when it is clicked.
            if (ZXGame.IsDevelopmentVersion)
            {
                var bt      = new ZXButtonLink("测试");
                _OMainGameMenu.AddRow(bt);
                bt.Activated += (s)=>
                    {
                        // The default is TestTrailerColony. Number keys held at the moment of the
                        // click override it, and later checks win: holding 1 and 3 gives
                        // TestMassiveZombies. Key 5 picks the same method as the default.
                        var action = new Action(TestTrailerColony);

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D1))
                            action = TestCommandCenter;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D2))
                            action = Test_Trees;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D3))
                            action = TestMassiveZombies;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D4))
                            action = TestClosedLevel;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D5))
                            action = TestTrailerColony;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D6))
                            action = TestEmpty256;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D7))
                            action = TestMapStyle_TM;

                        if (DXInputState.Current.IsKeyPressed(DXKeys.D8))
                            action = TestPainter256;

                        // Change scene to development
                        ZXGame.Current.ChangeScene( ZXGame.TScene.GameDevelopment, action, () =>
                        {
                            // After the scene change, the system now current shows its scene.
                            ZXGame.Current.CurrentGameSystem.ShowScene();
                        }, null );
                    };
            }

            // Separator
            _OMainGameMenu.AddRow();

            // The manual load button and its separator only exist in private beta builds, so the
            // rows below move up by two in other builds.
            if (ZXGame.IsBetaPrivateVersion)
            {
                var bLoad   = new ZXButtonLink("载入游戏", DXKeys.L);
                _OMainGameMenu.AddRow(bLoad);
                bLoad.Activated += bLoadGame_Activated;

                // Separator
                _OMainGameMenu.AddRow();
            }

            // Scores is enabled only when at least one finished survival game is recorded, so
            // BScores_Activated never runs on an empty list from this button.
            var oBScores = new ZXButtonLink("得分", default(DXKeys));
            _OMainGameMenu.AddRow(oBScores);
            oBScores.Activated += BScores_Activated;
            oBScores.Enabled = ZXGameAccount.Current.SurvivalGamesFinished.Count > 0;

            // 
            var oBOptions       = new ZXButtonLink("选项", DXKeys.O);
            _OMainGameMenu.AddRow(oBOptions);
            oBOptions.Activated += bOptions_Activated;

            // 
            var oBHelp          = new ZXButtonLink("游侠网汉化", DXKeys.H);
            _OMainGameMenu.AddRow(oBHelp);
            oBHelp.Activated    += BHelp_Activated;

            // Credits
            var oBCredits       = new ZXButtonLink("Credits", default(DXKeys));
            _OMainGameMenu.AddRow(oBCredits);
            oBCredits.Activated += BCredits_Activated;

            // 
            var oBExit          = new ZXButtonLink("退出到桌面", DXKeys.ESCAPE);
            _OMainGameMenu.AddRow(oBExit);
            oBExit.Activated    += bExitToDesktop_Activated;
            
            #endregion
            
        }

        /// <summary>
        /// Shows credits in two form layouts side by side, filled from the "Credits" string table
        /// in alternating rows.
        /// </summary>
        private void BCredits_Activated(DXButton obj)
        {
            var oWindow     = new ZXWindow("Game Credits", ZXWindow.TWindowType.BigWindow);
            oWindow.SetDefaultButtonClose();
            oWindow.Show(null, ZXWindowAnimationType.Blend);

            // Left
            var oLayoutL    = DXGridLayout.NewFormLayout( oWindow.OContent.Width / 2f, 0, true);
            oWindow.OContent.AddObject(oLayoutL);
            oLayoutL.X                  = DXScene.Unit*40;
            oLayoutL.DefaultRowHeight   = DXScene.Unit*20;
            oLayoutL.Border             = null;
            oLayoutL.GridMargin         = new RectangleF(0, 120, 30, 0).Scale(DXScene.Unit);
            oLayoutL.DefaultCellSpacing = new SizeF(15 * DXScene.ScreenVirtualUnit, 15 * DXScene.ScreenVirtualUnit);
            oLayoutL.HeightAutoSize     = DXGridLayout.TSize.Total;
            
            // Right
            var oLayoutR    = DXGridLayout.NewFormLayout(oWindow.OContent.Width / 2f, 0, true);
            oWindow.OContent.AddObject(oLayoutR);
            // The right column copies the left column's row height, margin and spacing so both
            // columns line up row for row.
            oLayoutR.DefaultRowHeight   = oLayoutL.DefaultRowHeight;
            oLayoutR.Border             = null;
            oLayoutR.GridMargin         = oLayoutL.GridMargin;
            oLayoutR.DefaultCellSpacing = oLayoutL.DefaultCellSpacing;
            oLayoutR.HeightAutoSize     = DXGridLayout.TSize.Total;
            oLayoutR.X                  = oWindow.OContent.Width / 2 - DXScene.Unit * 40;

            //
            float width = DXScene.Unit * 120;

            var tbl     = ZXGame.Current.TableManagerStrings["Credits"];
            int colName = tbl.Cols["名称"];
            // The title column is chosen by the current language, as "Title_" followed by the
            // language's name.
            int colText = tbl.Cols["Title_" + ZXGame.Current.Configuration.Language.ToString()];

            bool left   = true;
            // Rows alternate between columns: rows 0, 2 and 4 go left, rows 1, 3 and 5 go right.
            // Each row pairs a right-aligned title with the uppercased name. Commas, with or
            // without a following space, become line breaks, so "ann, bob,cy" shows as ANN, BOB
            // and CY on three lines.
            foreach (var row in tbl.Rows)
            {
                (left ? oLayoutL : oLayoutR).AddRow(
                    TextTemplates.Interface.TitleSmall.CreateObject(  row.Value[colText], ContentAlignment.TopRight, width),
                    TextTemplates.Interface.NormalBig.CreateObject(row.Value[colName].ToUpper().Replace(", ","\n").Replace(",","\n"), width)
                    );
                // Switches the column for the next table row.
                left    = !left;
            }
        }

        /// <summary>
        /// Shows at most 100 finished survival games, ranked by score from highest to lowest, in a
        /// list view with seven columns.
        /// </summary>
        private void BScores_Activated(DXButton obj)
        {
            var oWindow     = new ZXWindow("生存得分", ZXWindow.TWindowType.BigWindow);
            oWindow.Show(null, ZXWindowAnimationType.Blend);

            var olvw        = new DXListView();
            // The first column holds the rank number and has no header object. Column widths are
            // relative to each other: 0.3, then the date column at its default width, then 1, 1.5
            // and three columns of 0.5.
            olvw.AddColumn(null);
            olvw.Cols.Last().Width          = 0.3f;
            olvw.ColsInHeader.Last().Width  = 0.3f;
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("日期", ContentAlignment.MiddleLeft));
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("名称", ContentAlignment.MiddleLeft));
            olvw.Cols.Last().Width          = 1;
            olvw.ColsInHeader.Last().Width  = 1;
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("地图", ContentAlignment.MiddleLeft));
            olvw.Cols.Last().Width          = 1.5f;
            olvw.ColsInHeader.Last().Width  = 1.5f;
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("得分系数", ContentAlignment.MiddleRight));
            olvw.Cols.Last().Width          = 0.5f;
            olvw.ColsInHeader.Last().Width  = 0.5f;
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("胜利？", ContentAlignment.MiddleCenter));
            olvw.Cols.Last().Width          = 0.5f;
            olvw.ColsInHeader.Last().Width  = 0.5f;
            olvw.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("得分", ContentAlignment.MiddleCenter));
            olvw.Cols.Last().Width          = 0.5f;
            olvw.ColsInHeader.Last().Width  = 0.5f;

            int count = 0;
            // OrderByDescending is a stable sort, so games with equal scores keep their stored
            // order. Take(100) caps the list.
            foreach (var sgf in ZXGameAccount.Current.SurvivalGamesFinished.OrderByDescending(s=>s.Score).Take(100))
            {
                // Counting starts at 1, and the rank is padded with trailing spaces to move it
                // away from the date column.
                count++;
                olvw.AddRow(
                    TextTemplates.Interface.TitleSmall.CreateObject( count.ToString()+"   ", ContentAlignment.MiddleRight ),
                    TextTemplates.Interface.NormalBig.CreateObject( sgf.DateAsString, ContentAlignment.MiddleLeft ),
                    TextTemplates.Interface.NormalBig.CreateObject( sgf.Name, ContentAlignment.MiddleLeft),
                    TextTemplates.Interface.NormalBig.CreateObject(ZXMapTheme.AllThemes[sgf.Params.ThemeType].Name, ContentAlignment.MiddleLeft),
                    TextTemplates.Interface.NormalBig.CreateObject(ZXHelper.StringFromPercentage(sgf.ScoreFactor), ContentAlignment.MiddleRight),
                    TextTemplates.Interface.NormalBig.CreateObject(sgf.Won ? "是" : "No", ContentAlignment.MiddleCenter),
                    TextTemplates.Interface.TitleSmallFixed.CreateObject(sgf.Score.ToString()+"       ", ContentAlignment.MiddleRight));
            }

            // Layout values are set after all rows are added, then the list is sized to fill the
            // window content.
            olvw.ColumnsRowHeight                       = 40 * DXScene.ScreenVirtualUnit;
            olvw.GridRows.DefaultCellSpacing            = new SizeF(2 * DXScene.ScreenVirtualUnit, 2 * DXScene.ScreenVirtualUnit);
            olvw.GridCols.DefaultCellSpacing            = new SizeF(2 * DXScene.ScreenVirtualUnit, 3 * DXScene.ScreenVirtualUnit);
            olvw.GridRows.GridMargin                    = new RectangleF(10 * DXScene.ScreenVirtualUnit, 0 * DXScene.ScreenVirtualUnit, 10 * DXScene.ScreenVirtualUnit, 10 * DXScene.ScreenVirtualUnit);
            olvw.GridCols.GridMargin                    = new RectangleF(5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit);
            olvw.Size                                   = oWindow.OContent.Size;
            olvw.GridRows.DefaultRowHeight              = 20 * DXScene.ScreenVirtualUnit;
            olvw.OSelector.Image                        = DXImage.FromColor(ZXPalette.ColorBackgroundControlSelected);
            olvw.OIluminator.Image                      = DXImage.FromColor(ZXPalette.ColorBackgroundControlIlluminated);
            ZXPalette.SetScrollbarStyle(olvw.VerticalScrollbar);
            olvw.Border                                 = null;
            oWindow.OContent.AddObject(olvw);
            olvw.OIluminator.MaskImage                  = Images.Masks.MaskCylinderVertical_Soft;
            olvw.OSelector.MaskImage                    = Images.Masks.MaskCylinderVertical_Soft;
            olvw.OIluminator.BlendMode                  = DXObject.TBlendMode.Max;
            olvw.OSelector.BlendMode                    = DXObject.TBlendMode.Max;
            // Selects the first row. Scores opens only when at least one finished game exists, so
            // row 0 is present when reached from the menu.
            olvw.SelectedIndex                          = 0;

            // Adds the standard close button after the content is in place.
            oWindow.SetDefaultButtonClose();
        }

        /// <summary>
        /// Lists version notes from the "Versions" string table, newest version first, in a
        /// scrollable vertical layout. Closing it records the running version as already seen.
        /// </summary>
        private void BViewChanges_Activated(DXButton obj)
        {
            var oWindow         = new ZXWindow("版本更改", ZXWindow.TWindowType.BigWindow);
            oWindow.Show(null, ZXWindowAnimationType.Blend);

            // The flow layout is passed to a scrollable panel built on the content's inner area,
            // so notes taller than the window scroll.
            var olayout = DXGridLayout.NewVerticalFlowLayout(oWindow.OContent.Width, 0, true);

            var panel = new DXScrollablePanel( oWindow.OContent.InnerArea, olayout );
            ZXPalette.SetScrollbarStyle(panel.Scrollbar);
            panel.Border                        = null;
            oWindow.OContent.AddObject( panel );
            float rowHeight = 20 * DXScene.ScreenVirtualUnit;
            olayout.DefaultRowHeight            = rowHeight;

            // Text cells are 30 virtual units narrower than the content width.
            float width = oWindow.OContent.Width - DXScene.ScreenVirtualUnit * 30;
            olayout.DefaultCellSpacing          = new SizeF(5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit);

            // The note text column is chosen by language, as "Text_" followed by the language's
            // name.
            int colMajorVersion = ZXGame.Current.TableManagerStrings["Versions"].Cols["VersionMajor"];
            int colMinorVersion = ZXGame.Current.TableManagerStrings["Versions"].Cols["VersionMinor"];
            int colText         = ZXGame.Current.TableManagerStrings["Versions"].Cols["Text_" + ZXGameConfiguration.Current.Language.ToString()];

            // Groups rows by a combined key of major * 1000 + minor, so 1.12 gives 1012 and 2.3
            // gives 2003, and 2.3 sorts above 1.12. int.Parse throws if a version cell is not a
            // whole number.
            var groups          = ZXGame.Current.TableManagerStrings["Versions"].Rows.GroupBy(r => int.Parse(r.Value[colMajorVersion]) * 1000 + int.Parse(r.Value[colMinorVersion]));

            foreach (var g in groups.OrderByDescending(g => g.Key))
            {
                if (g.Count() == 0)
                    continue;

                // Show version identifier
                olayout.AddRow(TextTemplates.Interface.TitleSmall.CreateObject("Version  " + g.First().Value[colMajorVersion] + " . " + g.First().Value[colMinorVersion], ContentAlignment.TopLeft, width));

                // Each note in the group becomes its own row, prefixed with a bullet.
                foreach (var item in g.Select(s => "⦿  " + s.Value[colText]))
                {
                    olayout.AddRow(TextTemplates.Interface.NormalBig.CreateObject(item, ContentAlignment.TopLeft, width) );
                }
            }

            // The custom close action runs instead of the default one, so it must hide the window
            // itself at the end.
            oWindow.SetDefaultButtonClose( () =>
            {
                // Stores the running executable's major and minor version as seen and saves the
                // configuration.
                ZXGameConfiguration.Current.VersionMajorShowed  = DXHelper_Environment.ExecutableVersion.Major;
                ZXGameConfiguration.Current.VersionMinorShowed  = DXHelper_Environment.ExecutableVersion.Minor;
                ZXGame.Current.SaveConfiguration();
                // Refreshes the button so its pulse follows the updated configuration.
                UpdateButtonViewChanges();
                oWindow.Hide();
            });
        }

        private void UpdateButtonViewChanges()
        {
            var o   = _OStartScreen["@ViewChanges"];
            // Both branches clear the existing animation first, so repeated calls never stack
            // clips.
            if (ZXGameConfiguration.Current.NewVersionChangesPendingToShow)
            {
                // Adding blend
                o.Animation.Clear();
                var clip = o.Animation.NewClip(true);
                // The first transition takes 100 and moves opacity from 0.5 to 1; adding its
                // inverse makes the clip go back down again.
                clip.NewTransition(100).RangeOpacity    = new DXRange<float?>(0.5f, 1f);
                clip.Transitions.Add(clip[0].GetInverse());
            }
            else
            {
                // Opacity is reset to 1 so a pulse stopped partway does not leave the button
                // dimmed.
                o.Animation.Clear();
                o.Opacity   = 1;
            }
        }

        /// <summary>
        /// Asks for a campaign name, then creates, saves and reloads a campaign game. It refuses in
        /// builds that are not private betas.
        /// </summary>
        private void BCampaign_Activated(DXButton obj)
        {
            // This check runs before any dialog, so in other builds the button only shows a
            // message.
            if (!ZXGame.IsBetaPrivateVersion)
            {
                ZXMessageBox.ShowOK("战役不可用", "战役模式现在不可用。");
                return;
            }

            // Every new campaign uses the first entry of ZXCampaign.All.
            var campaign    = ZXCampaign.All[0];

            // Ask to start a campaign
            ZXMessageBox.AskForText("战役名称", "请输入你的名称或你想用来定义战役的名称。", "", DXEditBoxObject.TypeOfInput.Letters, 8,
                (s)=>
                {
                    // Runs only after the validator below has returned true. The new state becomes
                    // current before saving, so SaveGame writes this campaign.
                    var gameState       = new ZXGameState("战役");
                    ZXCampaignState cs  = new ZXCampaignState();
                    cs.UserName         = s;
                    cs.ID               = ZXCampaignState.GetIDFromUserName(s);
                    cs.IDCampaign       = campaign.ID;
                    gameState.CampaignState = cs;
                    // The campaign starts by saving under the ID derived from the name and then
                    // loading that save in the save's callback, so play goes through the normal
                    // load path.
                    ZXGameState.Current     = gameState;

                    // Save game
                    ZXGame.Current.SaveGame(cs.ID, () => 
                    {
                        // Load the saved game
                        ZXGame.Current.LoadGameSaved(cs.ID);
                    },
                    true, true);
                },
                () => { },
                (s) =>
                {
                    // Returning false keeps the dialog open after the message. Blank or
                    // whitespace-only names are rejected here.
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        ZXMessageBox.ShowOK("战役名称错误", "请为你的战役输入非空的有效名称。");
                        return false;
                    }

                    // A name is also rejected when its derived ID matches an existing save file
                    // name, ignoring case, so "Ann" and "ANN" collide if they map to the same ID.
                    if (ZXGame.Current.GetSaveGameInfos().Any(f => f.FileName.EqualsNoCase(ZXCampaignState.GetIDFromUserName(s))) )
                    {
                        ZXMessageBox.ShowOK("战役名称错误", "已经有战役以相同的名字保存。");
                        return false;
                    }

                    return true;
                });
        }

        /// <summary>
        /// Only opens an empty big window titled "TEST TITLE".
        /// </summary>
        private void Teset_Generic()
        {
            var oTech       = new ZXWindow("TEST TITLE", ZXWindow.TWindowType.BigWindow);
            oTech.Show(null, ZXWindowAnimationType.Blend);

        }

        /// <summary>
        /// Shows every research advance as a tech tree in a modal overlay at a fixed position and
        /// size.
        /// </summary>
        private void Test_TechTree()
        {
            OTechTree   otechTree   = new OTechTree();
            otechTree.MouseClickInteractionEnabled  = true;
            // Any left mouse press on the tree removes the modal, which is the only way to close
            // it here.
            otechTree.MouseLeftDown                 += s => DXModalScreen.RemoveModal(otechTree);
            otechTree.ShaderEffect                  = new DXShaderEffect_Border( Color.White, 1, DXShaderEffect_Border.TBorderUnit.Pixel, DXShaderEffect_Border.TBorderType.Inside );
            otechTree.Image                         = Color.Black;
            otechTree.Location                      = new PointF(200, 200);
            otechTree.Size                          = new SizeF(2500, 1500);

            // Builds the tree in two passes. The first creates an item for each advance, tagged
            // with that advance. The second links parents, so a parent listed after its child is
            // still found.
            var tech    = new TechTree();

            // Add Techs
            foreach (var e in ZXResearchAdvance.All.Values)
            {
                var ti                              = new TreeItem(e.ID);
                ti.Order                            = e.Order;
                ti.ID                               = e.ID;
                ti.Tag                              = e;
                tech.Items.Add(ti);
            }

            // Create technologies tre from data
            foreach (var e in tech.Items)
            {
                // A parent is found by matching the advance object stored as the tag.
                e.Parent        = tech.ItemByTag( (e.Tag as ZXResearchAdvance).Parent );
            }

            // The tree must be assigned before Create builds the visuals from it.
            otechTree.Tree      = tech;
            otechTree.Create();


            // Show
            DXModalScreen.AddModal( otechTree );
            
        }

        /// <summary>
        /// Passes the request straight to the game's help window.
        /// </summary>
        private void BHelp_Activated(DXButton obj)
        {
            ZXGame.Current.ShowHelpWindow();
        }

        private void bOptions_Activated(DXButton obj)
        {
            ZXGame.Current.ShowOptionsWindow();
        }
        
        
        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override bool OnKeyUp(DXKeys key)
        {
            return base.OnKeyUp(key);
        }

        /// <summary>
        /// Lists save IDs in a one-column list. The selected ID is loaded by double activation or
        /// by the Load button, and a crash backup found first triggers a prompt.
        /// </summary>
        private void bContinue_Activated(DXButton obj)
        {
            // The IDs are captured once, so the list rows and the later ids[SelectedIndex] lookup
            // use the same order.
            var ids     = ZXGame.Current.SaveFileIDs;

            var oWindow         = new ZXWindow("选择游戏", ZXWindow.TWindowType.MessageBox);
            var lv              = new DXListView();
            // The header row is hidden, so only the save IDs show.
            lv.ColumnsRowVisible= false;
            lv.AddColumn(TextTemplates.Interface.TitleSmall.CreateObject("名称"));
            lv.ColumnsRowHeight = 30 * DXScene.ScreenVirtualUnit;
            lv.GridRows.DefaultCellSpacing  = new SizeF(2 * DXScene.ScreenVirtualUnit, 2 * DXScene.ScreenVirtualUnit);
            lv.GridCols.DefaultCellSpacing  = new SizeF(2 * DXScene.ScreenVirtualUnit, 3 * DXScene.ScreenVirtualUnit);
            lv.GridRows.GridMargin          = new RectangleF(10 * DXScene.ScreenVirtualUnit, 0 * DXScene.ScreenVirtualUnit, 10 * DXScene.ScreenVirtualUnit, 10 * DXScene.ScreenVirtualUnit);
            lv.GridCols.GridMargin          = new RectangleF(5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit, 5 * DXScene.ScreenVirtualUnit);
            lv.Size                         = oWindow.OContent.Size;
            lv.GridRows.DefaultRowHeight    = 20 * DXScene.ScreenVirtualUnit;
            lv.OSelector.Image              = DXImage.FromColor(ZXPalette.ColorBackgroundControlSelected);
            lv.OIluminator.Image            = DXImage.FromColor(ZXPalette.ColorBackgroundControlIlluminated);
            ZXPalette.SetScrollbarStyle(lv.VerticalScrollbar);
            lv.Border                       = null;
            oWindow.OContent.AddObject(lv);
            lv.OIluminator.MaskImage        = Images.Masks.MaskCylinderVertical_Soft;
            lv.OSelector.MaskImage          = Images.Masks.MaskCylinderVertical_Soft;
            lv.OIluminator.BlendMode        = DXObject.TBlendMode.Max;
            lv.OSelector.BlendMode          = DXObject.TBlendMode.Max;
            // Adds one centred row per save ID, in the same order as ids, so a row index is also
            // an index into ids.
            foreach (string id in ids)
            {
                lv.AddRow(TextTemplates.Interface.TitleSmall.CreateObject(id, ContentAlignment.MiddleCenter));
            }

            // Preselects the first save so Enter can load at once.
            lv.SelectedIndex            = 0;

            // Shared by row activation and the Load button. It does nothing without a selection,
            // and closes all modals if the ID has no save files.
            Action fLoad = () =>
                {
                    if (lv.SelectedIndex < 0)
                        return;

                    var savegames       = ZXGame.Current.GetSaveGameFileNamesForID(ids[lv.SelectedIndex]);
                    // With no files, every modal is closed and nothing loads.
                    if (savegames.Count == 0)
                    {
                        DXModalScreen.CloseAll();
                        return;
                    }

                    // A first file whose name contains "_Crash" is treated as a crash backup. With
                    // no other file, the player can only confirm or decline loading it. With
                    // others, the chosen option index selects the file, so option 0 loads
                    // savegames[0], the backup, and option 1 loads savegames[1].
                    if (savegames[0].Contains("_Crash"))
                    {
                        // Crash avaliable
                        if (savegames.Count == 1)
                        {
                            // Ask backup
                            ZXMessageBox.AskYesNo("Crash Save Game Found", "It seems that the last time you played the game closed unexpectedly and the game created a backup save game. This saved game could no load properly. There are no other backups for this game. Do you wish to try loading this backup?",
                                () => 
                                {
                                    // All modals close before loading so the load starts with no
                                    // windows open.
                                    DXModalScreen.CloseAll();
                                    ZXGame.Current.LoadGameSaved(savegames[0]);
                                },
                                () => { });
                            return;
                        }
                        else
                        {
                            // Ask backup
                            ZXMessageBox.AskForOptionAndCancel("Crash Save Game Found", "It seems that the last time you played the game closed unexpectedly and the game created a backup save game. This saved game could no load properly. What do you wish to do?",
                                                               (nOption) => 
                                                                    {
                                                                        DXModalScreen.CloseAll();
                                                                        // nOption indexes savegames directly, so the two
                                                                        // option texts must stay in the same order as the
                                                                        // files.
                                                                        ZXGame.Current.LoadGameSaved(savegames[nOption]);
                                                                    },
                                                                () => { }, "Let's try the backup when the crash happened.", "Load the last game saved normally."
                                                                );
                            return;
                        }
                    }

                    // Normal case: the first file returned for the ID is loaded.
                    DXModalScreen.CloseAll();
                    ZXGame.Current.LoadGameSaved(savegames[0]);
                };


            // Activating a row and pressing the Load button or Enter take the same path.
            lv.RowActivated += s => fLoad();
            oWindow.AddButton(ZXWindow.TButtonPosition.Right, "载入", null, DXKeys.ENTER).Activated += s=> fLoad();
            // Back, bound to Escape, only hides the window.
            oWindow.AddButton(ZXWindow.TButtonPosition.Left, "返回", null, DXKeys.ESCAPE, -120).Activated += s => oWindow.Hide(() => { });

            oWindow.Show(null, ZXWindowAnimationType.Blend);
        }

        /// <summary>
        /// Passes the request straight to the game's load window.
        /// </summary>
        private void bLoadGame_Activated(DXButton obj)
        {
            ZXGame.Current.ShowLoadWindow();
        }

        private void bExitToDesktop_Activated(DXButton obj)
        {
            // Disposing the current game is how Exit to Desktop ends the program.
            DXGame.Current.Dispose();
        }

        /// <summary>
        /// Asks for a survival game name and then opens the setup window. The name defaults to the
        /// last one used.
        /// </summary>
        private void bNewSurvivalGame_Activated(DXButton obj)
        {
            string gameName = "生存";
            // The null-conditional check means a missing parameter object keeps the default name.
            if (ZXGameConfiguration.Current.LastRandomLevelParams?.Name != null)
                gameName    = ZXGameConfiguration.Current.LastRandomLevelParams.Name;

            // Ask for the game name
            ZXWindow window = null;
            // Existing save IDs are captured before the dialog opens, and the duplicate check
            // compares against them.
            var ids         = ZXGame.Current.SaveFileIDs;
            // window is declared first so the validator's lambda can capture it. The validator
            // runs only on submit, after AskForText has returned and the assignment is done.
            window          = ZXMessageBox.AskForText("名称", "请写下你想用来代表此次生存游戏的名称。若想参加多个生存游戏，请使用不同名称。", gameName, DXEditBoxObject.TypeOfInput.AlphaNum, 12,
                (text) =>
                {
                    // Runs only when the validator returns true, that is, for a new, valid name.
                    NewSurvivalGame(text);
                },
                () => { },
                (text) =>
                {
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        ZXMessageBox.ShowOK("无效名称", "游戏名不能为空");
                        return false;
                    }
                    // Names shorter than 4 characters are rejected: "Ann" fails and "Anna" passes.
                    if (text.Length < 4)
                    {
                        ZXMessageBox.ShowOK("无效名称", "游戏名必须至少4个字符。");
                        return false;
                    }

                    // The typed name is uppercased before the lookup, so this matches IDs stored
                    // in upper case.
                    if (ids.Contains(text.ToUpper()))
                    {
                        // Returning false keeps the name dialog open while this question is shown.
                        // Choosing yes goes on to NewSurvivalGame, which deletes the old saves
                        // under that name.
                        ZXMessageBox.AskYesNo("警告", "有生存游戏未完成。如果继续，老的游戏将会被删除。\n要技术吗?",
                            ()=>
                            {
                                // The name dialog's buttons are disabled at once, and it is hidden
                                // at the start of the next frame. The new game opens only after
                                // the hide finishes.
                                window.DisableButtons();
                                DXGame.Current.InvokeOnStartFrame(()=>
                                {
                                    window.Hide(() => NewSurvivalGame(text));
                                });
                            },
                            null);
                        return false;
                    }

                    return true;
                });     
        }

        /// <summary>
        /// Opens the survival setup window. The combo boxes write straight into the configuration's
        /// LastRandomLevelParams, and the start button builds the game from those values.
        /// </summary>
        void NewSurvivalGame(string name)
        {
            // Saves stored under this name are deleted before setup even begins, so cancelling
            // setup still leaves them gone.
            ZXGame.Current.DeleteSaveGames(name);

            // The dashboard clip supplies the named slots the combo boxes and texts are placed on.
            DXObject_ProjectClip oClip  = Clips.Interface.SurvivalDashboard.GetDXObject(DXScene.ScreenVirtualRatio);

            ZXWindow window     = new ZXWindow("生存游戏", ZXWindow.TWindowType.BigWindow);
            window.OContent.AddObject(oClip);
            oClip.Center        = window.OContent.InnerCenter;
            window.Show(null, ZXWindowAnimationType.Blend);
       
            // Last random level parameters
            var p               = ZXGameConfiguration.Current.LastRandomLevelParams;

            // p is the configuration's own object, not a copy. Every setting change refreshes the
            // displayed score factor and saves the configuration, so choices persist even if no
            // game starts.
            Action cUpdateScoreFactor    = () =>
            {
                oClip.ChangeObjectText("@ScoreFactorValue", ZXHelper.StringFromPercentage(p.ScoreFactor));

                ZXGame.Current.SaveConfiguration();
            };
            // Runs once so the score factor shows before any change.
            cUpdateScoreFactor();

            // The score factor value shows a help text through its Tag.
            oClip["@ScoreFactorValue"].Tag    = new ZXHelp(ZXAlignment.Center, "得分系数", "游戏胜利后的最终得分根据此值调整。游戏越难，得分越高。");

            // Start
            var bStart          = window.AddButton(ZXWindow.TButtonPosition.Right, "开始游戏", null, DXKeys.ENTER, -30);
            
            // Themes
            var themes          = ZXMapTheme.AllThemes.Values.OrderBy(t => t.Order).ToList();
            // Themes are sorted by Order. Locked ones get a suffix on their name but stay
            // selectable.
            var themeNames      = themes.Select(t => t.Locked ? (t.Name+" (LOCKED)" ) : t.Name).ToList();
            // The initial index is 0 when no theme is stored, and otherwise the stored theme's
            // position in the sorted list.
            var cbTheme         = ZXComboBox.PutComboBoxOnClip(oClip, "@ThemeValue", themeNames ,(int)p.ThemeType == 0  ?  0 : themes.IndexOf( ZXMapTheme.AllThemes[p.ThemeType] ));

            // A zero theme type defaults to BR. The InvokeSelectedIndexChanged call below
            // overwrites it from the combo's selection anyway.
            if ((int)p.ThemeType == 0)
                p.ThemeType     = ZXMapThemeType.BR;

            // Copies the chosen theme into p. A locked theme shows its unlock requirement in
            // orange-red and disables Start; an unlocked one shows its description and enables
            // Start.
            cbTheme.SelectedIndexChanged += (sender)=>
            {
                var th              = themes[cbTheme.SelectedIndex];
                p.ThemeType         = th.MapThemeType;
                cUpdateScoreFactor();

                if (th.Locked)
                {
                    oClip.ChangeObjectText("@ThemeDescription", string.Format("主题锁定：\n此主题锁定。你必须以{1}得分系数赢得生存游戏才能解锁{0}主题。", 
                                                                               ZXMapTheme.AllThemes[th.ThemeRequisiteToUnlock].Name, 
                                                                               ZXHelper.StringFromPercentage(th.MinScoreFactorToUnlock) ) );
                    oClip["@ThemeDescription"].ColorHue = Color.OrangeRed;
                    // With a debugger attached, Start stays in whatever state it had, so locked
                    // themes can still be launched.
                    if (!DXGame.IsDebuggerAttached)
                        bStart.Enabled                       = false;
                }
                else
                {
                    oClip.ChangeObjectText("@ThemeDescription", ZXMapTheme.AllThemes[p.ThemeType].Description);
                    oClip["@ThemeDescription"].ColorHue = Color.White;
                    bStart.Enabled                       = true;
                }
            };
            // Running the handler once syncs p, the description and Start with the initial
            // selection.
            cbTheme.InvokeSelectedIndexChanged();

            // Survival time
            var durations       = new List<(float Factor, string Duration)>()
                                    {
                                        (1.5f, "150 天（简单）"),
                                        (1.2f, "120 天（可行）"),
                                        (1f,   "100 天（挑战）"),
                                        (0.8f, "80 天（残忍）")
                                    };
            // Private beta builds add a fifth, shortest duration at the end, so indices 0 to 3 are
            // the same in every build.
            if (ZXGame.IsBetaPrivateVersion)
                durations.Add( (0.2f, "20 Days (Testing)") );

            var durationsNames  = durations.Select(d => d.Duration).ToList();
            // The stored factor is matched by exact float equality. With no match, FirstOrDefault
            // gives a default tuple that is not in the list, so IndexOf returns -1 and the next
            // lines select 0.
            var cbDuration      = ZXComboBox.PutComboBoxOnClip(oClip, "@DurationValue", durationsNames, durations.IndexOf(durations.FirstOrDefault(d => d.Factor == p.FactorGameDuration)) );
            if (cbDuration.SelectedIndex < 0)
                cbDuration.SelectedIndex    = 0;

            // Attached after the initial selection, so only user changes write the duration factor
            // into p.
            cbDuration.SelectedIndexChanged += (sender) =>
            {
                p.FactorGameDuration        = durations[cbDuration.SelectedIndex].Factor;
                cUpdateScoreFactor();
            };
            
            // Infected
            var zombiePopulations   = new List<(float Factor, string Name)>()
                                        {
                                            (0.2f,"Just a few Infected (Easiest)"),
                                            (0.5f,"超低人口（简单）"),
                                            (0.8f,"低人口（可行）"),              
                                            (1f,"中等人口（挑战）"),             
                                            (1.2f,"高人口（残忍）")
                                        };

            // Private beta builds insert a zero-infected entry at the front, which shifts every
            // other index by one.
            if (ZXGame.IsBetaPrivateVersion)
                zombiePopulations.Insert(0, (0f, "No Infected") );
            var zombiePopulationNames   = zombiePopulations.Select(d => d.Name).ToList();
            // Same exact-match lookup as the duration: a factor not in the list gives -1 and falls
            // back to the first entry.
            var cbZombieFactor          = ZXComboBox.PutComboBoxOnClip(oClip, "@InfectedValue", zombiePopulationNames, zombiePopulations.IndexOf(zombiePopulations.FirstOrDefault(d => d.Factor == p.FactorZombiePopulation) ));
            if (cbZombieFactor.SelectedIndex < 0)
                cbZombieFactor.SelectedIndex    = 0;

            // Copies the chosen infected factor into p and refreshes the score factor.
            cbZombieFactor.SelectedIndexChanged += (sender) =>
            {       
                p.FactorZombiePopulation     = zombiePopulations[cbZombieFactor.SelectedIndex].Factor;
                cUpdateScoreFactor();
            };

            // 
            bStart.Activated += sender =>
            {
                // Loading messages come from the "LoadingMessages" table in the current language
                // and are passed to the scene change.
                int colText         = ZXGame.Current.TableManagerStrings["LoadingMessages"].Cols["Text_" + ZXGameConfiguration.Current.Language.ToString()];
                var messages        = ZXGame.Current.TableManagerStrings["LoadingMessages"].Rows.Select(r=>r.Value[colText]).ToList();

                // The setup window is hidden before the scene change starts.
                window.Hide(null);

                // Change scene to game level
                ZXGame.Current.ChangeScene(ZXGame.TScene.GameLevel, () =>
                {
                    // Create game state
                    ZXGameState.Current                     = new ZXGameState(name);
                    // The game state is created fresh with the chosen name and takes p as its
                    // survival parameters. A new level state is then created and writes that
                    // state.
                    ZXGameState.Current.GameMode            = ZXGameModeType.Survival;
                    ZXGameState.Current.SurvivalModeParams  = p;
                    ZXLevelState.Current                    = new ZXLevelState();
                    ZXLevelState.Current.WriteCurrentGameState();

                    // Create system
                    ZXGame.Current.CurrentGameSystem        = DXSystem.Load<ZXSystem_GameLevel>();
                    var sys                                 = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;

                    // Each start gets a new random seed, and the name and a 256-cell map size are
                    // written into p, which is the stored configuration object.
                    int seed                = DXRandom.Global.NextSignedInt();
                    p.Seed                  = seed;
                    p.Name                  = name;
                    p.NCells                = (int)256;
                    // Difficulty is the smaller of the two combo indices cast to the enum.
                    // Duration index 2 with infected index 1 gives 1. These are indices, not
                    // factors, so the beta-only infected entry shifts that value by one.
                    int nMinFactor          = DXMath.Min(cbDuration.SelectedIndex, cbZombieFactor.SelectedIndex);
                    p.DifficultyType        = (ZXSurvivalDifficultyType)nMinFactor;

                    // Save score factor to show in future
                    ZXGame.Current.SaveConfiguration();

                    // Generate and start
                    sys.LoadLevel( ZXLevelGenerator.Create(p) );
                },
                () =>
                {
                    // Shows the new level's scene after loading.
                    ZXGame.Current.CurrentGameSystem.ShowScene();
                },
                messages);
            };
            // Back, bound to Escape, hides the setup window and starts nothing.
            window.AddButton(ZXWindow.TButtonPosition.Center, "返回", null, DXKeys.ESCAPE, -120).Activated += sender => window.Hide(null);
        }

        /// <summary>
        /// Resets the scene to hold only the start screen, with music, a black background, no
        /// global light and bloom post-processing. It depends on OnLoad having built _OStartScreen.
        /// </summary>
        public override void ShowScene()
        {
            DXLog.Write("ZXSystem_StartScreen - ShowScene");

            // Start music
            ZX.Systems.SysSoundSystem.Current.PlayMusic(Sounds.Music.Intro);

            // Removes any post-processing callback left on the current scene before this system
            // sets its own.
            DXScene.Current.OnPostProcessing    = null;

            {
                // The scene is cleared before Init, so objects from a previous system do not stay
                // visible.
                base.Scene.Clear();
                base.Scene.Init(_OStartScreen);
                base.Scene.BackgroundColor      = Color.Black;
                _OStartScreen.Clip              = true;
                base.Scene.GlobalLightEnable    = false;
                base.Scene.OnPostProcessing     = PostProcessingWithBloom;
                // Requires a "@Logo" object in the clip; post-processing is limited to Z values
                // below the logo's.
                base.Scene.PostProcessingMaxZ   = _OStartScreen["@Logo"].Z - 1; // Do not apply bloom to logo
            }
        }

        /// <summary>
        /// One bloom shader shared by every object passed to PostProcessingWithBloom; changing its
        /// settings changes them for all of them.
        /// </summary>
        static DXShaderEffect_Bloom _Shader  = new DXShaderEffect_Bloom();

        /// <summary>
        /// Post-processing callback installed by ShowScene. It applies vertical scanlines, the
        /// shared bloom shader and fixed colour adjustments to the object it receives.
        /// </summary>
        public static void PostProcessingWithBloom(DXObject op)
        {
            op.ImageFilter          = DXObject.TImageFilter.ScanlinesVertical;
            op.ShaderEffect         = _Shader;
            _Shader.FactorSaturation= 1.18f;
            _Shader.BloomIntensity  = 2.2f;
            _Shader.OriginalColorIntensity  = 1.6f;
            _Shader.MinLuminance    = 0.06f;
            _Shader.Width           = 0.1f;

            // Colour adjustments on the object itself: a tint of RGB 255, 192, 128, with the
            // saturation, contrast and brightness values below and no blur.
            op.ColorHue             = Color.FromArgb(255, 192, 128);
            op.Saturation           = 0.55f;
            op.Contrast             = 0.5f;
            op.Brightness           = 0.93f;
            op.Blur                 = 0;

            _Shader.FactorSaturation= 1.18f;
            _Shader.BloomIntensity  = 1.5f;
            _Shader.OriginalColorIntensity  = 2f;
            _Shader.MinLuminance    = 0.1f;
            _Shader.Width           = 0.01f;
            
            DXScene.ShaderQuality   = DXGame.Current.Configuration.ShaderQuality;
            DXScene.ShaderQuality   = DXQuality4Type.None;
        }

        /// <summary>
        /// Loads the ColonyA test level into a new level system. Exceptions are logged and
        /// swallowed, so the End line is always written.
        /// </summary>
        private void Test_ColonyA()
        {
            DXLog.Write("Test_ColonyA - Begin");

            try
            {
                var level                           = Levels.Test_ColonyA;

                ZXLevelState.Current            = new ZXLevelState();

                // The level state is created before the system loads, and the command centre cell
                // is updated only after LoadLevel.
                ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
                var sys                     = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
                sys.LoadLevel(level);

                // Update status
                ZXLevelState.Current.UpdateCommandCenterCell();
            }
            catch (Exception  e)
            {
                // Logs the exception and continues on to the End log line.
                DXLog.Write("Test_ColonyA", e);
            }

            DXLog.Write("Test_ColonyA - End");
        }

        /// <summary>
        /// Same sequence as Test_ColonyA, using the Trees test level.
        /// </summary>
        private void Test_Trees()
        {
            DXLog.Write("Test_Trees - Begin");

            try
            {
                var level       = Levels.Test_Trees;

                ZXLevelState.Current = new ZXLevelState();

                ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
                var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
                sys.LoadLevel(level);

                // Update status
                ZXLevelState.Current.UpdateCommandCenterCell();
            }
            catch (Exception e)
            {
                DXLog.Write("Test_Trees", e);
            }

            DXLog.Write("Test_Trees - End");
        }

        /// <summary>
        /// Builds a 256-cell level in code, with a command centre at (167.5, 97.5) and a tree at
        /// (160, 102), then loads it.
        /// </summary>
        private void TestCommandCenter()
        {
            DXLog.Write("TestCommandCenter - Begin");

            try
            {
                // The level starts empty, and ChangeSize sets it to 1 * 256 cells before any
                // entity is placed.
                var level       = new DXLevel();
                level.ChangeSize(1 * 256);
                level.Name  = "CustomLevel";

                level.CreateEntity(EntityTemplates.Buildings.CommandCenter, new PointF(167.5f, 97.5f));
                level.CreateEntity(EntityTemplates.Vegetation.Tree_A, new Point(160, 102));
                ZXGameState.Current = new ZXGameState(level.Name);

                // This is the only test load here that passes true to Load.
                ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>(true);
                var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
                sys.LoadLevel(level);

                // Update status
                ZXLevelState.Current.UpdateCommandCenterCell();
            }
            catch (Exception e) when (!DXGame.IsDebuggerAttached)
            {
                // The exception filter lets exceptions reach an attached debugger; without one
                // they are logged here.
                DXLog.Write("TestCommandCenter", e);
            }

            DXLog.Write("TestCommandCenter - End");
        }

        /// <summary>
        /// Loads ColonyA into the system that is already current. If that is not a
        /// ZXSystem_GameLevel, the cast gives null and the failure ends in the catch below.
        /// </summary>
        private void TestCityA()
        {
            DXLog.Write("TestCityA - Begin");

            try
            {
                var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
                sys.LoadLevel(Levels.Test_ColonyA);
             }
            catch (Exception e)
            {
                DXLog.Write("TestCityA", e);
            }

            DXLog.Write("TestCityA - End");
        }

        /// <summary>
        /// The temporary 64-cell DXLevel only supplies the game state's name, "CustomLevel". The
        /// level actually loaded is A01_NewColony.
        /// </summary>
        private void TestEmpty()
        {
            ZXGameState.Current = new ZXGameState( new DXLevel() { NCells = 64, Name = "CustomLevel" }.Name );

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.A01_NewColony);
        }

        /// <summary>
        /// The same three steps as the other level tests: a state named after the level, a new
        /// level system, then LoadLevel.
        /// </summary>
        private void TestMapStyle_TM()
        {
            ZXGameState.Current     = new ZXGameState(Levels.MapStyle_TM.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.MapStyle_TM);
        }



        /// <summary>
        /// Loads the 128-cell empty test level under a state named after it.
        /// </summary>
        private void TestEmpty128()
        {
            ZXGameState.Current     = new ZXGameState(Levels.Test_Empty128.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.Test_Empty128);
            
        }

        /// <summary>
        /// Loads the 256-cell empty test level under a state named after it.
        /// </summary>
        private void TestEmpty256()
        {
            ZXGameState.Current     = new ZXGameState(Levels.Test_Empty256.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.Test_Empty256);
        }

        /// <summary>
        /// Uses a game state created without a name before loading the statue level.
        /// </summary>
        private void TestLibertySTatue()
        {

            ZXGameState.Current     = new ZXGameState();

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.LibertyStatue);
        }

        /// <summary>
        /// The game state and the loaded level both come from MapStyle_DS.
        /// </summary>
        private void TestPainter256()
        {
            ZXGameState.Current     = new ZXGameState(Levels.MapStyle_DS.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.MapStyle_DS);
        }

        /// <summary>
        /// The default action of the development test button.
        /// </summary>
        private void TestTrailerColony()
        {
            ZXGameState.Current     = new ZXGameState(Levels.Trailer_Colony.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.Trailer_Colony);
        }

        /// <summary>
        /// Uses a game state created without a name before loading the closed test level.
        /// </summary>
        private void TestClosedLevel()
        {
            ZXGameState.Current    = new ZXGameState();

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.Test_ClosedLevel);
        }

        /// <summary>
        /// Loads Empty512 and fills scene square 0 with a grid of zombies to test load.
        /// </summary>
        private void TestMassiveZombies()
        {
            ZXGameState.Current = new ZXGameState(Levels.Empty512.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(Levels.Empty512);

            // Create zombies
            int cells             = (int)Math.Sqrt( 30000 );
            // Zombies are spread over scene square 0, inset by a 100-unit margin on each side.
            var rcSquare          = DXWorldGrid.GetSceneSquareArea(0);
            PointF ptZombie       = new PointF();

            float margin = 100;

            // cells is (int)Math.Sqrt(30000) = 173, so 173 * 173 = 29,929 zombies are created. The
            // step is (width - 200) / 173, so the last column sits one step short of the far
            // margin.
            for (int x = 0; x < cells; x++)
            {
                for (int y = 0; y < cells; y++)
                {
                    var e = EntityTemplates.Zombies.ZombieDressedA.CreateInstance();
                    ptZombie.X = margin + rcSquare.X + x * (rcSquare.Width - 2 * margin)/cells;
                    ptZombie.Y = margin + rcSquare.Y + y * (rcSquare.Height - 2 * margin)/cells;
                    e.Position = DXWorldGrid.WorldPointFromScenePoint(ptZombie);
                    e.AddToScene();
                    // Precalculate is set after AddToScene, once SceneObject exists.
                    e.SceneObject.Optimization = DXObject.TOptimization.Precalculate;
                }
            }
        }

        /// <summary>
        /// Same grid pattern as TestMassiveZombies, but with enabled energy towers and a 10-unit
        /// margin.
        /// </summary>
        private void TestMassiveBuildings()
        {
            var level = Levels.Empty512;
            ZXGameState.Current = new ZXGameState(Levels.Empty512.Name);

            ZXGame.Current.CurrentGameSystem = DXSystem.Load<ZXSystem_GameLevel>();
            var sys = ZXGame.Current.CurrentGameSystem as ZXSystem_GameLevel;
            sys.LoadLevel(level);

            // Create buildings
            int cells = (int)Math.Sqrt(1000);
            // (int)Math.Sqrt(1000) = 31, so 31 * 31 = 961 towers are placed across scene square 0.
            var rcSquare = DXWorldGrid.GetSceneSquareArea(0);
            PointF ptZombie = new PointF();

            float margin = 10;

            for (int x = 0; x <  cells; x++)
            {
                for (int y = 0; y <  cells; y++)
                {
                    // The template instance is cast to Building so Enabled can be set before it is
                    // added to the scene.
                    var e = EntityTemplates.Buildings.EnergyWoodTower.CreateInstance() as ZX.Entities.Building;
                    e.Enabled       = true;
                    ptZombie.X      = margin + rcSquare.X + x * (rcSquare.Width - 2 * margin) / cells;
                    ptZombie.Y      = margin + rcSquare.Y + y * (rcSquare.Height - 2 * margin) / cells;
                    e.Position      = DXWorldGrid.WorldPointFromScenePoint(ptZombie);
                    e.AddToScene();
                    e.SceneObject.Optimization = DXObject.TOptimization.Precalculate;
                }
            }
        }
    }
}
