/*
 * Holds the content of one tooltip (title, key, description, cost, extra title and text, error,
 * rich texts) together with its placement and title colors. Instances come either from the
 * constructors or from DXPool through Create. OnPoolFree puts every field back to its starting
 * value so the object can be reused. IsSameAs compares two helps field by field. ZXHelpPlace is a
 * small holder of position, alignment and width that a help can carry as its Place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DXVision;

namespace ZX
{
    // Help info for a tooltip
    internal sealed class ZXHelp : IZXHelp, IDXPoolable
    {
        // Actual content
        private string                  m_Title;
        private ZXKeyboardCommand       m_KeyboardCommand;
        private string                  m_Description;
        private ZXResourcesCost?        m_ResourcesCost;
        private string                  m_ExtraTitle;
        private string                  m_ExtraDescription;
        private String                  m_Error;
        /// <summary>
        /// Starts false, but every constructor sets it to true, and so does OnPoolFree.
        /// </summary>
        private bool                    m_Enabled = false;
        // Where to place in the arranges
        private ZXHelpPlace             m_Place;
        /// <summary>
        /// Null means no alignment has been set.
        /// </summary>
        private ZXAlignment?            m_Alignment;
        private float                   m_ExtraWidth;
        // Special colors
        private System.Drawing.Color    m_ColorTitle       = System.Drawing.Color.White;
        private System.Drawing.Color    m_ColorExtraTitle  = System.Drawing.Color.White;
        private List<DXRichText>        m_RichTexts        = new List<DXRichText>();
        //-------------------------------------------------------
        public string                   Title              { get { return m_Title; } set { m_Title = value; } }
        /// <summary>
        /// Computed on every read from the primary key currently bound to KeyboardCommand, so it
        /// reflects the bindings at the moment of the read and nothing is stored.
        /// </summary>
        public string                   Key                { get { return TextHelper.ToDisplayName(KeyBindings.GetPrimaryKey(KeyboardCommand)); } }
        public ZXKeyboardCommand        KeyboardCommand    { get { return m_KeyboardCommand; } set { m_KeyboardCommand = value; } }
        public string                   Description        { get { return m_Description; } set { m_Description = value; } }
        public ZXResourcesCost?         ResourcesCost      { get { return m_ResourcesCost; } set { m_ResourcesCost = value; } }
        public string                   ExtraTitle         { get { return m_ExtraTitle; } set { m_ExtraTitle = value; } }
        public string                   ExtraDescription   { get { return m_ExtraDescription; } set { m_ExtraDescription = value; } }
        public String                   Error              { get { return m_Error; } set { m_Error = value; } }
        public ZXHelpPlace              Place              { get { return m_Place; } set { m_Place = value; } }
        public ZXAlignment?             Alignment          { get { return m_Alignment; } set { m_Alignment = value; } }
        public bool                     Enabled            { get { return m_Enabled; } set { m_Enabled = value; } }
        public System.Drawing.Color     ColorTitle         { get { return m_ColorTitle; } set { m_ColorTitle = value; } }
        public System.Drawing.Color     ColorExtraTitle    { get { return m_ColorExtraTitle; } set { m_ColorExtraTitle = value; } }
        public List<DXRichText>         RichTexts          { get { return m_RichTexts; } set { m_RichTexts = value; } }
        public float                    ExtraWidth         { get { return m_ExtraWidth; } set { m_ExtraWidth = value; } }
        //-------------------------------------------------------
        public ZXHelp() { Enabled = true; }
        /// <summary>
        /// Place defaults to null and Alignment stays null here. The next constructor does the
        /// reverse, setting Alignment and leaving Place null.
        /// </summary>
        public ZXHelp(string title, string description = null, string extraTitle = null, string extra = null, string error = null, ZXHelpPlace place = null) { Title = title; Description = description; ExtraDescription = extra; ExtraTitle = extraTitle; Error = error; Enabled = true; Place = place; }
        public ZXHelp(ZXAlignment alignment, string title, string description = null, string extraTitle = null, string extra = null, string error = null) { Alignment = alignment; Title = title; Description = description; ExtraDescription = extra; ExtraTitle = extraTitle; Error = error; Enabled = true; }

        // Create a new Help (allocated from the pool)
        public static ZXHelp Create()
        {
            // Takes the instance from DXPool instead of calling a constructor, so callers set the
            // fields they need.
            return DXPool.New<ZXHelp>();
        }
        #region Compare to another instance
        // Total compare (one content field at a time)
        public bool IsSameAs(ZXHelp other)
        {
            // Compare by alignment
            if (Alignment != other.Alignment) return false;
            // Compare by title
            if (Title != other.Title) return false;
            // Compare by description
            if (Description != other.Description) return false;
            // Compare by Extra Description
            if (ExtraDescription != other.ExtraDescription) return false;
            // Compare by Extra Title
            if (ExtraTitle != other.ExtraTitle) return false;
            // Compare by Error
            if (Error != other.Error) return false;
            // Compare by Enabled
            if (Enabled != other.Enabled) return false;
            // Compare by Keyboard Command
            if (KeyboardCommand != other.KeyboardCommand) return false;
            // Compare by Place
            if (Place != other.Place) return false;
            // Compare by Alignment
            if (Alignment != other.Alignment) return false;
            //-------------------------------------------------
            if (RichTexts.Count != other.RichTexts.Count) return false;
            // Rich texts must match position by position and are compared only by their Text.
            // Other DXRichText data is ignored, and the same texts in a different order count as
            // different.
            for (int c = 0; c < RichTexts.Count; c++)
            {
                // String != compares contents, so equal texts held in separate string objects
                // still match.
                if (RichTexts[c].Text != other.RichTexts[c].Text) return false;
            }
            //-------------------------------------------------
            return true;
        }
        #endregion

        /// <summary>
        /// Lets a ZXHelp serve as its own help source. It returns this same instance, not a copy.
        /// </summary>
        public ZXHelp GetHelp()
        {
            return this;
        }

        #region IDXPoolable
        /// <summary>
        /// Resets a returned instance so stale content does not show in the next tooltip. Enabled
        /// goes back to true to match the constructors. ExtraDescription, Error, colors, ExtraWidth
        /// and RichTexts are reset to their initial values as well.
        /// </summary>
        void IDXPoolable.OnPoolFree()
        {
            Title = null;
            KeyboardCommand = ZXKeyboardCommand.None;
            Description = null;
            ResourcesCost = null;
            ExtraTitle = null;
            ExtraDescription = null;
            Error = null;
            Place = null;
            Alignment = null;
            ExtraWidth = 0f;
            ColorTitle = System.Drawing.Color.White;
            ColorExtraTitle = System.Drawing.Color.White;
            // A new list replaces the old one instead of clearing it, so a list that other code
            // still holds keeps its items.
            RichTexts = new List<DXRichText>();
            Enabled = true;
        }

        /// <summary>
        /// Nothing needs preparing on allocation, because all reset work happens in OnPoolFree.
        /// </summary>
        void IDXPoolable.OnPoolNew() { }
        #endregion
    }

    // A helper class to easily create helps in different ways in the game
    internal sealed class ZXHelpPlace
    {
        private ZXAlignment     m_Alignment;
        private System.Drawing.PointF m_Position;
        private float           m_Width;
        //-------------------------------------------------------
        public ZXAlignment      Alignment   { get { return m_Alignment; } set { m_Alignment = value; } }
        public System.Drawing.PointF Position    { get { return m_Position; } set { m_Position = value; } }
        public float            Width       { get { return m_Width; } set { m_Width = value; } }
        //-------------------------------------------------------
        public ZXHelpPlace() { }
        /// <summary>
        /// Sets all three values at once. The parameterless constructor leaves Position at (0,0),
        /// Width at 0 and Alignment at its default.
        /// </summary>
        public ZXHelpPlace(System.Drawing.PointF position, ZXAlignment alignment, float width) { Position = position; Alignment = alignment; Width = width; }
    }
}
