// Stand-in for the DXVision engine: one timed step of an animation clip. It moves the object's values from a start
// to an end value (ranges) or by a delta over its duration; a range with one value goes from the current value to it.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXTransition
    {
        public int Duration { get; set; }
        /// <summary>Easing: 0 linear, above 0 starts slow, below 0 ends slow.</summary>
        internal float Speed { get; set; }
        internal bool Force { get; set; }

        public DXRange<float?> RangeOpacity { get; set; }
        public DXRange<float?> RangeScalingXY { get; set; }
        public DXRange<float?> RangeBrightness { get; set; }
        public DXRange<float?> RangeContrast { get; set; }
        public DXRange<float?> RangeSaturation { get; set; }
        public DXRange<float?> RangeBlur { get; set; }
        public DXRange<Color?> RangeHue { get; set; }
        public DXRange<PointF?> RangeCenter { get; set; }
        public DXRange<PointF?> RangeLocation { get; set; }
        public DXRange<PointF?> RangeTileOffset { get; set; }
        public DXRange<SizeF?> RangeScaling { get; set; }
        public DXRange<RectangleF?> RangeArea { get; set; }
        public DXRange<RectangleF?> RangeImageArea { get; set; }
        public float? DeltaAngle { get; set; }
        public PointF? DeltaCenter { get; set; }

        // Values captured when the transition starts on an object.
        private float? _sOpacity, _eOpacity, _sScaling, _eScaling, _sBright, _eBright, _sContrast, _eContrast, _sSat, _eSat, _sBlur, _eBlur, _sAngle;
        private Color? _sHue, _eHue;
        private PointF? _sCenter, _eCenter, _sLocation, _eLocation, _sTile, _eTile, _sDeltaCenter;
        private SizeF? _sScalingXY2, _eScalingXY2;
        private RectangleF? _sArea, _eArea, _sImageArea, _eImageArea;

        internal DXTransition(int duration, float speed = 0, bool force = false)
        {
            Duration = duration;
            Speed = speed;
            Force = force;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>The same transition played backwards (each range's ends swapped, deltas negated).</summary>
        public DXTransition GetInverse()
        {
            var t = new DXTransition(Duration, -Speed, Force)
            {
                RangeOpacity = Inverse(RangeOpacity),
                RangeScalingXY = Inverse(RangeScalingXY),
                RangeBrightness = Inverse(RangeBrightness),
                RangeContrast = Inverse(RangeContrast),
                RangeSaturation = Inverse(RangeSaturation),
                RangeBlur = Inverse(RangeBlur),
                RangeHue = Inverse(RangeHue),
                RangeCenter = Inverse(RangeCenter),
                RangeLocation = Inverse(RangeLocation),
                RangeTileOffset = Inverse(RangeTileOffset),
                RangeScaling = Inverse(RangeScaling),
                RangeArea = Inverse(RangeArea),
                RangeImageArea = Inverse(RangeImageArea),
                DeltaAngle = -DeltaAngle,
                DeltaCenter = DeltaCenter.HasValue ? new PointF(-DeltaCenter.Value.X, -DeltaCenter.Value.Y) : (PointF?)null,
            };
            return t;
        }

        private static DXRange<T> Inverse<T>(DXRange<T> r)
        {
            return r == null ? null : new DXRange<T>(r.Last, r.First);
        }

        private static void Ends<T>(DXRange<T?> r, T current, out T? start, out T? end) where T : struct
        {
            start = null;
            end = null;
            if (r == null) return;
            if (r.First.HasValue && r.Last.HasValue) { start = r.First; end = r.Last; }
            else if (r.First.HasValue) { start = current; end = r.First; }
            else if (r.Last.HasValue) { start = current; end = r.Last; }
        }

        /// <summary>Captures the start values from the object when the transition begins.</summary>
        internal void Engine_Start(DXObject o, DXObjectState s)
        {
            float opacity = o != null ? o.Opacity : s.Opacity;
            Ends(RangeOpacity, opacity, out _sOpacity, out _eOpacity);
            Ends(RangeScalingXY, o != null ? o.ScalingX : 1f, out _sScaling, out _eScaling);
            Ends(RangeBrightness, s.Brightness, out _sBright, out _eBright);
            Ends(RangeContrast, s.Contrast, out _sContrast, out _eContrast);
            Ends(RangeSaturation, s.Saturation, out _sSat, out _eSat);
            Ends(RangeBlur, o != null ? o.Blur : 0f, out _sBlur, out _eBlur);
            Ends(RangeHue, s.ColorHue, out _sHue, out _eHue);
            PointF center = o != null ? o.Center : new PointF(s.Area.X + s.Area.Width / 2, s.Area.Y + s.Area.Height / 2);
            Ends(RangeCenter, center, out _sCenter, out _eCenter);
            Ends(RangeLocation, s.Area.Location, out _sLocation, out _eLocation);
            Ends(RangeTileOffset, o != null ? o.TileOffset : PointF.Empty, out _sTile, out _eTile);
            Ends(RangeScaling, o != null ? new SizeF(o.ScalingX, o.ScalingY) : new SizeF(1, 1), out _sScalingXY2, out _eScalingXY2);
            Ends(RangeArea, s.Area, out _sArea, out _eArea);
            Ends(RangeImageArea, o?.ImageArea ?? RectangleF.Empty, out _sImageArea, out _eImageArea);
            _sAngle = o?.Angle;
            _sDeltaCenter = DeltaCenter.HasValue ? center : (PointF?)null;
        }

        /// <summary>The eased progress for a time inside the transition.</summary>
        internal float Engine_Factor(double time)
        {
            if (Duration <= 0) return 1f;
            float t = (float)Math.Max(0, Math.Min(1, time / Duration));
            if (Speed > 0) return (float)Math.Pow(t, 1 + Speed);
            if (Speed < 0) return 1 - (float)Math.Pow(1 - t, 1 - Speed);
            return t;
        }

        /// <summary>Writes the values at progress f (0..1) into the object (or only its state when no object).</summary>
        internal void Engine_Apply(DXObject o, DXObjectState s, float f)
        {
            if (_eOpacity.HasValue) { float v = L(_sOpacity.Value, _eOpacity.Value, f); if (o != null) o.Opacity = v; else s.Opacity = v; }
            if (_eBright.HasValue) s.Brightness = L(_sBright.Value, _eBright.Value, f);
            if (_eContrast.HasValue) s.Contrast = L(_sContrast.Value, _eContrast.Value, f);
            if (_eSat.HasValue) s.Saturation = L(_sSat.Value, _eSat.Value, f);
            if (_eHue.HasValue) s.ColorHue = L(_sHue.Value, _eHue.Value, f);
            if (_eArea.HasValue) { var a = L(_sArea.Value, _eArea.Value, f); if (o != null) o.Area = a; else s.Area = a; }
            if (_eLocation.HasValue) { var p = L(_sLocation.Value, _eLocation.Value, f); if (o != null) o.Location = p; else { var a = s.Area; a.Location = p; s.Area = a; } }
            if (_eCenter.HasValue) { var p = L(_sCenter.Value, _eCenter.Value, f); Center(o, s, p); }
            if (_sDeltaCenter.HasValue) Center(o, s, new PointF(_sDeltaCenter.Value.X + DeltaCenter.Value.X * f, _sDeltaCenter.Value.Y + DeltaCenter.Value.Y * f));
            if (o == null) return;
            if (_eScaling.HasValue) o.ScalingXY = L(_sScaling.Value, _eScaling.Value, f);
            if (_eScalingXY2.HasValue) { o.ScalingX = L(_sScalingXY2.Value.Width, _eScalingXY2.Value.Width, f); o.ScalingY = L(_sScalingXY2.Value.Height, _eScalingXY2.Value.Height, f); }
            if (_eBlur.HasValue) o.Blur = L(_sBlur.Value, _eBlur.Value, f);
            if (_eTile.HasValue) o.TileOffset = L(_sTile.Value, _eTile.Value, f);
            if (_eImageArea.HasValue) o.ImageArea = L(_sImageArea.Value, _eImageArea.Value, f);
            if (DeltaAngle.HasValue && _sAngle.HasValue) o.Angle = _sAngle.Value + DeltaAngle.Value * f;
        }

        private static void Center(DXObject o, DXObjectState s, PointF p)
        {
            if (o != null) { o.Center = p; return; }
            var a = s.Area;
            a.Location = new PointF(p.X - a.Width / 2, p.Y - a.Height / 2);
            s.Area = a;
        }

        private static float L(float a, float b, float f) => a + (b - a) * f;
        private static PointF L(PointF a, PointF b, float f) => new PointF(L(a.X, b.X, f), L(a.Y, b.Y, f));
        private static RectangleF L(RectangleF a, RectangleF b, float f) => new RectangleF(L(a.X, b.X, f), L(a.Y, b.Y, f), L(a.Width, b.Width, f), L(a.Height, b.Height, f));
        private static Color L(Color a, Color b, float f) => Color.FromArgb((int)L(a.A, b.A, f), (int)L(a.R, b.R, f), (int)L(a.G, b.G, f), (int)L(a.B, b.B, f));
    }
}
