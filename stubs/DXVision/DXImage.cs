// Stand-in for the DXVision engine: an image, kept as a plain in-memory bitmap (nothing is sent to a GPU).
using System;
using System.Drawing;

namespace DXVision
{
    public class DXImage : IDisposable
    {
        /// <summary>How long the image stays in video memory (kept as a plain value: there is no GPU).</summary>
        public enum TGPULife
        {
            Normal,
            Short,
            Long,
            TemporalUnload,
            AlwaysAlive,
            UntilGameEnds,
        }

        /// <summary>How long the bitmap stays in memory (kept as a plain value).</summary>
        public enum TBitmapLife
        {
            Normal,
            TemporalUnload,
            MemoryLimit,
            ClearGraphics,
            UntilNotUsed,
            AlwaysAlive,
        }

        static DXImage empty;

        Bitmap bitmap;
        readonly Color fillColor;
        readonly int width, height;

        public DXImage(Bitmap bitmap)
        {
            if (bitmap == null)
                throw new ArgumentNullException(nameof(bitmap));
            this.bitmap = bitmap;
            width = bitmap.Width;
            height = bitmap.Height;
            fillColor = Color.Transparent;
        }

        protected DXImage(int width, int height, Color fillColor)
        {
            this.width = width;
            this.height = height;
            this.fillColor = fillColor;
        }

        /// <summary>A blank (transparent) image of the given size; its bitmap is made on first use.</summary>
        internal static DXImage Blank(int width, int height)
        {
            return new DXImage(width, height, Color.Transparent);
        }

        /// <summary>An image with no pixels.</summary>
        public static DXImage Empty
        {
            get
            {
                if (empty == null)
                    empty = new DXImage(0, 0, Color.Transparent);
                return empty;
            }
        }

        /// <summary>True for an image with no pixels.</summary>
        public bool Nothing
        {
            get { return width == 0 || height == 0; }
        }

        /// <summary>A one-pixel image of one colour (objects stretch it to their size).</summary>
        public static DXImage FromColor(Color color)
        {
            return new DXImage(1, 1, color);
        }

        /// <summary>Reads an image file into memory.</summary>
        public static DXImage FromFile(string fileName)
        {
            using (var fromFile = new Bitmap(fileName))
                return new DXImageBitmap(new Bitmap(fromFile));
        }

        /// <summary>An image made from a bitmap the code drew itself.</summary>
        public static implicit operator DXImage(Bitmap bitmap)
        {
            return bitmap == null ? null : new DXImageBitmap(bitmap);
        }

        public static implicit operator DXImage(Color color)
        {
            return FromColor(color);
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public Size Size
        {
            get { return new Size(width, height); }
        }

        public TGPULife GPULife { get; set; }

        public TBitmapLife BitmapLife { get; set; }

        public DXGPUOptimizationType GPUOptimization { get; set; }

        /// <summary>What is known of the image's transparency (null: not computed yet).</summary>
        public DXHelper_Image.TransparencyData? TransparencyData { get; set; }

        /// <summary>Computes <see cref="TransparencyData"/> from the pixels.</summary>
        public void UpdateTransparencyData()
        {
            var pixels = new DXHelper_Image.LockBitmap(GetBitmap());
            bool opaque = true;
            pixels.LockBits();
            try
            {
                var bitmapSize = GetBitmap().Size;
                for (int y = 0; y < bitmapSize.Height && opaque; y++)
                    for (int x = 0; x < bitmapSize.Width && opaque; x++)
                        opaque = pixels.GetPixel(x, y).A == 255;
            }
            finally
            {
                pixels.UnlockBits();
            }
            TransparencyData = opaque ? DXHelper_Image.TransparencyData.Opaque : DXHelper_Image.TransparencyData.Transparent;
        }

        /// <summary>Whether the image counts as uploaded (no GPU here: only a flag).</summary>
        internal bool IsLoadedInGPU { get; private set; }

        /// <summary>The pixels of the image, made on first use for blank and colour images.</summary>
        public Bitmap GetBitmap()
        {
            if (bitmap == null)
            {
                bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
                if (fillColor.A != 0)
                {
                    using (var g = Graphics.FromImage(bitmap))
                    using (var brush = new SolidBrush(fillColor))
                        g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                }
            }
            return bitmap;
        }

        /// <summary>Loads the image ahead of its first use: its bitmap is made now.</summary>
        public void PreLoad()
        {
            GetBitmap();
        }

        public void LoadInGPU()
        {
            IsLoadedInGPU = true;
        }

        /// <summary>Sends the changed bitmap again (no GPU here: only marks it loaded).</summary>
        public void ReLoadInGPU()
        {
            IsLoadedInGPU = true;
        }

        public void Dispose()
        {
            if (this == empty)
                return;
            bitmap?.Dispose();
            bitmap = null;
            IsLoadedInGPU = false;
        }
    }
}
