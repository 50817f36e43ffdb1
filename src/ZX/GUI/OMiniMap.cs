/*
 * Draws a minimap that stacks per-cell bitmap layers (entities, shadow, fog) under a camera frame
 * and a radar border, and turns mouse input on it into camera moves or command targets. SetLevel
 * must run first: it sizes the control to the level's playable area, allocates the layer bitmaps
 * and raises the fog system's update flags so the layers are filled at the next render. On each
 * OnRender, UpdateMiniMap copies every layer whose flag the FogOfWarSystem has set into its bitmap
 * and reloads it into the GPU, then follows left-button capture to either drag the camera or hand
 * a target to the selection controller's pending command. Before each scene render, pooled
 * indicator objects are matched to the level state's minimap indicators. Points move between
 * minimap, scene and world-grid space through ChangeCoordinates and the DXWorldGrid helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using DXVision;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.GUI
{
    /// <summary>
    /// Scene object that owns all minimap layers; its layer images and Level stay unset until
    /// SetLevel runs.
    /// </summary>
    sealed class OMiniMap : DXObject
    {
        /// <summary>
        /// Set by SetLevel; ShowPing and UpdateMiniMap read its PlayableArea, so both need SetLevel
        /// to have run.
        /// </summary>
        DXLevel Level;

		/// <summary>
		/// A right click while a Unit is first in the selection sends the selection travelling to
		/// the clicked world point.
		/// </summary>
		protected override bool OnMouseRightDown()
		{
			if (CSelectable.GetFirstSelectedEntity() is Unit)
			{
				// Any exception from the conversion or the commands is swallowed unless a debugger
				// is attached, in which case it propagates.
				try
				{
					var location = PixelPointToObjectPoint(DXMouseState.Current.WindowPosition, false); //location relative to the mini map
					// Carries the point from the minimap's inner-area coordinates into the level's
					// playable-area coordinates, and the next line turns that scene point into a
					// world point.
					location = DXHelper_Point.ChangeCoordinates(location, InnerArea, LevelArea);
					location = DXWorldGrid.WorldPointFromScenePoint(location);
					var controller = SelectionController.GetInstance();
					controller.IssueCommandToSelected(ZXCommand.FindFirstCommand<Travel>(), location);
					var travelProxy = ZXCommand.FindFirstCommand<Travel>();
					// ToList takes a snapshot, so enumeration does not fail if executing a command
					// changes SelectedObjects.
					foreach (var item in CSelectable.SelectedObjects.ToList())
						if ((item.Entity as ZXEntity)?.GetCommandable() != null)
						{
							travelProxy.Execute((item.Entity as ZXEntity), (item.Entity as ZXEntity).GetCommandable().Target);
						}
				}
				catch when (!DXGame.IsDebuggerAttached)
				{
				}
			}
			return false;
		}

        /// <summary>
        /// Expose the layer bitmaps; they are null until SetLevel creates them and are replaced on
        /// each later SetLevel call.
        /// </summary>
        public DXImage ImageLayerEnergy => imagelayer_Energy;

        public DXImage ImageLayerShadow => shadowImage;

        public DXImage ImageLayerFog => fogImage;
        /// <summary>
        /// Length of the ping's shrink-in transition; the looping pulse clip uses it as its delay,
        /// so the pulse starts only after the shrink-in.
        /// </summary>
        static int miniMapIndicatorFadingOutTime = 400;
        /// <summary>
        /// Causes the minimap beacon to blink. The delay means how much time to wait between two blinks.
        /// </summary>
        internal void ShowPing(Point cell, string textAtCellToBlink, DXProjectImage miniMapIcon, int delayBetweenBlinks)
        {
            // Goes the opposite way from the mouse handlers: world cell to scene point, then
            // playable area to minimap inner area.
            var scenePoint = DXHelper_Point.ChangeCoordinates(DXWorldGrid.ScenePointFromWorldCell(cell), Level.PlayableArea, InnerArea);

            var scnObject = DXPool.New<DXObject>();
            scnObject.SaveInThePoolWhenRemovedFromScene = true;
            ImageCatalog.ImageGroupOne2.GetGalleryImage9638607684254058046().SetImageFor(scnObject);
            scnObject.Z = 15;
            AddObject(scnObject);
            scnObject.BlendMode = DXObject.TBlendMode.Additive;
            scnObject.Saturation = 1;
            // The marker is square and 12% of the minimap width; a 200-wide minimap gives a 24 by
            // 24 marker.
            scnObject.Width = Width * 0.12f;
            scnObject.Height = scnObject.Width;
            scnObject.Center = scenePoint;

            // First clip: scale falls from 30 to 0.8 over miniMapIndicatorFadingOutTime, then an
            // empty transition holds for delayBetweenBlinks.
            var clip1 = scnObject.Animation.NewClip(false, true);
            clip1.NewTransition(miniMapIndicatorFadingOutTime).RangeScalingXY = new DXRange<float?>(30f, 0.8f);
            clip1.NewTransition(delayBetweenBlinks);
            // Runs on its own clock rather than following game speed.
            scnObject.Animation.FollowGameSpeed = false;
            // Second clip starts after the shrink-in and pulses scale (0.8 to 1.2), brightness and
            // contrast over 500.
            var clip = scnObject.Animation.NewClip(true, false);
            clip.Delay = miniMapIndicatorFadingOutTime;
            var t = clip.NewTransition(500);
            t.RangeScalingXY = new DXRange<float?>(0.8f, 1.2f);
            t.RangeBrightness = new DXRange<float?>(1f, 1.3f);
            t.RangeContrast = new DXRange<float?>(1f, 2f);
            // The inverse transition is appended so each pulse returns to its starting values.
            clip.Transitions.Add(t.GetInverse());
        }

        #region Creation and Destruction

        /// <summary>
        /// Layer bitmaps have one pixel per grid cell; SetLevel disposes and recreates the entity
        /// and shadow images.
        /// </summary>
        DXImage fogImage, entitiesImage, shadowImage, radarLimit, imagelayer_Energy;
        Rectangle LevelArea;
        DXObject shadowLayer, entitiesLayer, mapLayers, cameraFrame, fogLayer, radarRectangle;
        FogOfWarSystem fogOfWarSystem;
        SelectionController selectionController;
        /// <summary>
        /// True while left-button input belongs to the minimap, either because the pointer is over
        /// it or because a drag started there.
        /// </summary>
        bool Capture;
        /// <summary>
        /// Pooled objects shown for minimap indicators; each one's Tag holds the indicator it
        /// mirrors.
        /// </summary>
        List<DXObject> indicatorObjects = new List<DXObject>();
        #endregion

        /// <summary>
        /// Builds the fixed layer tree: mapLayers holds shadow (Z 5), fog (Z 6) and entities (Z
        /// 10), and cameraFrame (Z 20) sits directly on the minimap; images are assigned later in
        /// SetLevel.
        /// </summary>
        public OMiniMap()
        {
            PixelAligned = true;
            mapLayers = new DXObject(StringTable.Lookup(-474366869));
            // Net effect of these four lines from a scale of 1: X becomes about 1.71, because the
            // X factor is √2/√2, and Y becomes 1.71/√2, about 1.21, so width and height scale in a
            // √2 to 1 ratio.
            mapLayers.ScalingY = mapLayers.ScalingY / (float)Math.Sqrt(2);
            mapLayers.ScalingX = mapLayers.ScalingX * (1.4142135623731f/ (float)Math.Sqrt(2)) ;
            mapLayers.ScalingX *= 1.71f;
            mapLayers.ScalingY *= 1.71f;
            mapLayers.PixelAligned = true;

            AddObject(mapLayers);
            shadowLayer = new DXObject();

            mapLayers.AddObject(shadowLayer);
            shadowLayer.Z = 5;
            shadowLayer.PixelAligned = true;

            fogLayer = new DXObject(StringTable.Lookup(-474366947));
            mapLayers.AddObject(fogLayer);
            fogLayer.Z = 6;
            fogLayer.PixelAligned = true;

            entitiesLayer = new DXObject();
            mapLayers.AddObject(entitiesLayer);
            entitiesLayer.Z = 10;
            entitiesLayer.PixelAligned = true;

            cameraFrame = new DXObject(StringTable.Lookup(-474366926));
            cameraFrame.Z = 20;
            cameraFrame.ImageFilter = DXObject.TImageFilter.None;
            cameraFrame.PixelAligned = true;

            AddObject(cameraFrame);

            MouseClickInteractionEnabled = true;

        }

        /// <summary>
        /// Stays true while a left-button drag started on the minimap is moving the camera, so the
        /// drag goes on after the pointer leaves PixelArea.
        /// </summary>
        bool Down = true;
        /// <summary>
        /// Shared scratch for the LockBits result in every ReCreate method.
        /// </summary>
        System.Drawing.Imaging.BitmapData bitmap_data;

        /// <summary>
        /// Maps a minimap inner-area point to a level scene point; it turns the camera frame's
        /// center into a new camera center.
        /// </summary>
        private PointF LevelPointFromMapPoint(PointF p)
        {
            return DXHelper_Point.ChangeCoordinates(p, base.InnerArea, LevelArea);
        }

        /// <summary>
        /// Maps a world cell to a minimap point; indicators are placed with it.
        /// </summary>
        private PointF MapPointFromLevelPoint(Point p)
        {
            var scenePoint = DXWorldGrid.ScenePointFromWorldCell(p);
            return DXHelper_Point.ChangeCoordinates(scenePoint, LevelArea, InnerArea);
        }

        /// <summary>
        /// Must run before the first render, since OnRender and ShowPing use Level, LevelArea and
        /// the bitmaps created here.
        /// </summary>
        public void SetLevel(DXLevel level, DXImage mapForeLimit)
		{
            radarLimit = mapForeLimit;
            Image = radarLimit;
            fogOfWarSystem = DXGame.Current.GetSystem<FogOfWarSystem>();
            Level = level;
            // Truncate drops the fraction of each coordinate and size of the playable area.
            LevelArea = Rectangle.Truncate(level.PlayableArea);

			this.Size = LevelArea.Size;

            // Frees the previous level's bitmap before a new one replaces it.
            if (entitiesImage != null)
            {
                entitiesImage.Dispose();
            }
            // One pixel per world-grid cell (NCells by NCells), filled from the fog system's
            // EntityColors array.
            entitiesImage = (DXImage)new Bitmap(DXWorldGrid.NCells, DXWorldGrid.NCells);
            entitiesLayer.ImageFilter = DXObject.TImageFilter.Bilinear;
            entitiesLayer.Border = new DXShaderEffect_Border(Color.Black, 1, DXShaderEffect_Border.TBorderUnit.Pixels, DXShaderEffect_Border.TBorderType.Outside);
            entitiesLayer.Area = base.InnerArea;
            entitiesLayer.Image = entitiesImage;
            // All layer images share this scale, so a change here must be copied to shadowLayer and
            // fogLayer.
            entitiesLayer.ScalingXY = 1f / Level.FactorPlayableArea;
            entitiesLayer.InheritImageAttributes = false;
            // Fills the bitmap now if EntityColors already exists; if not, it stays blank until a
            // flagged update.
            ReCreateMinimapLayerEntities();

            if (shadowImage != null)
            {
                shadowImage.Dispose();
            }
            shadowImage = (DXImage)new Bitmap(DXWorldGrid.NCells, DXWorldGrid.NCells);
            shadowLayer.ImageFilter = DXObject.TImageFilter.Bilinear;
            shadowLayer.Area = base.InnerArea;
            shadowLayer.Image = shadowImage;
            shadowLayer.ScalingXY = entitiesLayer.ScalingXY;
            shadowLayer.InheritImageAttributes = false;
            ReCreateShadowLayer();

            // Sized by the isometric grid's cell count and filled only when LayerEnergyUpdated is
            // raised; no layer object here shows it, and it is exposed only through
            // ImageLayerEnergy.
            imagelayer_Energy = (DXImage)new Bitmap(DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells);
            fogImage = (DXImage)new Bitmap(DXWorldGrid.NCells, DXWorldGrid.NCells);
            fogLayer.ImageFilter = DXObject.TImageFilter.Bilinear;
            fogLayer.Area = base.InnerArea;
            fogLayer.Image = fogImage;
            fogLayer.ScalingXY = entitiesLayer.ScalingXY;
            fogLayer.InheritImageAttributes = false;
            ReCreateFogLayer();

            // A transparent image with a one-pixel white inner border around the inner area, at Z
            // 1000, above the layers.
            radarRectangle = new DXObject(StringTable.Lookup(-474366943), DXImage.FromColor(Color.Transparent));
            radarRectangle.Area = base.InnerArea;
            radarRectangle.Z = 1000;
            radarRectangle.Border = new DXShaderEffect_Border(Color.White, 1, DXShaderEffect_Border.TBorderUnit.Pixels, DXShaderEffect_Border.TBorderType.Inside);
			radarRectangle.PixelAligned = true;
            radarRectangle.InheritImageAttributes = false;

            cameraFrame.Image = DXImage.FromColor(Color.Transparent);
            cameraFrame.Border = new DXShaderEffect_Border(Color.White, 1, DXShaderEffect_Border.TBorderUnit.Pixels, DXShaderEffect_Border.TBorderType.Inside);
            cameraFrame.InheritImageAttributes = false;

            AddObject(radarRectangle);

			// The cast gives null when the current game system is of another type.
			selectionController = GameMain.GetInstance().CurrentGameSystem as SelectionController;

            {
                // Pixel alignment is set again on every layer after their areas and images have
                // been assigned.
                cameraFrame.PixelAligned = true;
                mapLayers.PixelAligned = true;
                entitiesLayer.PixelAligned = true;
                shadowLayer.PixelAligned = true;
                fogLayer.PixelAligned = true;
                radarRectangle.PixelAligned = true;
            }

            //creates shadow and foreground images (drawn from the fog system's maps at the first render)
            fogOfWarSystem.LayerEntitiesUpdated = fogOfWarSystem.LayerShadowUpdated = true;
           
        }
        /// <summary>
        /// Copies the fog system's EntityColors straight into bitmap memory as 32-bit ARGB and
        /// reloads the image into the GPU; it returns without change if the array is missing or
        /// LockBits throws.
        /// </summary>
        private void ReCreateMinimapLayerEntities()
        {

            lock (entitiesImage)
            {
                if (fogOfWarSystem.EntityColors == null) return;
                var bitmap = entitiesImage.GetBitmap();
                try
                {
                    bitmap_data = bitmap.LockBits(new Rectangle(0, 0, DXWorldGrid.NCells, DXWorldGrid.NCells), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                }
                catch { return; }
                int[] ImageData = fogOfWarSystem.EntityColors;
                // 32bpp rows have no padding, so array index y*NCells + x becomes pixel (x, y);
                // with 128 cells, (3, 2) is index 259.
                int ImageLength = DXWorldGrid.NCells * DXWorldGrid.NCells;
                System.Runtime.InteropServices.Marshal.Copy(ImageData, 0, bitmap_data.Scan0, ImageLength);
                bitmap.UnlockBits(bitmap_data);
                // The pixels are uploaded after UnlockBits has committed them to the bitmap.
                entitiesImage.ReLoadInGPU();
            }

        }
     
        /// <summary>
        /// Same copy for shadowMap; when shadows are disabled or the map is missing, the last image
        /// stays.
        /// </summary>
        private void ReCreateShadowLayer()
        {
            if (!FogOfWarSystem.Current.ShadowEnabled) return;
            if (fogOfWarSystem.shadowMap == null) return;
            var bitmap = shadowImage.GetBitmap();
            bitmap_data = bitmap.LockBits(new Rectangle(0, 0, DXWorldGrid.NCells, DXWorldGrid.NCells), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] ImageData = fogOfWarSystem.shadowMap;
            int ImageLength = DXWorldGrid.NCells * DXWorldGrid.NCells;
            System.Runtime.InteropServices.Marshal.Copy(ImageData, 0, bitmap_data.Scan0, ImageLength);
            bitmap.UnlockBits(bitmap_data);
            shadowImage.ReLoadInGPU();
        }

        /// <summary>
        /// Through a raw pointer into the locked bitmap, writes each cell as opaque white if its
        /// energy value is above zero and black otherwise.
        /// </summary>
        private unsafe void ReCreateEnergyLayer()
        {
            var bitmap = imagelayer_Energy.GetBitmap();
            bitmap_data = bitmap.LockBits(new Rectangle(0, 0, DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            uint[,] imageData = fogOfWarSystem.energyMap;
            int length = DXIsometricGridObject.Current.NCells * DXIsometricGridObject.Current.NCells;
            int whiteColor = Color.White.ToArgb();
            int blackColor = Color.Black.ToArgb();
            int* BitmapBitsPointer = (int*)bitmap_data.Scan0.ToPointer();
            for (int i = 0; i < length; i++)
            {
                // Pixel i is column i % NCells, row i / NCells; with 100 cells, i = 250 reads
                // energyMap[50, 2].
                if (imageData[i % DXWorldGrid.NCells, i / DXWorldGrid.NCells] > 0)
                {
                    BitmapBitsPointer[i] = whiteColor;
                }
                else
                {
                    BitmapBitsPointer[i] = blackColor;
                }
            }
            bitmap.UnlockBits(bitmap_data);
            imagelayer_Energy.ReLoadInGPU();
        }

        /// <summary>
        /// Copies fogMap into the fog bitmap the same way; a null map leaves the previous image.
        /// </summary>
        private void ReCreateFogLayer()
        {
            if (fogOfWarSystem.fogMap == null) return;
            var bitmap = fogImage.GetBitmap();
            bitmap_data = bitmap.LockBits(new Rectangle(0, 0, DXIsometricGridObject.Current.NCells, DXIsometricGridObject.Current.NCells), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] ImageData = fogOfWarSystem.fogMap;
            int ImageLength = DXIsometricGridObject.Current.NCells * DXIsometricGridObject.Current.NCells;
            System.Runtime.InteropServices.Marshal.Copy(ImageData, 0, bitmap_data.Scan0, ImageLength);
            bitmap.UnlockBits(bitmap_data);
            fogImage.ReLoadInGPU();
        }
        /// <summary>
        /// Unsubscribing with a new Action works because delegate equality compares target and
        /// method.
        /// </summary>
        protected override void OnSceneAdded()
        {
            Scene.EventPreRender += new Action(HandlePreRender);
        }
        protected override void OnSceneRemoved()
        {
            Scene.EventPreRender -= new Action(HandlePreRender);
        }
        /// <summary>
        /// Matches indicatorObjects to the level state's indicator list: creates a pooled object
        /// for each new indicator, positions every one of them, then frees objects whose indicator
        /// is gone.
        /// </summary>
        private void UpdateMiniMapIndicators()
        {
            var indicators = ZXLevelState.GetCurrent().MiniMapIndicators;
            #region exists
            foreach (var indicator in indicators)
            {

                var sceneObj = this.objectOfIndicatorFor(indicator);
                // On first sight the object is set up once, tagged with its indicator, and given a
                // looping contrast pulse if Blink is set.
                if (sceneObj == null)
                {
                    sceneObj = DXPool.New<DXObject>();
                    sceneObj.InheritImageAttributes = false;
                    indicatorObjects.Add(sceneObj);
                    sceneObj.Tag = indicator;
                    indicator.ProjectImage.SetImageFor(sceneObj);
                    AddObject(sceneObj);
                    indicator.Setup(sceneObj);
                    sceneObj.MaxDimension = DXScene.ScreenVirtualUnit * 12;
                    // 0x7fffff9b is 100 below int.MaxValue, far above the layers' Z values of 5 to
                    // 1000.
                    sceneObj.Z = 0x7fffff9b;
                    if (indicator.Blink)
                    {
                        var clip = sceneObj.Animation.NewClip(true, false);
                        clip.NewTransition(60).RangeContrast = new DXRange<float?>(1f, 1.5f);
                        clip.NewTransition(60).RangeContrast = new DXRange<float?>(1.5f, 1f);
                    }
                }
                sceneObj.Center = MapPointFromLevelPoint(indicator.Cell);
                // An indicator at Point.Empty keeps its own image even when it lies outside the
                // map.
                if (base.InnerArea.Contains(sceneObj.Center) || indicator.Cell == Point.Empty)
                {
                    sceneObj.Angle = 0;
                    indicator.ProjectImage.SetImageFor(sceneObj);
                }
                else
                {

                    // Off-map indicators switch to another image, turned toward the side they lie
                    // beyond and clamped inside InnerArea.
                    ImageCatalog.ImageGroupOne2.GetGalleryImage2291273008201921936().SetImageFor(sceneObj);

                    // Checks run in order left, right, top, bottom and the first match wins; a
                    // point with X < 0 and Y < 0 gets 270.
                    if (sceneObj.X < 0) //left
                    {
                        sceneObj.Angle = 270;
                    }
                    else if (sceneObj.X > this.Width) //right
                    {
                        sceneObj.Angle = 90;
                    }
                    else if (sceneObj.Y < 0) //top
                    {
                        sceneObj.Angle = 0;
                    }
                    else if (sceneObj.Y > sceneObj.Height) //bottom
                    {
                        sceneObj.Angle = 180;
                    }
                    sceneObj.Center = DXHelper_Rectangle.RectConstrainedTo(sceneObj.Area, base.InnerArea).GetCenter();
                }
            }
            // Runs backwards so RemoveAt does not shift indices still to be visited.
            for (var i = indicatorObjects.Count - 1; i >= 0; i--)
            {
                var go = indicatorObjects[i];
                // Matches by reference on Tag: an indicator gone from the level state sends its
                // object back to the pool.
                if (!ZXLevelState.GetCurrent().MiniMapIndicators.Contains(go.Tag as ZXMiniMapIndicator))
                {
                    go.RemoveFromScene();
					DXPool.Free(go);
					indicatorObjects.RemoveAt(i);
                }
                go.Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// Linear search by Tag reference; null means the indicator has no object yet.
        /// </summary>
        private DXObject objectOfIndicatorFor(ZXMiniMapIndicator indicator)
        {
            return indicatorObjects.FirstOrDefault(x => x.Tag == indicator);
        }

        /// <summary>
        /// Refreshes layers and mouse handling after the base render, then sets the minimap's own
        /// contrast and brightness again every frame.
        /// </summary>
        protected override void OnRender()
        {
            base.OnRender();
            UpdateMiniMap();
            Contrast = 2f;
            Brightness = 0.975f;
        }

        private void UpdateMiniMap()
        {
            fogLayer.Visible = FogOfWarSystem.Current.FogEnabled;
            shadowLayer.Visible = FogOfWarSystem.Current.ShadowEnabled;
            mapLayers.Area = base.InnerArea;
            base.Clip = true;

            // Each Layer*Updated flag is cleared as its bitmap is rebuilt, so each change is
            // copied once.
            if (fogOfWarSystem.LayerEntitiesUpdated)
            {
                ReCreateMinimapLayerEntities();
                fogOfWarSystem.LayerEntitiesUpdated = false;
                entitiesLayer.Opacity = 1;
                entitiesLayer.ImageFilter = DXObject.TImageFilter.Bilinear;
                // Turns the square cell grid 45 degrees inside mapLayers, whose unequal X/Y
                // scaling then stretches it.
                entitiesLayer.Angle = 45;
                entitiesLayer.Area = entitiesLayer.Parent.InnerArea;
            }
            if (fogOfWarSystem.LayerFogUpdated)
            {
                fogOfWarSystem.LayerFogUpdated = false;
                ReCreateFogLayer();
                fogLayer.Angle = 45;
                fogLayer.Blur = 0.002f;
                fogLayer.Blur = 0f;
                fogLayer.ImageFilter = DXObject.TImageFilter.None;
            }
            if (fogOfWarSystem.LayerShadowUpdated)
            {
                fogOfWarSystem.LayerShadowUpdated = false;
                ReCreateShadowLayer();
                shadowLayer.Angle = 45;
                shadowLayer.Blur = 0.002f;
            }
            if (fogOfWarSystem.LayerEnergyUpdated)
            {
                fogOfWarSystem.LayerEnergyUpdated = false;
                ReCreateEnergyLayer();
            }
            radarRectangle.Area = base.InnerArea;
            entitiesLayer.Area = base.InnerArea;
            shadowLayer.Area = base.InnerArea;
            fogLayer.Area = base.InnerArea;
            // The frame follows the scene camera: CameraArea is mapped from playable-area to
            // inner-area coordinates and cut to whole units.
            cameraFrame.Area = Rectangle.Truncate(DXHelper_Rectangle.ChangeCoordinates(DXScene.Current.CameraArea, Level.PlayableArea, base.InnerArea));
            // With the GUI hidden, capture and drag state are reset and no mouse input is handled.
            if (!SelectionController.GetInstance().ISGUIVisible)
            {
                this.Capture = false;
                Down = false;
				return;
			}

			// Capture is taken only while the left button is up and the pointer is inside
			// PixelArea, so a press that starts elsewhere and then slides in is ignored.
			if (!Capture && !DXMouseState.Current.LeftButtonPressed)
				if (PixelArea.Contains(DXMouseState.Current.WindowPosition))
					Capture = true;

			if (Capture && !DXMouseState.Current.LeftButtonPressed) //Relocates the capture flag
				if (!PixelArea.Contains(DXMouseState.Current.WindowPosition))
					Capture = false;

			if (Capture)
			{
				if (DXMouseState.Current.LeftButtonPressed)
				{
					// Once a drag has started (Down), it keeps moving the camera even after the
					// pointer leaves PixelArea.
					if (Down || PixelArea.Contains(DXMouseState.Current.WindowPosition))
					{
						// A pending command that needs a target: the click gives a world position
						// instead of moving the camera, and capture ends so one click targets only
						// once.
						if (selectionController.SelectingTargetForCommand)
						{
							Down = false;
							Capture = false;

                            //targeting during command prepare
                            if (selectionController.activeCommand.CanTargetOnMiniMap)
                            {
                                var scenePoint = PixelPointToObjectPoint(DXMouseState.Current.WindowPosition, false); //location relative to the mini map
                                // Same minimap-to-world conversion as in OnMouseRightDown.
                                scenePoint = DXHelper_Point.ChangeCoordinates(scenePoint, InnerArea, LevelArea);
                                scenePoint = DXWorldGrid.WorldPointFromScenePoint(scenePoint);

                                selectionController.commandTarget.Reset();
                                selectionController.commandTarget.TargetPosition = scenePoint;

                                // Execution waits for the start of the next frame.
                                DXGame.Current.InvokeOnStartFrame(() =>
                                {
									selectionController.ExecuteSelectedCommand(true);
                                });
                            }
                            else
                            {
                                // Commands that cannot target on the minimap show a red message
                                // instead.
                                selectionController.ShowMessage(StringTable.Lookup(-474366510), Color.Red, 2000);
                            }
                            return;
						}
						else
						{
							// Camera drag: the frame is centered on the pointer, clamped inside
							// the map, and its center is turned into a level point for the
							// selection controller.
							Down = true;
							cameraFrame.Center = PixelPointToObjectPoint(DXMouseState.Current.WindowPosition, false);
							cameraFrame.Area = DXHelper_Rectangle.RectConstrainedTo(cameraFrame.Area, base.InnerArea);
							selectionController.NewCameraCenter = LevelPointFromMapPoint(cameraFrame.Center);
							// The frame is then rebuilt from the scene's current camera area
							// instead of the clamped position.
							cameraFrame.Area = Rectangle.Truncate(DXHelper_Rectangle.ChangeCoordinates(DXScene.Current.CameraArea, Level.PlayableArea, base.InnerArea));
							return;
						}
					}
				}
				// The button is up, or pressed outside the map with no drag: the drag state ends.
				Down = false;
			}

		}
        /// <summary>
        /// Target cursor while the active command takes a position (Position, EntityOrPosition or
        /// DistributedPosition); otherwise the normal cursor, also when no command is active.
        /// </summary>
        public override object Cursor
        {
            get
            {
                if (SelectionController.GetInstance().activeCommand == null)
                    return UiResources.CursorMap[ZXTypeOfCursor.Normal];
                if (SelectionController.GetInstance().activeCommand.TargetType == ZXTypeOfCommandTarget.DistributedPosition
                    || SelectionController.GetInstance().activeCommand.TargetType == ZXTypeOfCommandTarget.EntityOrPosition
                    || SelectionController.GetInstance().activeCommand.TargetType == ZXTypeOfCommandTarget.Position)
                    return UiResources.CursorMap[ZXTypeOfCursor.Target];
                return UiResources.CursorMap[ZXTypeOfCursor.Normal];
            }
        }
        /// <summary>
        /// updates the minimap indicators before the scene is rendered
        /// </summary>
        protected void HandlePreRender()
        {
            UpdateMiniMapIndicators();
        }
    }
}
