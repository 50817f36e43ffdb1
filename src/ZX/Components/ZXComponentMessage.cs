/*
 * Shows floating text above an entity in the isometric scene, either as one tinted label or as a
 * stack of lines that each carry an icon chosen from the tokens they contain. ShowMessage defers
 * its work to the start of a frame and attaches a new component to the entity. It then calls
 * OnSceneAdded to create the first text object and lays out the lines. Text objects are pooled in
 * mtextObjects and reused by line index on later calls. Each object is added to the grid scene
 * only when it is not already in one, and is given a rise, hold and fade animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXPlatform;
using DXVision;
using System.Drawing;

namespace ZX.Components
{
    internal class ZXComponentMessage : ZXComponent
    {
        /// <summary>
        /// Work is queued through InvokeOnStartFrame, so the component is added at the start of a
        /// frame. OnSceneAdded is called directly so the pool already holds one object before
        /// ShowMultilineMessage indexes into it.
        /// </summary>
        public static void ShowMessage(DXEntity pEntity, string pString, float pRangeY)
        {
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                var iCM = pEntity.AddComponent<ZXComponentMessage>();
                iCM.OnSceneAdded();
                iCM.ShowMultilineMessage(pString, pRangeY);
            });
        }

        public ZXComponentMessage()
        {

        }

        /// <summary>
        /// Single label used by ShowFloatingText; it is also slot 0 of mtextObjects.
        /// </summary>
        DXTextObject mtextObject;
        /// <summary>
        /// Pool indexed by line number in ShowMultilineMessage; it grows on demand.
        /// </summary>
        List<DXTextObject> mtextObjects = new List<DXTextObject>();

        private DXTextObject delCreateTextObject()
        {
            DXTextObject textObject = new DXTextObject();
            textObject.TextRenderer = GameProjects.TextRenderers.GetTextRenderer33();
            textObject.ColorHue = Color.LightGreen;
            textObject.Size = new SizeF(DXScene.ScreenVirtualUnit * 100, DXScene.ScreenVirtualUnit * 100);
            textObject.AdjustMode = DXTextAdjustMode.AsNeeded;
            textObject.State.AreaStyle = DXObjectState.TAreaStyle.NoFill | DXObjectState.TAreaStyle.BorderS;
            // Registers the new object in the pool, so each creation also fills the next line
            // slot.
            mtextObjects.AddIfNotPresent(textObject);
            return textObject;
        }

        protected override void OnCreateSceneObject(DXObjectState pObject)
        {
            
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            mtextObject = delCreateTextObject();
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            // Clearing the pool makes the next ShowMultilineMessage create fresh objects;
            // mtextObject itself is kept.
            mtextObjects.Clear();
        }

        public void ShowFloatingText(string pString)
        {
            if (GameMain.isDemoOverride)
                return;

            // The object is added to the grid only once; later calls reposition and re-text the
            // same object.
            if (mtextObject.Scene == null)
                DXIsometricGridObject.Current.AddObject(mtextObject);
            // Depth is a fixed offset plus the entity's grid Z, so the label's sorting follows the
            // entity's position.
            mtextObject.Z = 395000000 + DXWorldGrid.GetZ(Entity.Position);
            mtextObject.Text = pString;
            mtextObject.Create();
            mtextObject.Center = DXWorldGrid.ScenePointFromWorldPoint(Entity.Position);
            // Old clips are cleared so a repeated call restarts the animation instead of queueing
            // it. The clip fades in while rising by 0.3 virtual units, holds for 2000, then fades
            // out over 500.
            mtextObject.Animation.Clips.Clear();
            DXClip iClip = mtextObject.Animation.NewClip(false);
            DXTransition iTrans = iClip.NewTransition(500, -1);
            iTrans.RangeCenter = new DXRange<PointF?>(mtextObject.Center, mtextObject.Center.Add(0, -DXScene.ScreenVirtualUnit * 0.3f));
            iTrans.RangeOpacity = new DXRange<float?>(0, 1);
            iClip.NewTransition(2000, 0);
            iClip.NewTransition(500).RangeOpacity = new DXRange<float?>(0);

            // Empire text is tinted; the else branch resets hue and saturation because the same
            // object is reused for other text.
            if (pString.Contains("#AddEmpire"))
            {
                mtextObject.HueRotation = -60;
                mtextObject.Saturation = 5;
            }
            else
            {
                mtextObject.HueRotation = 0;
                mtextObject.Saturation = 1;
            }
        }

        public void ShowMultilineMessage(string pString, float pRangeY)
        {
            if (pString == null)
                return;

            if (GameMain.isDemoOverride)
                return;

            pString = pString.Trim();

            // Each line of the trimmed text gets its own text object; i is both the pool index and
            // the row offset.
            var iStrings = pString.Split(true, '\n');
            int i = 0;

            foreach (var iString in iStrings)
            {
                // Creates objects until index i exists; starting with one pooled object, a
                // three-line message creates slots 1 and 2.
                if (mtextObjects.Count <= i)
                    delCreateTextObject();
                var iTextObject = mtextObjects[i];

                if (iTextObject.Scene == null)
                    DXIsometricGridObject.Current.AddObject(iTextObject);

                iTextObject.Z = 395000000 + DXWorldGrid.GetZ(Entity.Position);
                // Overrides the bordered style and AsNeeded mode set at creation, since slot 0 is
                // shared with ShowFloatingText.
                iTextObject.State.AreaStyle = DXObjectState.TAreaStyle.None;
                iTextObject.AdjustMode = DXTextAdjustMode.Fit;
                var iSize = new Size(80, 28).Scale(DXScene.Unit);
                iTextObject.Size = iSize;
                // Caps the label's size at twice pRangeY, the same value that sets the rise height
                // below.
                iTextObject.MaxDimension = 2 * pRangeY;

                // Empire lines use GetTextRenderer35; all other lines share GetTextRenderer34.
                if (iString.Contains("#AddEmpire"))
                    iTextObject.TextRenderer = GameProjects.TextRenderers.GetTextRenderer35();
                else
                    iTextObject.TextRenderer = GameProjects.TextRenderers.GetTextRenderer34();

                // Starts from a default icon, and each matching token overrides it. The checks run
                // in order, so the last match wins: a line holding both the gold token and
                // "#AddEmpire" gets the empire icon. Research and empire tokens are compared raw,
                // as produced by GetPointTypeName, while the others are compared after
                // translation.
                var iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage9186897308380152537();
                if (iString.Contains(Translate("#AddBonusItem")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage2610047494485088934();
                if (iString.Contains(Translate("#AddGold")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage2605110460013755061();
                if (iString.Contains(Translate("#AddRelics")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage1601083956943152388();
                if (iString.Contains(Translate("#AddPopulation")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage1219200380291644176();
                if (iString.Contains(Translate("#AddDestruct")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage6168374861891654690();
                if (iString.Contains(Translate("#AddAlienDNA")))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage35();
                if (iString.Contains("#AddResearchPoints"))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.GetGalleryImage581758809578716979();
                if (iString.Contains("#AddEmpire"))
                    iBgTexture = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage33();

                // The first child serves as the icon. It is created and sized to the text height
                // only when missing; afterwards it is only repositioned and restyled.
                var iBgObject = iTextObject.Children.FirstOrDefault();
                if (iBgObject == null)
                {
                    iBgObject = new DXObject(iBgTexture);
                    iBgObject.MaxDimension = iTextObject.Height * 1.1f;
                    iTextObject.AddObject(iBgObject);
                }
                // The icon's bottom-left sits at the text's inner bottom-right corner, and the
                // text is right-aligned toward it.
                iBgObject.BottomLeft = iTextObject.InnerBottomRight.Add(0, -0);
                iBgObject.Contrast = 1;
                iTextObject.TextRenderer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                iTextObject.TextRenderer.Padding = new RectangleF();
                // Strips every token so only the rest of the line is shown, for example "+5
                // #AddEmpire" becomes "+5 " next to the empire icon.
                iTextObject.Text = iString.Replace(Translate("#AddStart"), "").
                    Replace(Translate("#AddBonusItem"), "").
                    Replace(Translate("#AddGold"), "").
                    Replace(Translate("#AddRelics"), "").
                    Replace(Translate("#AddPopulation"), "").
                    Replace(Translate("#AddAlienDNA"), "").
                    Replace(Translate("#AddDestruct"), "").
                    Replace("#AddResearchPoints", "").
                    Replace("#AddEmpire", "");
                iTextObject.TextRenderer.ColorBackground = null;

                // Resets the tint that ShowFloatingText may have left on a shared object.
                iTextObject.Saturation = 1;
                iTextObject.HueRotation = 0;
                iTextObject.ColorHue = Color.White;

                iTextObject.Create(iSize);
                // Centres the label on the entity's scene point and shifts it left by half its
                // width. Row i then moves down by i heights, so the lines stack downward.
                iTextObject.Center = DXWorldGrid.ScenePointFromWorldPoint(Entity.Position.Add(0, 0)).Add(-iTextObject.Width / 2, 0);
                iTextObject.Y += iTextObject.Height * i;
                iTextObject.Animation.Clips.Clear();
                DXClip iClip = iTextObject.Animation.NewClip(false);
                // The animation does not follow game speed, so its timing stays the same whatever
                // speed the game runs at.
                iTextObject.Animation.FollowGameSpeed = false;
                DXTransition iTrans = iClip.NewTransition(500, -1);
                // The label rises by 1.5 * pRangeY while fading in; with pRangeY 20 it climbs 30.
                iTrans.RangeCenter = new DXRange<PointF?>(iTextObject.Center, iTextObject.Center.Add(0, -1.5f * pRangeY));
                iTrans.RangeOpacity = new DXRange<float?>(0, 1);
                iClip.NewTransition(2000, 0);
                iClip.NewTransition(500).RangeOpacity = new DXRange<float?>(0);
                i++;
            }
        }
    }
}
