// Stand-in for the DXVision engine: a sprite of the project (frames cut from an atlas); a blank placeholder strip.
using System.Collections.Generic;
using System.Drawing;

namespace DXVision
{
    public class DXProjectSprite : DXProjectElement
    {
        /// <summary>Frames of a placeholder sprite.</summary>
        internal const int PlaceholderFrames = 20;

        DXAtlas atlas;
        List<DXAtlasImageInfo> frames;

        public DXProjectSprite(ulong id) : base(id)
        {
        }

        /// <summary>The atlas the frames are cut from.</summary>
        public DXAtlas Atlas
        {
            get
            {
                if (atlas == null)
                    atlas = DXAtlas.GetAtlas(Name);
                return atlas;
            }
        }

        /// <summary>The frames in play order: a placeholder sprite has blank frames that all show the blank atlas.</summary>
        public List<DXAtlasImageInfo> Frames
        {
            get
            {
                if (frames == null)
                {
                    var list = new List<DXAtlasImageInfo>(PlaceholderFrames);
                    int side = DXAtlas.PlaceholderFrameSide;
                    for (int i = 0; i < PlaceholderFrames; i++)
                    {
                        list.Add(new DXAtlasImageInfo
                        {
                            Name = Name + "_" + i,
                            ImageArea = new Rectangle(0, 0, side, side),
                            OriginalArea = new Rectangle(0, 0, side, side),
                            AreaInParent = new Rectangle(0, 0, side, side),
                            OriginalRatioX = 1f,
                            OriginalRatioY = 1f,
                            Image = Atlas.FullImage,
                        });
                    }
                    frames = list;
                }
                return frames;
            }
        }

        public int NFrames
        {
            get { return Frames.Count; }
        }

        /// <summary>Size of the untrimmed frames.</summary>
        public SizeF DefaultSize
        {
            get { return Frames.Count == 0 ? SizeF.Empty : (SizeF)Frames[0].OriginalArea.Size; }
        }

        /// <summary>Shows one frame of the sprite on the object.</summary>
        public void SetImageFor(DXObject obj, int frameIndex)
        {
            if (obj == null || Frames.Count == 0)
                return;
            Frames[frameIndex].SetImageFor(obj);
        }

        /// <summary>A clip that steps through the frames, each shown for the given milliseconds.</summary>
        public DXClip GetClip(bool loop, bool removeObjectWhenFinished, int frameDuration)
        {
            var clip = new DXClip(Name, loop, removeObjectWhenFinished);
            foreach (var frame in Frames)
            {
                RectangleF area = frame.ImageArea;
                clip.NewTransition(frameDuration).RangeImageArea = new DXRange<RectangleF?>(area, area);
            }
            return clip;
        }

        /// <summary>An object showing the sprite, animated from the given frame.</summary>
        public DXObject CreateObject(bool loop, bool removeObjectWhenFinished, int frameDuration, int firstFrame)
        {
            var obj = new DXObject(Name, Atlas.FullImage);
            obj.Size = DefaultSize;
            SetImageFor(obj, firstFrame);
            var clip = GetClip(loop, removeObjectWhenFinished, frameDuration);
            for (int i = 0; i < firstFrame && clip.Transitions.Count > 0; i++)
            {
                var first = clip.Transitions[0];
                clip.Transitions.RemoveAt(0);
                clip.Transitions.Add(first);
            }
            obj.Animation.Clips.Add(clip);
            return obj;
        }
    }
}
