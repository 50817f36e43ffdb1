/*
 * Meter bar that floats above an entity and scales with camera zoom. The constructor fixes a base
 * width from the entity width and style. OnRender hides the bar when the camera is wider than 100
 * units, and otherwise rescales it whenever the camera width changes. On every render it places
 * the bar above the entity at the default-params height, with an extra vertical offset per
 * cellOffsetY.
 */
using DXPlatform;
using DXVision;
using ZX.Entities;

namespace ZX.GUI
{
    sealed class OEntityMeter : OMeter
    {
        #region Fields
        private DXEntity entity;
        private int cellOffsetY;
        private int cameraWidthCache;
        private int baseWidth = 10;
        #endregion
        #region Methods
        #region Constructors
        public OEntityMeter()
        {
        }
        public OEntityMeter(DXEntity entity, Style style, int cellOffsetY)
        {
            // The entity width times 30 is clamped to 30..300, so a 2-wide entity gives 60 and a
            // 20-wide one gives 300, before the virtual unit and style adjust it.
            baseWidth = (style.AdjustWidth((int)(DXScene.ScreenVirtualUnit *
                DXMath.Limit(
                    30,
                    (int)entity.Width * 30,
                    300))));
            base.Width = baseWidth;
            base.style = style;
            base.ApplyStyle();
            this.entity = entity;
            base.Z = 395_000_000;
            this.cellOffsetY = cellOffsetY;
            OnRender();
        }
        #endregion
        #region Protected Methods
        protected override void OnSceneAdded()
        {
            this.OnRender();
        }

        private void UpdateWidth()
        {
            // The width is recomputed only when the truncated camera width changes, using the same
            // scaling as OnRender but without hiding.
            if ((int)DXScene.Current.CameraArea.Width != cameraWidthCache)
            {
                cameraWidthCache = (int)DXScene.Current.CameraArea.Width;
                this.Width = baseWidth * DXMath.Limit(0.2f, 30.0f / cameraWidthCache, 1.5f);
                base.ApplyStyle();
            }
        }

        protected override void OnRender()
        {
            if ((int)DXScene.Current.CameraArea.Width != cameraWidthCache)
            {
                cameraWidthCache = (int)DXScene.Current.CameraArea.Width;
                // This return skips positioning for the frame. Later frames with the same camera
                // width skip this block, so the bar stays hidden while its position keeps
                // updating.
                if (DXScene.Current.CameraArea.Width > 100)
                {
                    this.Visible = false;
                    return;
                }
                else
                {
                    this.Visible = true;
                    // The scale is 30 divided by the camera width, clamped to 0.2..1.5; a camera
                    // 60 wide halves the width, and one 15 wide gives 1.5.
                    this.Width = baseWidth * DXMath.Limit(0.2f, 30.0f / cameraWidthCache, 1.5f);
                    base.ApplyStyle();
                }
            }

            var p = DXWorldGrid.ScenePointFromWorldPoint(entity.Position);
            p.Y -= ((entity as ZXEntity).GetDefaultParams().Height);
            p = DXIsometricGridObject.Current.ObjectPointToPixelPoint(p, true);
            // Each cellOffsetY step moves the bar down by 8 scene units, so several meters on one
            // entity can stack.
            p.Y += cellOffsetY * 8 * DXScene.Unit;
            this.Center = p;
        }
        #endregion
        #endregion
    }
}
