// Stand-in for the DXVision engine: a named sprite atlas (one image with named frames); made blank on first use.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXAtlas
    {
        /// <summary>Side of a blank placeholder frame, in pixels.</summary>
        internal const int PlaceholderFrameSide = 64;

        static readonly Dictionary<string, DXAtlas> atlases = new Dictionary<string, DXAtlas>();

        readonly List<DXAtlasImageInfo> frames = new List<DXAtlasImageInfo>();
        readonly HashSet<string> placeholderPrefixes = new HashSet<string>();
        DXImage fullImage;

        DXAtlas(string name)
        {
            Name = name;
        }

        /// <summary>Resolution of the atlas sheets the game loads.</summary>
        public static DXAtlasQualityType Quality { get; set; } = DXAtlasQualityType.High;

        internal string Name { get; private set; }

        /// <summary>The whole atlas image every frame is cut from.</summary>
        public DXImage FullImage
        {
            get
            {
                if (fullImage == null)
                    fullImage = DXImage.Blank(PlaceholderFrameSide, PlaceholderFrameSide);
                return fullImage;
            }
        }

        /// <summary>The atlas of that name, made (blank) on first use and cached.</summary>
        public static DXAtlas GetAtlas(string name)
        {
            lock (atlases)
            {
                DXAtlas atlas;
                if (!atlases.TryGetValue(name, out atlas))
                {
                    atlas = new DXAtlas(name);
                    atlases.Add(name, atlas);
                }
                return atlas;
            }
        }

        /// <summary>The file of the atlas for the current <see cref="Quality"/>; the stand-in ships a single
        /// quality, so it is the file as named.</summary>
        public static string GetFileNameWithQuality(string fileName)
        {
            return fileName;
        }

        /// <summary>Brings an atlas description file up to date before it is read. The stand-in's atlas files are
        /// already in the layout <see cref="TextureAtlas"/> reads, so there is nothing to redo.</summary>
        public static void ReparseAtlas(string fileName)
        {
        }

        /// <summary>The frames whose names start with the prefix, named without it. A blank atlas gets one
        /// blank frame for a prefix the first time it is asked for.</summary>
        public List<DXAtlasImageInfo> GetFrames(string prefix)
        {
            lock (frames)
            {
                if (!frames.Any(f => f.Name.StartsWith(prefix)) && placeholderPrefixes.Add(prefix))
                {
                    frames.Add(new DXAtlasImageInfo
                    {
                        Name = prefix + "0",
                        ImageArea = new Rectangle(0, 0, PlaceholderFrameSide, PlaceholderFrameSide),
                        OriginalArea = new Rectangle(0, 0, PlaceholderFrameSide, PlaceholderFrameSide),
                        AreaInParent = new Rectangle(0, 0, PlaceholderFrameSide, PlaceholderFrameSide),
                        OriginalRatioX = 1f,
                        OriginalRatioY = 1f,
                        Image = FullImage,
                    });
                }
                return frames
                    .Where(f => f.Name.StartsWith(prefix))
                    .Select(f => new DXAtlasImageInfo
                    {
                        Name = f.Name.Substring(prefix.Length),
                        ImageArea = f.ImageArea,
                        OriginalArea = f.OriginalArea,
                        AreaInParent = f.AreaInParent,
                        Offset = f.Offset,
                        OriginalRatioX = f.OriginalRatioX,
                        OriginalRatioY = f.OriginalRatioY,
                        ImageAreaFactor = f.ImageAreaFactor,
                        Image = f.Image,
                    })
                    .ToList();
            }
        }
    }
}
