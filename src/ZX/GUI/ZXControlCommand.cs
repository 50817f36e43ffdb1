/*
 * Models one button cell of the command grid: a scene clip built from a catalog clip, whose back,
 * overlay, image and text children are looked up once and then redrawn from this object's state.
 * Callers set the properties (Tag, Image, Text, Visible, Enabled, Selected, Count and the rest),
 * and nothing changes on screen until Refresh runs. Refresh picks the back image from Tag (a
 * ZXCommand or a ZXCommandCategory) or from Image, and shows Text instead when no image results.
 * It then sets opacity, contrast, brightness and hue from Visible, Enabled, Selected and
 * Iluminated, and it writes some of those flags back as it goes. Reset clears the state but does
 * not redraw.
 */
using System.Linq;
using DXVision;
using System.Drawing;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;

namespace ZX.GUI
{
    internal sealed class ZXControlCommand
    {
        private string m_Text;
        private DXProjectImage m_Image;
        private RectangleF? m_ImageArea = null;
        private bool m_Visible;
        private bool m_Enabled;
        private bool m_Selected;
        private bool m_Iluminated;
        /// <summary>
        /// Starts at 1; Refresh sets it back to 1 whenever the cell is hidden, and Reset does the
        /// same.
        /// </summary>
        private int m_Count = 1;
        /// <summary>
        /// DXKeys.None means there is no fixed key, so Key and MatchesKey use the binding of
        /// m_KeyboardCommand.
        /// </summary>
        private DXKeys m_FixedKey = DXKeys.None;
        public DXKeys Key
        {
            get 
            {
                // A fixed key takes priority; only when it is None is the primary key bound to the
                // keyboard command returned.
                return m_FixedKey != DXKeys.None ? m_FixedKey : KeyBindings.GetPrimaryKey(m_KeyboardCommand);
            }
        }

        public bool MatchesKey(DXKeys key)
        {
            // With a fixed key only that exact key matches; otherwise any key bound to the
            // keyboard command matches, not just the primary one.
            return m_FixedKey != DXKeys.None ? m_FixedKey == key : KeyBindings.IsBoundTo(key, m_KeyboardCommand);
        }

        private ZXKeyboardCommand m_KeyboardCommand;
        private bool m_ShowCount;
        private ZXDynamicHelp m_Help;
        private object m_Tag;
        /// <summary>
        /// User defined text to draw. This text will only be rendered if there is no image to draw.
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// Background image
        /// </summary>
        public DXProjectImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public RectangleF? ImageArea
        {
            get { return m_ImageArea; }
            set { m_ImageArea = value; }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        /// <summary>
        /// If is enabled will be rendered with all options shown.
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public bool Iluminated
        {
            get { return m_Iluminated; }
            set { m_Iluminated = value; }
        }
        public int Count
        {
            get { return m_Count; }
            set { m_Count = value; }
        }
        public DXKeys FixedKey
        {
            get { return m_FixedKey; }
            set { m_FixedKey = value; }
        }
        /// <summary>
        /// A default keyboard key to be used to set this command.
        /// </summary>
        public ZXKeyboardCommand KeyboardCommand
        {
            get { return m_KeyboardCommand; }
            set { m_KeyboardCommand = value; }
        }
        public bool ShowCount
        {
            get { return m_ShowCount; }
            set { m_ShowCount = value; }
        }
        public ZXDynamicHelp Help
        {
            get { return m_Help; }
            set { m_Help = value; }
        }

        /// <summary>
        /// Tag to store a ZXCommand.
        /// </summary>
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        private DXObject_ProjectClip m_ScnObject;
        private DXObject m_ObjectBack;
        private DXObject m_ObjectImage;
        private DXObject m_ObjectOverlay;
        private DXTextObject m_ObjectText;

        public ZXControlCommand(SizeF size)
        {
            // The clip is created at the size the grid computes for each cell; Refresh depends on
            // it having the four named children looked up there.
            m_ScnObject = ClipCatalog.ClipGroup10.GetClip07().GetDXObject(size, 0);
            // Refresh later replaces this Tag with Help, which is null for a new command.
            m_ScnObject.Tag = this;

            Count = 1;
            KeyboardCommand = ZXKeyboardCommand.None;
            Refresh();
        }

        public DXObject_ProjectClip ScnObject
        {
            get { return m_ScnObject; }
        }

        public void Refresh()
        {
            // The children are looked up on the first Refresh only and cached; the cast requires
            // the text child to be a DXTextObject.
            if (m_ObjectBack == null)
            {
                m_ObjectBack = m_ScnObject[StringTable.Lookup(-474367312)];
                m_ObjectOverlay = m_ScnObject[StringTable.Lookup(-474367299)];
                m_ObjectImage = m_ScnObject[StringTable.Lookup(-474366570)];
                m_ObjectText = (DXTextObject)m_ScnObject[StringTable.Lookup(-474373475)];
            }

            // Null when Tag holds a category, any other object or nothing, which sends control to
            // the later branches.
            ZXCommand cmd = m_Tag as ZXCommand;

            // The overlay and blend mode are reset on every call, so an overlay or Screen blend
            // from an earlier Tag does not carry over.
            m_ObjectOverlay.Visible = false;
            m_ObjectBack.BlendMode = DXObject.TBlendMode.Normal;

            // No branch shown changes this from 1, so the cell and back opacities it feeds stay at
            // 1.
            float opacity = 1;
            ZXEntity owner = CSelectable.GetFirstSelectedEntity();
            // Clears any veteran effect first; the command branches below apply it again only when
            // their case calls for it.
            CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, null, false);
            if (cmd != null)
            {
                // The back image is cleared before drawing, so if nothing is selected or the
                // command has no minimap image, the back stays empty and the text fallback below
                // is used.
                m_ObjectBack.Image = null;
                m_ObjectBack.ImageArea = null;

                //draw command depending on the type
                if (owner != null)
                    cmd.GetMinimapImage(owner)?.SetImageFor(m_ObjectBack);
                else
                    m_ObjectBack.Image = null;

                // The type chain picks an overlay icon for technologies, upgrades, buy, sell and
                // slot extraction. Train and ContractMercenary set no overlay and only apply a
                // veteran effect. For Train that needs a Human that can be a veteran and the
                // level's AllUnitsVeteran flag.
                if (cmd is Technology)
                {
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage6096801790250671043().SetImageFor(m_ObjectOverlay);
                    m_ObjectOverlay.Visible = true;
                }
                else if (cmd is Upgrade)
                {
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage11700432670700567().SetImageFor(m_ObjectOverlay);
                    m_ObjectOverlay.Visible = true;
                }
                else if (cmd is BuyCommand)
                {
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage1187048147517558447().SetImageFor(m_ObjectOverlay);
                    m_ObjectOverlay.Visible = true;
                }
                else if (cmd is SellCommand)
                {
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage3955418735836860310().SetImageFor(m_ObjectOverlay);
                    m_ObjectOverlay.Visible = true;
                }
                else if (cmd is ExtractFromUnitHolderSlot)
                {
                    ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage37().SetImageFor(m_ObjectOverlay);
                    m_ObjectOverlay.Visible = true;

                    //show the veteran tag of the unit in the slot in case the owner its a CUnitsHolder
                    ZXEntity owner_ = CSelectable.GetFirstSelectedEntity();
                    // The slot's veteran badge is shown only when exactly one entity is selected
                    // and it has a CUnitsHolder; NSlot picks the slot entity.
                    if (owner_ != null && CSelectable.SelectedObjects.Count == 1 && owner_.GetComponent<CUnitsHolder>() != null)
                    {
                        ZXEntity ent = (ZXEntity)owner_.GetComponent<CUnitsHolder>().GetSlotEntity(((ExtractFromUnitHolderSlot)cmd).NSlot);
                        if (ent != null)
                            CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, ent, false);
                        else
                            CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, null, false);
                    }
                    else
                        CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, null, false);
                }
                else if (cmd is Train)
                {
                    //if this unit is a veteran
                    if ((cmd as Train).Entity is Human && ((cmd as Train).Entity as Human).CanBeVeteran == true && ZXLevelState.GetCurrent().AllUnitsVeteran == true)
                        CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, (cmd as Train).Entity as Human, true);
                    else
                        CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, null, false);
                }
                else if (cmd is ContractMercenary)
                {
                    // Requires the hired entity to be a Unit that can be a veteran; it is then
                    // passed on cast to Human.
                    if (((cmd as ContractMercenary).Entity as Unit) != null && ((cmd as ContractMercenary).Entity as Unit).CanBeVeteran == true)
                        CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, ((cmd as ContractMercenary).Entity as Unit) as Human, true);
                    else
                        CVeteranUnit.ApplyVeteranEffect(m_ObjectBack, null, false);
                }
            }
            //draw help/categories if no command being rendered.
            else if (m_Tag is ZXCommandCategory)
            {
                // Each category gets its own back image, and any other category value gets the
                // default image in the final else.
                ZXCommandCategory cat = (ZXCommandCategory)m_Tag;
                if (cat == ZXCommandCategory.Industry)
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage1849873236356222150().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Colonists)
                    ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage31().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Deffense)
                    ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage27().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Energy)
                    ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage34().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Military)
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage5210535968325598442().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Resources)
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage1341294966863521162().SetImageFor(m_ObjectBack);
                else if (cat == ZXCommandCategory.Bonus)
                    ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage25().SetImageFor(m_ObjectBack);
                else
                    ImageCatalog.ImageCatalogPartA.GetGalleryImage344011913891046144().SetImageFor(m_ObjectBack);
                
                // Category icons are drawn with Screen blending instead of the Normal mode set
                // above.
                m_ObjectBack.BlendMode = DXObject.TBlendMode.Screen;
                opacity = 1f;
            }
            else if (Image != null)
                Image.SetImageFor(m_ObjectBack);
            else m_ObjectBack.Image = null;

            //if no image draw text
            if (m_ObjectBack.Image == null)
            {
                // The text is shown only when the branches above left the back without an image.
                m_ObjectText.Text = Text;
                m_ObjectText.Visible = true;
                // The back and the text are shown one at a time, never both.
                m_ObjectBack.Visible = false;
            }
            else
            {
                m_ObjectText.Visible = false;
                m_ObjectBack.Visible = true;
            }

            // Hidden cells are drawn with the image child at 0.35 opacity instead of 0.5.
            if (Visible)
            {
                m_ScnObject.Opacity = opacity;

                m_ScnObject.Brightness = 1;
                m_ObjectImage.Opacity = 0.5f;
            }
            else
            {
                m_ObjectImage.Opacity = 0.35f;
                m_ScnObject.Opacity = opacity;
                // Because this runs before the Enabled check below, a hidden cell is always drawn
                // disabled. Example: Visible false sets Enabled false, so the disabled branch
                // applies contrast 0.5 and keeps image opacity 0.35.
                Enabled = false;//reset command to certanity
                Text = null;
                ShowCount = false;
                Count = 1;

                m_ScnObject.Brightness = 1f;
            }

            // The scene object's Tag carries the help content, not this control.
            m_ScnObject.Tag = Help;
            // A null text clears the count label; otherwise it shows Count, for example "3".
            if (!ShowCount)
                m_ScnObject.ChangeObjectText(StringTable.Lookup(-474367319), null);
            else
                m_ScnObject.ChangeObjectText(StringTable.Lookup(-474367319), Count.ToString());

            // Enabled cells keep full saturation. Selected or hovered cells get contrast 1.35 and
            // image opacity 0.8, and the others get 1.0 and 0.4.
            if (Enabled == true)
            {
                m_ScnObject.Saturation = 1;

                float contrast = 1;
                if (Selected == true || Iluminated == true)
                {
                    m_ObjectImage.Opacity = 0.8f;
                    contrast += 0.35f;
                }
                else
                    m_ObjectImage.Opacity = 0.4f;

                m_ScnObject.Contrast = contrast;

                m_ObjectBack.Opacity = opacity;
                m_ObjectBack.Saturation = 1;

                m_ScnObject.Brightness = 1f;
                m_ScnObject.ColorHue = Color.White;
            }
            else
            {
                // A disabled cell cannot stay selected or lit, so both flags are cleared here and
                // are still false on the next Refresh.
                Iluminated = false;
                Selected = false;

                // The disabled look is lower contrast, back opacity 0.8, brightness 0.9 and a
                // yellow-green hue.
                m_ScnObject.Contrast = 0.5f;
                m_ObjectBack.Opacity = 0.8f;
                m_ObjectBack.Saturation = 1;

                m_ScnObject.Brightness = 0.9f;
                m_ScnObject.ColorHue = Color.YellowGreen;
            }
        }

        /// <summary>
        /// Returns the cell to its empty state without redrawing it, so Refresh must follow.
        /// ShowCount and Iluminated are not reset here.
        /// </summary>
        public void Reset()
        {
            Selected = false;
            Enabled = false;
            Text = null;
            Count = 1;
            Tag = null;
            Image = null;
            ImageArea = null;
            Visible = false;
            Help = null;
            KeyboardCommand = ZXKeyboardCommand.None;
            FixedKey = DXKeys.None;
        }
    }
}
