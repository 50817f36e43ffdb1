/*
 * Holds the settings for an in-game message window: its title, text, optional picture, a built-in
 * sound clip or custom sound file, an animation, the text alignment and the window kind.
 * ExpandableObjectConverter lets a property grid show an instance as a nested, expandable property
 * of its owner. The Category attributes group the fields into Message, Sound, Animation and Format
 * sections. The field initialisers supply the defaults that the optional-argument constructor
 * keeps for anything it does not set. ToString builds the short summary used when the object is
 * shown as one line of text.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ZX.Editor
{
    /// <summary>
    /// Makes a property grid show this object as an expandable node instead of a single uneditable
    /// value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXWindowMessage
    {
        private string imageFile;
        private string title;
        private string text;

        private ZXCustomEventSoundType customEventSound = ZXCustomEventSoundType.Informative;
        private string customSoundFile;
        private ZXWindowAnimationType animationType = ZXWindowAnimationType.Blend;
        private ContentAlignment _textAlignment = ContentAlignment.TopLeft;
        /// <summary>
        /// Left uninitialised, so it starts as Normal, the first member of TypeOfWindow.
        /// </summary>
        private TypeOfWindow typeOfwindow;

        public enum TypeOfWindow
        {
            Normal,
            SpecialMapSign
        }

        public ZXWindowMessage()
        {
        }

        /// <summary>
        /// Sets only title, text, sound clip and picture; CustomSoundFile stays null, AnimationType
        /// stays Blend, TextAlignment stays TopLeft and WindowType stays Normal.
        /// </summary>
        public ZXWindowMessage(string title, string text = null,
            ZXCustomEventSoundType customEventSound = ZXCustomEventSoundType.Informative,
            string imageFile = null)
        {
            this.Title = title;
            this.Text = text;

            this.CustomEventSound = customEventSound;

            this.ImageFile = imageFile;

        }


        [Description("You can show a custom PNG picture here. Write the file name of the picture to show. It must be in the same folder as the project file. Example: 'MyHeader.png'")]
        [Category("Message")]        
        [DisplayName("Picture")]                
        public string ImageFile
        {
            get { return this.imageFile; }
            set { this.imageFile = value; }
        }

        [DisplayName("Title")]                
        [Description("The window message title.")]
        [Category("Message")]        
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }


        [Description("The window message text.")]
        [Category("Message")]
        [DisplayName("Text")]        
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }


        [Description("This sound clip will be played when the window is displayed. Selecte the one that better correspong to the mood of the message.")]
        [Category("Sound")]
        [DisplayName("Sound Clip")]        
        public ZXCustomEventSoundType CustomEventSound
        {
            get { return this.customEventSound; }
            set { this.customEventSound = value; }
        }


        [Description("You can specify a custom sound file to play when the window is opened. The file must be in mp3 or ogg and be located in the same folder as the project. Example: 'HelloVoice.mp3'")]
        [Category("Sound")]
        [DisplayName("Custom Sound File")]        
        public string CustomSoundFile
        {
            get { return this.customSoundFile; }
            set { this.customSoundFile = value; }
        }

        [DisplayName("Animation")]
        [Category("Animation")]        
        [Description("Type of animation used when displaying the window message. Use None if you wish to show it without any delay.")]
        public ZXWindowAnimationType AnimationType
        {
            get { return this.animationType; }
            set { this.animationType = value; }
        }
        

        [DisplayName("Text Alignment")]        
        [Description("Select the text alignment inside the window.")]
        [Category("Format")]        
        public ContentAlignment TextAlignment
        {
            get { return this._textAlignment; }
            set { this._textAlignment = value; }
        }


        [DisplayName("Window Type")]
        [Category("Format")]        
        [Description("Select the window type.")]            
        public TypeOfWindow WindowType
        {
            get { return this.typeOfwindow; }
            set { this.typeOfwindow = value; }
        }



        public override string ToString()
        {
            // Only the case where both are null gives "(No content)"; an empty title with null
            // text falls through and gives "''".
            if (this.Title == null && this.Text == null)
            {
                return "(" + "No content" + ")";
            }
            // The title is always quoted, and the text is added only when it has visible
            // characters: Title "Hi" with Text "There" gives "'Hi' 'There'", and with Text "  "
            // gives "'Hi'".
            return "'" + this.Title + (string.IsNullOrWhiteSpace(this.Text) ? "'" : "' '" + this.Text + "'");
        }

    }
}
