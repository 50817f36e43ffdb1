/*
 * Nested helper types for the campaign map screen: a news dialog context, two plain record
 * holders, a rank setter, a section enum and the mission marker drawn on the map. For each
 * unlocked item, the news dialog flips between two card objects, Clip and BackCard. Between calls
 * it keeps Index, the last list selection, and BackCardOutgoing, which decides which card folds
 * away next. Mission markers read the current campaign state to set their colours, swarm motion
 * and hover help, so RefreshAppearance has to be called again after that state changes.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using ZX;
using ZX.GUI;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
    private sealed partial class NewsDialogContext
    {
        /// <summary>
        /// Shows one news item on a card. A locked item only hides both cards. An unlocked item
        /// first finishes any running flip, then recolours the list and marks the item as watched.
        /// It folds the previously shown card away if there was one, then fills the card underneath
        /// and shrinks the text until it fits.
        /// </summary>
        internal void ShowNews(ZXNews item)
        {
            // Index is still updated for a locked item. On the next call,
            // NewsItems[Index].Unlocked is then false, so the hidden card stays invisible while it
            // folds away.
            if (!item.Unlocked)
            {
                Clip.Visible = false;
                BackCard.Visible = false;
                Index = ListView.SelectedIndex;
                return;
            }
            // The text is trimmed before the two newlines are added. Showing the same item again
            // gives the same text rather than piling up blank lines, because the leading newlines
            // are trimmed off each time.
            item.Text = "\n\n" + item.Text.Trim();
            SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, Strings2.LogMessages.hro(), false);
            // 1000 ms is longer than the 250 ms fold built below, so a fold still in progress is
            // pushed to its end before a new one starts.
            if (Clip.IsAnimating)
            {
                Clip.Animation.Advance(Clip, Clip.State, 1000.0);
            }
            if (BackCard.IsAnimating)
            {
                BackCard.Animation.Advance(BackCard, BackCard.State, 1000.0);
            }
            // A row's position in ListView.Rows is used as an index into NewsItems, so both must
            // be in the same order. Locked rows are greyed out (saturation 0, contrast 0.7).
            // Unlocked rows are tinted lime until watched and white afterwards.
            foreach (DXGridLayout.Row row in ListView.Rows)
            {
                ZXNews news = NewsItems[ListView.Rows.IndexOf(row)];
                if (!news.Unlocked)
                {
                    row.Cells[0].Object.Saturation = 0f;
                    row.Cells[0].Object.Contrast = 0.7f;
                }
                else
                {
                    row.Cells[0].Object.Saturation = 1f;
                    row.Cells[0].Object.Contrast = 1f;
                    if (!news.Watched)
                    {
                        row.Cells[0].Object.ColorHue = Color.Lime;
                    }
                    else
                    {
                        row.Cells[0].Object.ColorHue = Color.White;
                    }
                }
            }
            // AddIfNotPresent keeps each item in the watched list only once when it is shown
            // again.
            DXLinq.AddIfNotPresent(ZXCampaignState.CurrentCampaignState().NewsWatched, item.N);
            Clip.Visible = true;
            BackCard.Visible = true;
            DXObject_ProjectClip outgoing = Clip;
            DXObject_ProjectClip incoming = BackCard;
            // Index is negative only when no card has been shown yet. In that case nothing folds
            // away, and BackCard is simply placed on top.
            if (Index >= 0)
            {
                // BackCardOutgoing alternates which card goes out. On odd flips the back card leaves
                // and Clip comes in.
                BackCardOutgoing = !BackCardOutgoing;
                if (BackCardOutgoing)
                {
                    outgoing = BackCard;
                    incoming = Clip;
                }
                // If the previous selection was locked, that card was hidden, and it stays hidden
                // while it folds.
                outgoing.Visible = NewsItems[Index].Unlocked;
                int millis;
                // The fold squeezes the outgoing card's horizontal scale to 0 over 250 ms. At the
                // same time it moves the card's centre left by half its width, so the card
                // collapses toward its left edge and reveals the card beneath.
                outgoing.Animation = new DXAnimation();
                DXClip dXClip = outgoing.Animation.NewClip();
                millis = 250;
                dXClip.NewTransition(millis).RangeScaling = new DXRange<SizeF?>(new SizeF?(new SizeF(0f, Scale)));
                outgoing.Animation.NewClip().NewTransition(millis).DeltaCenter = new PointF?(new PointF(0f - outgoing.Width / 2f, 0f));
                // When the fold ends, the two cards swap Z order. The outgoing card gets its full
                // area and scale back, so it is ready to be filled and revealed on a later call.
                outgoing.Animation.OnFinished += new DXAnimation.Delegate_OnAnimationFinished(_ =>
                {
                    outgoing.Z = 0;
                    incoming.Z = 1;
                    outgoing.Area = Bounds;
                    outgoing.ScalingXY = Scale;
                });
                // The incoming card is reset right away. It lies below the folding card until the
                // finish handler raises it.
                incoming.Area = Bounds;
                incoming.ScalingXY = Scale;
            }
            else
            {
                incoming = BackCard;
                incoming.Z = 1;
                Clip.Z = 0;
                BackCardOutgoing = !BackCardOutgoing;
            }
            incoming.ChangeObjectText("NewsSubject", item.Title);
            incoming.ChangeObjectText("NewsText", item.Text);
            incoming.ChangeObjectText("NewsDate", item.DateText);
            incoming.ChangeObjectText("NewsNumber", item.NumberText);
            incoming.ChangeObjectText("NewsFrom", LookupText("@NewsFrom@"));
            incoming.ChangeObjectText("NewsTo", LookupText("@NewsTo@"));
            incoming.ChangeObjectText("NewsCC", LookupText("@NewsCC@"));
            // With no image, the picture object is left untouched and keeps whatever this card
            // showed before.
            item.Image?.SetImageFor(incoming["NewsPicture"]);
            DXTextObject dXTextObject = (DXTextObject)incoming["NewsText"];
            dXTextObject.TextRenderer = TextRenderer;
            dXTextObject.Area = TextBounds;
            // Every pass starts again from TextRenderer and TextBounds. Each try clones the base
            // renderer rather than rescaling the last one, so the scales do not compound. Try i
            // uses scale 1 - i*0.05, from 0.95 at i=1 down to 0.65 at i=7, while the widening of
            // the area by DXScene.Unit*5 does add up across tries.
            for (int i = 1; i < 8; i++)
            {
                if (dXTextObject.ComputeHeight(dXTextObject.Width) <= dXTextObject.Height)
                {
                    break;
                }
                dXTextObject.Area = dXTextObject.Area.Enlarge(DXScene.Unit * 5f, 0f);
                dXTextObject.TextRenderer = TextRenderer.Clone();
                dXTextObject.TextRenderer.Scale(1f - i * 0.05f);
            }
            // The selection is stored so the next call knows which item's card to fold away and
            // whether that card was visible.
            Index = ListView.SelectedIndex;
        }

        /// <summary>
        /// Passes the item at the list's selected index to NewsCallback.
        /// </summary>
        internal void OnNewsSelected(DXListView listView)
        {
            NewsCallback(NewsItems[ListView.SelectedIndex]);
        }

        /// <summary>
        /// Closes the dialog's parent window, passing null to Close.
        /// </summary>
        internal void OnCloseClicked(DXButton button)
        {
            ParentWindow.Close(null);
        }
    }

    private sealed class RankSelection
    {
        /// <summary>
        /// Must be assigned before ApplyRank(true), which reads its Rank.
        /// </summary>
        public SteamIntegration.Leaderboard RankSource;

        /// <summary>
        /// The leaderboard rank is kept only when the score was uploaded.
        /// </summary>
        internal void ApplyRank(bool uploaded)
        {
            if (uploaded)
            {
                leaderboardRank = RankSource.Rank;
            }
        }
    }

    /// <summary>
    /// Pairs a SectionType with its button and content object. It holds state only.
    /// </summary>
    private sealed class CampaignSection
    {
        private SectionType section;

        private DXButton button;

        private DXObject content;

        public CampaignSection(SectionType section)
        {
            Section = section;
        }

        public SectionType Section
        {
            get
            {
                return section;
            }
            set
            {
                section = value;
            }
        }

        public DXButton Button
        {
            get
            {
                return button;
            }
            set
            {
                button = value;
            }
        }

        public DXObject OContent
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }
    }

    /// <summary>
    /// Groups what is needed to reveal one mission on the map: the mission itself, its mission and
    /// swarm markers, a path object, and ornament objects to add and to remove. Both ornament lists
    /// start empty, but their setters accept any list, including null.
    /// </summary>
    private sealed class InfoUnveilMission
    {
        private ZXMission mission;

        private OMission oMission;

        private OMission oSwarm;

        private DXObject path;

        private List<DXObject> ornamentsToAdd = new List<DXObject>();

        private List<DXObject> ornamentsToRemove = new List<DXObject>();

        public ZXMission Mission
        {
            get
            {
                return mission;
            }
            set
            {
                mission = value;
            }
        }

        public OMission OMission
        {
            get
            {
                return oMission;
            }
            set
            {
                oMission = value;
            }
        }

        public OMission OSwarm
        {
            get
            {
                return oSwarm;
            }
            set
            {
                oSwarm = value;
            }
        }

        public DXObject Path
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }

        public List<DXObject> OrnamentsToAdd
        {
            get
            {
                return ornamentsToAdd;
            }
            set
            {
                ornamentsToAdd = value;
            }
        }

        public List<DXObject> OrnamentsToRemove
        {
            get
            {
                return ornamentsToRemove;
            }
            set
            {
                ornamentsToRemove = value;
            }
        }
    }

    private sealed class OControlRecruit
    {
    }

    /// <summary>
    /// Map marker for one mission that shows help text on hover. Its look depends on whether the
    /// campaign state reports the mission as available or completed, and on its type. baseContrast
    /// is the resting contrast that hover raises and lowers.
    /// </summary>
    private sealed class OMission : DXObject, IZXHelp
    {
        private ZXMission mission;

        private ZXHelp help;

        private float baseContrast = 1f;

        public ZXMission Mission
        {
            get
            {
                return mission;
            }
            private set
            {
                mission = value;
            }
        }

        /// <summary>
        /// The marker is a square 28 virtual units wide, and its ID is the mission ID. Colony and
        /// Special missions share one image and Tactic missions use another. All other types, Swarm
        /// included, use a third. A Z just below int.MaxValue puts the marker above objects with
        /// lower Z.
        /// </summary>
        public OMission(ZXMission mission, PointF center)
        {
            base.ID = mission.ID;
            Mission = mission;
            base.Size = new SizeF(DXScene.ScreenVirtualUnit * 28f, DXScene.ScreenVirtualUnit * 28f);
            base.Center = center;
            if (mission.MissionType == ZXMissionType.Colony || mission.MissionType == ZXMissionType.Special)
            {
                ImageCatalog.ImageCatalogPartA.GetGalleryImage8456179900383657724().SetImageFor(this);
            }
            else if (mission.MissionType == ZXMissionType.Tactic)
            {
                ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage36().SetImageFor(this);
            }
            else
            {
                ImageCatalog.ImageCatalogPartA.GetGalleryImage8522722577588344464().SetImageFor(this);
            }
            base.Z = int.MaxValue - 20000;
            RefreshAppearance();
        }

        /// <summary>
        /// Available swarms are drawn at neutral values. Other available missions get contrast
        /// 1.45, saturation 0.6 and brightness 0.92. Unavailable missions look neutral if completed
        /// and dimmed (0.9, 0.4, 0.9) if not. Clicks stay enabled in every case. The final contrast
        /// is saved as the hover base.
        /// </summary>
        public void RefreshAppearance()
        {
            if (ZXCampaignState.CurrentCampaignState().IsMissionAvailable(Mission))
            {
                if (Mission.MissionType == ZXMissionType.Swarm)
                {
                    base.Contrast = 1f;
                    base.Saturation = 1f;
                    base.Brightness = 1f;
                    base.MouseClickInteractionEnabled = true;
                }
                else
                {
                    base.Contrast = 1.45f;
                    base.Saturation = 0.6f;
                    base.Brightness = 0.92f;
                    base.MouseClickInteractionEnabled = true;
                }
            }
            else
            {
                base.MouseClickInteractionEnabled = true;
                if (ZXCampaignState.CurrentCampaignState().IsMissionCompleted(Mission))
                {
                    base.Contrast = 1f;
                    base.Saturation = 1f;
                    base.Brightness = 1f;
                }
                else
                {
                    base.Opacity = 1f;
                    base.Contrast = 0.9f;
                    base.Saturation = 0.4f;
                    base.Brightness = 0.9f;
                }
            }
            UpdateSwarmAnimation();
            baseContrast = base.Contrast;
        }

        /// <summary>
        /// Only swarm markers move. Each call draws a new delay, step time, pause and set of
        /// points, so separate swarms drift out of step with one another. The repeating curve
        /// starts at the centre and visits ten random points within 30 of it, pausing between 1800
        /// and 2300 ms after each. It then returns to the centre. The centre is captured when the
        /// animation is built, so moving the marker calls for a rebuild.
        /// </summary>
        public void UpdateSwarmAnimation()
        {
            if (Mission.MissionType == ZXMissionType.Swarm)
            {
                base.Animation.Clear();
                base.Animation.Delay = DXRandom.Global.Next(0, 500);
                if (base.Animation.Clips.Count != 0)
                {
                    return;
                }
                int millis = DXRandom.Global.Next(1000, 1250);
                float scaling = 2f;
                int num = DXRandom.Global.Next(1800, 2300);
                DXClip dXClip = base.Animation.NewClip(repeating: true);
                dXClip.Trajectory = DXClip.TypeOfTrayectory.Curve;
                dXClip.NewTransition(millis, scaling, force: true).RangeCenter = new DXRange<PointF?>(new PointF?(base.Center));
                for (int i = 0; i < 10; i++)
                {
                    dXClip.NewTransition(millis, scaling, force: true).RangeCenter = new DXRange<PointF?>(new PointF?(base.Center.GetRandom(30f)));
                    dXClip.NewTransition(num);
                }
                dXClip.NewTransition(millis, scaling, force: true).RangeCenter = new DXRange<PointF?>(new PointF?(base.Center));
            }
            else
            {
                base.Animation.Clear();
            }
        }

        /// <summary>
        /// When the demo flag is set, hover does nothing at all, including the base handler.
        /// </summary>
        protected override void OnMouseEnter()
        {
            if (GameMain.isDemoOverride)
            {
                return;
            }
            base.OnMouseEnter();
            // Hover adds 0.3 to the resting contrast. For example, an available non-swarm marker
            // at 1.45 shows 1.75, and leaving restores 1.45.
            base.Contrast = baseContrast + 0.3f;
        }

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            base.Contrast = baseContrast;
        }

        /// <summary>
        /// The help object is created once, with its title fixed at that time. Swarms get a shared
        /// localised name. The state, level and failure lines are rewritten on every call. Special
        /// missions get only their description and return before any state line is set.
        /// </summary>
        public ZXHelp GetHelp()
        {
            if (help == null)
            {
                string name = Mission.Name;
                if (Mission.MissionType == ZXMissionType.Swarm)
                {
                    name = LookupText("@CampaignMissionSwarmName@");
                }
                help = new ZXHelp(ZXAlignment.MiddleRight, name);
            }
            if (Mission.MissionType == ZXMissionType.Special)
            {
                help.Description = Mission.Description;
                return help;
            }
            // Completion here is read from the mission's own state (yellow-green). Availability is
            // read from the campaign state, shown in gold with the number of infections for
            // swarms. Anything else is shown grey as unveiled or not available.
            if (Mission.CurrentState.Completed)
            {
                help.ExtraTitle = "@CampaignMissionState@" + LookupText("@CampaignMissionCompleted@");
                help.ColorExtraTitle = Color.YellowGreen;
            }
            else if (ZXCampaignState.CurrentCampaignState().IsMissionAvailable(Mission))
            {
                help.ColorExtraTitle = Color.Gold;
                if (Mission.MissionType == ZXMissionType.Swarm)
                {
                    help.ExtraTitle = "@CampaignMissionState@" + string.Format(LookupText("@CampaignMissionSwarmToInfect@"), Mission.TotalSwarmInfected);
                }
                else
                {
                    help.ExtraTitle = "@CampaignMissionState@" + LookupText("@CampaignMissionReadyToPlay@");
                }
            }
            else
            {
                if (Mission.MissionType == ZXMissionType.Swarm)
                {
                    help.ExtraTitle = "@CampaignMissionState@" + LookupText("@CampaignMissionSwarmUnveiled@");
                }
                else
                {
                    help.ExtraTitle = "@CampaignMissionState@" + LookupText("@CampaignMissionNotAvailable@");
                }
                help.ColorExtraTitle = Color.Gray;
            }
            help.ExtraDescription = LookupText("@CampaignMissionSwarmLevel@") + ": " + Mission.Level + " : " + Mission.LevelAsStringSymbols;
            // The attempt count is set only once a mission has failed at least once.
            if (Mission.CurrentState.NTimesFailed > 0)
            {
                help.Error = "@CampaignMissionState@" + LookupText("@TotalAttemptsToCompleteTheObjectives@") + ": " + Mission.CurrentState.NTimesFailed;
            }
            return help;
        }

        protected override void OnRender()
        {
            base.OnRender();
            PointF scalingXY = new PointF(base.Parent.ScalingX, base.Parent.ScalingY);
            bool hasChildren = base.HasChildren;
        }
    }

    /// <summary>
    /// None is -1, so the other values are numbered from 0: Missions 0, Research 1, Hero 2.
    /// </summary>
    private enum SectionType
    {
        None = -1,
        Missions,
        Research,
        Hero
    }
}
