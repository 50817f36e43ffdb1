/*
 * Builds and positions one shared tooltip panel from a ZXHelp description. Both public Show
 * overloads return early in demo override mode or when input is disabled. They then normally call
 * ShowToolTip, which creates the single Instance on first use, sets its width, runs SetMetrics to
 * fill and stack the text fields, and reattaches the panel to the current scene; the
 * object-anchored overload skips this step when the same help is already shown. Show then moves an
 * anchor of the panel onto a point or onto an edge of another object. Hide detaches the panel from
 * its scene but keeps Instance for reuse.
 */
using DXVision;
using DXVision.GUI;
using System.Collections.Generic;
using System.Drawing;

namespace ZX.GUI
{
    internal sealed class OToolTip: DXObject
    {
        /// <summary>
        /// Horizontal inset of text fields from the panel edges. SetMetrics overwrites it with 5
        /// times DXScene.ScreenVirtualRatio on every call, so the initial 5 holds only until the
        /// first layout.
        /// </summary>
        public static float Margin=5;
        /// <summary>
        /// Vertical gap used between some stacked blocks and below the last one; rescaled like
        /// Margin in SetMetrics.
        /// </summary>
        public static float Spacing = 5;

        /// <summary>
        /// Clip loaded in the constructor that holds the frame, the scanlines and the named text
        /// objects; the Dxt_ fields below are looked up in it by ID.
        /// </summary>
        private DXObject_ProjectClip DXClip;
        private DXTextObject Dxt_Title;
        private DXTextObject Dxt_Description;
        private DXTextObject Dxt_KeyText;
        private DXTextObject Dxt_ResourcesCosts;
        private DXTextObject Dxt_ExtraTitle;
        private DXTextObject Dxt_ExtraDescription;
        private DXTextObject Dxt_Error;
        /// <summary>
        /// Created by SetMetrics for the first help that has rich texts and reused afterwards;
        /// hidden when a later help has none.
        /// </summary>
        private DXRichTextObject Dxt_RichText;
        /// <summary>
        /// The help last laid out by SetMetrics; the object-anchored Show compares against it to
        /// decide whether the panel must be rebuilt.
        /// </summary>
        private ZXHelp ptp_ToolTip = null; // To store the text

        /// <summary>
        /// Cost lines cloned from Dxt_ResourcesCosts and kept between calls; SetMetrics detaches
        /// all of them first and reattaches only those it fills.
        /// </summary>
        private List<DXTextObject> Dxt_RessourceCostTexts = new List<DXTextObject>();

        /// <summary>
        /// Loads the clip at the current screen ratio, swaps its frame for a smart frame anchored
        /// on all sides at 70% opacity, and caches the named text objects. An ID missing from the
        /// clip, or not a DXTextObject, leaves its field null through the as cast.
        /// </summary>
        public OToolTip()
        {
            ID="zx_ViewToolTip";
            Z = 2147483537;

            DXClip = ClipCatalog.ClipGroup10.GetClip56().GetDXObject(DXScene.ScreenVirtualRatio, 0);

            foreach (DXObject d in DescendantsZAscending)
            {
                d.PixelVisibilityMode = TPixelVisibilityMode.VisibleBecauseSceneIsVisible;
            }

            AddObject(DXClip);
            // Taille de rendu
            Size = DXClip.Size;
            PixelVisibilityMode = TPixelVisibilityMode.VisibleBecauseSceneIsVisible;
            State.AreaStyle = DXObjectState.TAreaStyle.FromAncestor;

            // On met la zone de la trame en ([0,0],[1,1]) pour ne pas influencer le ratio donc les Anchor calculées 
            DXSmartFrame DXFArea = new DXSmartFrame(ImageCatalog.ImageGroupTwo2.GetImage5947445704165372801());
            // Anchored on all four sides, so the frame stretches with its parent when the clip
            // area changes.
            DXFArea.State.Anchors = DXObjectState.TAnchor.LEFT | DXObjectState.TAnchor.TOP | DXObjectState.TAnchor.RIGHT | DXObjectState.TAnchor.BOTTOM;
            // On met une taille cette fois, on l'aurait fait par défaut dans le Reset d'area ...
            DXFArea.SetSizeReScalingChildren(new SizeF(DXScene.Unit*20, DXScene.Unit*20));
   
            // Runs after SetSizeReScalingChildren, so it sees the frame at its 20 by 20 Unit size.
            DXFArea.State.SetCurrentAreaForAnchorChilds();
            DXFArea.Opacity = 0.7f;
            // Replaces the clip object with ID zx_tt_frame by this frame; SetMetrics later reaches
            // it through DXClip["zx_tt_frame"].
            DXClip.ChangeObjectBy("zx_tt_frame", DXFArea);

            // Called after the swap, so the new frame is already part of the clip when it runs.
            DXClip.State.SetCurrentAreaForAnchorChilds();

            // DXText_Title
            Dxt_Title = DXClip.GetObjectFromID("zx_tt_title") as DXTextObject;
            // DXText_Description
            Dxt_Description = DXClip.GetObjectFromID("zx_tt_text") as DXTextObject;
            // DXText_Key
            Dxt_KeyText = DXClip.GetObjectFromID("zx_tt_key") as DXTextObject;
            // DXText_Ressources
            Dxt_ResourcesCosts = DXClip.GetObjectFromID("zx_tt_resscost") as DXTextObject;
            // DXText_ExtraTitle
            Dxt_ExtraTitle = DXClip.GetObjectFromID("zx_tt_extra") as DXTextObject;
            // DXText_ExtraDescription
            Dxt_ExtraDescription = DXClip.GetObjectFromID("zx_tt_extratext") as DXTextObject;
            // DXText_Error
            Dxt_Error = DXClip.GetObjectFromID("zx_tt_error") as DXTextObject;

            PixelAligned = true;
        }

        /// <summary>
        /// Single shared panel, created on the first ShowToolTip and kept after Hide; ShowToolTip
        /// and Hide touch it under a lock on the OToolTip type.
        /// </summary>
        public static OToolTip Instance = null;
        public static bool isShowing = false;
        /// <summary>
        /// Width must be set before SetMetrics, because every text field width is derived from it.
        /// A width of 0 means the default: with ScreenVirtualRatio 1.5 and ExtraWidth 20 the panel
        /// gets 200*1.5+20 = 320.
        /// </summary>
        private static void ShowToolTip(ZXHelp help, float width)
        {
            lock(typeof(OToolTip))
            {
                if (Instance == null)
                    Instance = new OToolTip();
                if (width == 0)
                    width = 200 * DXScene.ScreenVirtualRatio;
                width += help.ExtraWidth;

                Instance.Width = width;

                Instance.SetMetrics(help);
                // Detached first so that DXScene.Current ends up as the panel's only parent, even
                // when it was still shown in another scene.
                if(Instance.Parent != null)
                {
                    Instance.RemoveFromParent();
                }
                DXScene.Current.AddObject(Instance);
            }
        }

        /// <summary>
        /// Detaches the panel from its scene without clearing Instance, so the next Show reuses it;
        /// does nothing before the first Show.
        /// </summary>
        public static void Hide()
        {
            lock(typeof(OToolTip))
            {
                if(Instance != null) Instance.RemoveFromScene();
            }

        }

        /// <summary>
        /// Places the panel next to FromObject. A help with a Place ignores FromObject, where and
        /// width and goes through the point overload instead. If the panel already holds an equal
        /// help, it is only brought back into the current scene without a rebuild; help.Alignment,
        /// when set, overrides where.
        /// </summary>
        public static void Show(ZXHelp help, DXObject FromObject, ZXAlignment where, float width)
        {
            if (GameMain.isDemoOverride || !DXGame.Current.InputEnabled)
                return;
            if (help.Place!=null)
            {
                Show(help, help.Place.Position, help.Place.Alignment, help.Place.Width);
                return;
            }

            // Logged on every call that gets this far, that is for each help without a Place.
            DXHelper_Console.Debug_WriteLine("OLoDToolTip is still used ", new object[0]);

            if (Instance != null && Instance.ptp_ToolTip.IsSameAs(help))
            {
                // Revier a Scene Courante
                if (Instance.Scene != DXScene.Current)
                    DXScene.Current.AddObject(Instance);
            }
            else
                ShowToolTip(help, width);

            if (help.Alignment.HasValue)
                where = help.Alignment.Value;

            // Each case puts the opposite side of the panel on FromObject's matching inner point,
            // converted to pixels, so the panel opens outside the object. TopLeft puts the panel's
            // bottom-left on the object's top-left, so it opens above; MiddleLeft puts its
            // middle-right there, so it opens to the left; Center overlaps. Values not listed
            // leave the position unchanged.
            switch (where)
            {
                case ZXAlignment.TopLeft:
                    Instance.BottomLeft = FromObject.ObjectPointToPixelPoint(FromObject.InnerTopLeft);
                    break;
                case ZXAlignment.TopCenter:
                    Instance.BottomCenter = FromObject.ObjectPointToPixelPoint(FromObject.InnerTopCenter);
                    break;
                case ZXAlignment.TopRight:
                    Instance.BottomRight = FromObject.ObjectPointToPixelPoint(FromObject.InnerTopRight);
                    break;

                case ZXAlignment.BottomLeft:
                    Instance.TopLeft = FromObject.ObjectPointToPixelPoint(FromObject.InnerBottomLeft);
                    break;
                case ZXAlignment.BottomCenter:
                    Instance.TopCenter = FromObject.ObjectPointToPixelPoint(FromObject.InnerBottomCenter);
                    break;
                case ZXAlignment.BottomRight:
                    Instance.TopRight = FromObject.ObjectPointToPixelPoint(FromObject.InnerBottomRight);
                    break;

                case ZXAlignment.MiddleLeft:
                    Instance.MiddleRight = FromObject.ObjectPointToPixelPoint(FromObject.InnerMiddleLeft);
                    break;
                case ZXAlignment.MiddleRight:
                    Instance.MiddleLeft = FromObject.ObjectPointToPixelPoint(FromObject.InnerMiddleRight);
                    break;

                case ZXAlignment.Center:
                    Instance.Center = FromObject.ObjectPointToPixelPoint(FromObject.InnerCenter);
                    break;

            }
            // Fits the final area into DXScreenParameters.Current.RenderArea; the point overload
            // has no such step.
            Instance.Area = Instance.Area.RectConstrainedTo(DXScreenParameters.Current.RenderArea);
        }

        /// <summary>
        /// Puts the panel's own anchor named by alignment exactly on where. Unlike the object
        /// overload, it always rebuilds through ShowToolTip and applies neither help.Alignment nor
        /// the render area constraint.
        /// </summary>
        public static void Show(ZXHelp help, PointF where, ZXAlignment alignment, float width)
        {
            if (GameMain.isDemoOverride || !DXGame.Current.InputEnabled)
                return;
            ShowToolTip(help, width);

            switch (alignment)
            {
                case ZXAlignment.TopLeft:
                    Instance.TopLeft = where;
                    break;
                case ZXAlignment.TopCenter:
                    Instance.TopCenter = where;
                    break;
                case ZXAlignment.TopRight:
                    Instance.TopRight = where;
                    break;

                case ZXAlignment.BottomLeft:
                    Instance.BottomLeft = where;
                    break;
                case ZXAlignment.BottomCenter:
                    Instance.BottomCenter = where;
                    break;
                case ZXAlignment.BottomRight:
                    Instance.BottomRight = where;
                    break;

                case ZXAlignment.MiddleLeft:
                    Instance.MiddleLeft = where;
                    break;
                case ZXAlignment.MiddleRight:
                    Instance.MiddleRight = where;
                    break;

                case ZXAlignment.Center:
                    Instance.Center = where;
                    break;

            }
        }


        /// <summary>
        /// Lays the blocks out top to bottom with a running curY that starts at Spacing: title,
        /// resource costs, description, extra title, extra description, error, then rich text. An
        /// absent part is hidden and takes no space. The panel height becomes the last bottom plus
        /// Spacing. Text heights are recomputed only when a text actually changes.
        /// </summary>
        private void SetMetrics(ZXHelp help)
        {
            ptp_ToolTip = help;
            Margin = 5 * DXScene.ScreenVirtualRatio;
            Spacing = 5 * DXScene.ScreenVirtualRatio;

            // Only the width is set here; the title keeps the Y it has in the clip, and curY moves
            // below its bottom.
            Dxt_Title.Width = Width - (2 * Margin);

            float curY = Spacing;
            if (ptp_ToolTip.Title != null)
            {
                Dxt_Title.Visible = true;
                Dxt_Title.Text = ptp_ToolTip.Title;
                curY = Dxt_Title.Bottom + Spacing;
                Dxt_Title.ColorHue = ptp_ToolTip.ColorTitle;
            }
            else
            {
                Dxt_Title.Visible = false;
            }

            // Right-aligned at Width - Margin on the row the clip gives it, and curY is not
            // advanced.
            if (ptp_ToolTip.Key!=null)
            {
                Dxt_KeyText.Text = ptp_ToolTip.Key;
                Dxt_KeyText.Visible = true;
                Dxt_KeyText.Width = Dxt_KeyText.ComputeWidth();
                Dxt_KeyText.Right = Width - Margin;
            }
            else
            {
                Dxt_KeyText.Visible = false;
            }

            // Every cached line is detached first, so lines left over from a previous help with
            // more costs do not stay visible.
            foreach(DXTextObject costText in Dxt_RessourceCostTexts)
            {
                costText.RemoveFromParent();
            }

            Dxt_ResourcesCosts.Width = Width - (2 * Margin);
            // The template line stays hidden; only its clones show costs.
            Dxt_ResourcesCosts.Visible = false;
            // Zero costs are skipped: costs 0, 50, 0, 20 give two lines, each placed at the
            // current curY.
            if (ptp_ToolTip.ResourcesCost.HasValue) // Objet avec ressources
            {
                // resourceIndex is the resource index and advances even for skipped zero costs, so both the
                // cache slot and the GetAvailableByIndex lookup stay indexed by resource rather than by visible
                // line.
                int resourceIndex = -1;
                foreach (StringValueInt sv in ptp_ToolTip.ResourcesCost.Value.AllResources)
                {
                    resourceIndex++;
                    if (sv.Value==0)
                        continue;
                    string TxtToAdd = null;
                    DXTextObject Dt = null;
                    // Reuses a cached line when the cache is long enough; otherwise it clones the
                    // template with its area, attaches the clone and caches it.
                    if(Dxt_RessourceCostTexts.Count>resourceIndex)
                    {
                        Dt = Dxt_RessourceCostTexts[resourceIndex];
                        Dt.RemoveFromParent();
                        AddObject(Dt);
                    }
                    else
                    {
                        Dt = Dxt_ResourcesCosts.Clone() as DXTextObject;
                        Dt.Area = Dxt_ResourcesCosts.Area;
                        Dt.RemoveFromParent();
                        AddObject(Dt);
                        Dxt_RessourceCostTexts.Add(Dt);
                    }
                    Dt.Y = curY;
                    Dt.Visible = true;
                    // A cost greater than what GetAvailableByIndex returns for this resource is shown in red, and
                    // one less than or equal to it in green.
                    if (sv.Value > ZXLevelState.GetCurrent().GetAvailableByIndex(resourceIndex))
                    {
                        TxtToAdd = string.Format(zcDynamicTranslationLoDTOOLTIP.zcDynamicTranslationLoDTOOLTIP_JustNeededRessourceWithoutEnoughAvailable, sv.Text, sv.Value);
                        Dt.ColorHue = Color.Salmon; // Manquant
                    }
                    else
                    {
                        TxtToAdd = string.Format(zcDynamicTranslationLoDTOOLTIP.zcDynamicTranslationLoDTOOLTIP_JustNeededRessource, sv.Text, sv.Value);
                        Dt.ColorHue = Color.Lime; // Disponible
                    }

                    if (Dt.Text != TxtToAdd)
                    {
                        Dt.Text = TxtToAdd;
                        Dt.Height = Dt.ComputeHeight(Dt.Width);
                    }
                    
                    // The next line starts 3 Units above this one's bottom, which packs
                    // consecutive cost lines tighter.
                    curY = Dt.Bottom-(DXScene.Unit*3);
                }
                // One Spacing gap after the cost block as a whole.
                curY += Spacing;
            }

            // Description
            if (ptp_ToolTip.Description != null)
            {
                Dxt_Description.Width = Width - (2 * Margin);
                Dxt_Description.Visible = true;
                if (Dxt_Description.Text != ptp_ToolTip.Description)
                {
                    Dxt_Description.Text = ptp_ToolTip.Description;
                    Dxt_Description.Height = Dxt_Description.ComputeHeight(Dxt_Description.Width);
                }
                // Followed by Spacing; the extra title, extra description and error blocks below
                // are stacked with no gap.
                Dxt_Description.Y = curY ;
                curY = Spacing + Dxt_Description.Bottom ;
            }
            else
            {
                Dxt_Description.Visible = false;
            }

            // Titre supplementaire
            if (ptp_ToolTip.ExtraTitle != null)
            {
                Dxt_ExtraTitle.Width = Width - (2 * Margin);
                Dxt_ExtraTitle.Visible = true;
                if (Dxt_ExtraTitle.Text != ptp_ToolTip.ExtraTitle)
                {
                    Dxt_ExtraTitle.Text = ptp_ToolTip.ExtraTitle;
                    Dxt_ExtraTitle.Height = Dxt_ExtraTitle.ComputeHeight(Dxt_ExtraTitle.Width);
                }
                Dxt_ExtraTitle.Y = curY;
                curY = Dxt_ExtraTitle.Bottom;
                Dxt_ExtraTitle.ColorHue = ptp_ToolTip.ColorExtraTitle;
            }
            else
            {
                Dxt_ExtraTitle.Visible = false;
            }
            // Description supp
            if (ptp_ToolTip.ExtraDescription != null)
            {
                Dxt_ExtraDescription.Width = Width - (2 * Margin);
                Dxt_ExtraDescription.Visible = true;
                if (Dxt_ExtraDescription.Text != ptp_ToolTip.ExtraDescription)
                {
                    Dxt_ExtraDescription.Text = ptp_ToolTip.ExtraDescription;
                    Dxt_ExtraDescription.Height = Dxt_ExtraDescription.ComputeHeight(Dxt_ExtraDescription.Width);
                }
                Dxt_ExtraDescription.Y = curY ;
                curY = Dxt_ExtraDescription.Bottom;
            }
            else
            {
                Dxt_ExtraDescription.Visible = false;
            }

            // Affichage d'une erreur
            if (ptp_ToolTip.Error != null)
            {
                Dxt_Error.Width = Width - (2 * Margin);
                Dxt_Error.Visible = true;
                if (Dxt_Error.Text != ptp_ToolTip.Error)
                {
                    Dxt_Error.Text = ptp_ToolTip.Error;
                    Dxt_Error.Height = Dxt_Error.ComputeHeight(Dxt_Error.Width);
                }
                Dxt_Error.Y = curY ;
                curY = Dxt_Error.Bottom;
            }
            else
            {
                Dxt_Error.Visible = false;
            }


            // The rich text is cleared and refilled from help.RichTexts on every call, and Update
            // is called before curY reads its Bottom.
            if (ptp_ToolTip.RichTexts.Count>0)
            {
                // On genere l'objet rich text une seule fois
                if (Dxt_RichText == null)
                {
                    Dxt_RichText = new DXRichTextObject("zx_ttiphelp_txt", null, Width - (2 * Margin));
                    Dxt_RichText.X = Dxt_Error.X;
                    // Added to the error field's parent at the error field's X, so it lines up
                    // with the other text blocks.
                    Dxt_Error.Parent.AddObject(Dxt_RichText);
                }
                // Raised 3 Units, like the cost lines.
                Dxt_RichText.Y = curY- (DXScene.Unit * 3);
                Dxt_RichText.Visible = true;
                Dxt_RichText.Clear();
                foreach (DXRichText dxrt in ptp_ToolTip.RichTexts)
                    Dxt_RichText.AddText(dxrt);
                Dxt_RichText.Update();
                Dxt_RichText.ColorHue = Color.White;
                    
                curY = Dxt_RichText.Bottom;
                Dxt_RichText.Z = 1;
            }
            else
            {
                if (Dxt_RichText != null)
                    Dxt_RichText.Visible = false;
            }


            // Fin
            Height = curY + Spacing;

            // The frame is fitted to the inner area only after Height is final; the scanlines get
            // the width less 20 Units.
            DXClip["zx_tt_frame"].Area = InnerArea;

            DXClip["zx_tt_frame"].Opacity = 0.95f;
            DXClip["zx_tt_scanlines"].Width = Width - DXScene.Unit*20;
            // Runs last, once Width and Height are final.
            State.SetCurrentAreaForAnchorChilds();
        }

    }


}
