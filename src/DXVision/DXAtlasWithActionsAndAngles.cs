/*
 * Builds a frame lookup from a sprite atlas read with ZipSerializer, nested by variant hash,
 * action hash and angle number, and picks frames from it. LoadFromArchive parses each sprite name
 * into variant, action, angle and frame words. SelectImageInfo snaps a facing to the stored angle
 * keys with GetSnappedAngle and turns an animation ratio into a list index. OffsetFrames changes
 * AreaInParent of loaded frames in place, so its shifts accumulate.
 */
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DXVision
{
    public sealed class DXAtlasWithActionsAndAngles
    {
        public static Dictionary<string, int> HashCache = new Dictionary<string, int>();
        public static int GetCachedHash(string text)
        {
            int result = 0;
            HashCache.TryGetValue(text, out result);

            // A cached 0 reads the same as a miss, so it is hashed again; the computed result is
            // not stored in HashCache.
            if (result == 0)
                result = text.GetDXHashCode();
            return result;
        }

        public DXAtlasWithActionsAndAngles() { }

        public int NAngles
        {
            get { return nAngles; }
            set
            {
                this.nAngles = value;
                // Integer division: 6 gives DeltaAngle 30 and InitalAngle 15, and 0 throws
                // DivideByZeroException. The field default of 6 does not run this setter, so both
                // stay 0 until NAngles is assigned.
                DeltaAngle = 180 / NAngles;
                this.InitalAngle = DeltaAngle / 2;
            }
        }

        public int InitalAngle
        {
            get { return initialAngle; }
            set { initialAngle = value; }
        }

        public int DeltaAngle
        {
            get { return deltaAngle; }
            set { deltaAngle = value; }
        }

        public DXImage Image
        {
            get { return image; }
            set { image = value; }
        }

        public static DXAtlasWithActionsAndAngles LoadFromArchive(string xmlPath)
        {
            TextureAtlas atlas = (TextureAtlas)ZipSerializer.Read(xmlPath, null);

            DXAtlasWithActionsAndAngles e = new DXAtlasWithActionsAndAngles();
            e.Frames = new Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>>();

            DXAtlasImageInfo info;
            string[] words;

            // List position follows the sorted name, not the parsed frame number, so unpadded
            // names such as walk_3_10 land before walk_3_2.
            foreach (TextureAtlasSprite t in atlas.sprite.OrderBy(u => u.n))
            {
                // Example: hero_red_walk_3_07.png gives frame 7, angle 3, action walk and variant
                // hero_red. Names with fewer than three words are skipped, and a non-numeric angle
                // or frame makes int.Parse abort the whole load.
                words = Path.GetFileNameWithoutExtension(t.n).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);

                if (words.Length >= 3)
                {
                    int frameNumber = int.Parse(words[words.Length - 1]);
                    int nAngle = int.Parse(words[words.Length - 2]);
                    string action = words[words.Length - 3];

                    string variantName = String.Empty;
                    for (int i = 0; i < words.Length - 3; ++i)
                    {
                        if (i == 0)
                            variantName = words[i];
                        else
                            variantName += "_" + words[i];
                    }


                    int variant = GetCachedHash(variantName);
                    int actionNumber = GetCachedHash(action);


                    if (!e.Frames.ContainsKey(variant))
                        e.Frames.Add(variant, new Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>());


                    Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>> actions = e.Frames[variant];

                    if (!actions.ContainsKey(actionNumber))
                        actions.Add(actionNumber, new Dictionary<int, List<DXAtlasImageInfo>>());

                    Dictionary<int, List<DXAtlasImageInfo>> angles = actions[actionNumber];

                    if (!angles.ContainsKey(nAngle))
                        angles.Add(nAngle, new List<DXAtlasImageInfo>());
                    List<DXAtlasImageInfo> infos = angles[nAngle];
                    // NAngles becomes the largest count of angle keys under any one action, never
                    // below its starting 6, and each assignment recomputes DeltaAngle and
                    // InitalAngle.
                    e.NAngles = Math.Max(e.NAngles, angles.Count);

                    info = new DXAtlasImageInfo();
                    info.ImageArea.X = t.x;
                    info.ImageArea.Y = t.y;
                    info.ImageArea.Width = t.w;
                    info.ImageArea.Height = t.h;
                    info.Offset.X = t.oX;
                    info.Offset.Y = t.oY;

                    // An oH of 0 marks an untrimmed sprite whose packed size is also its original
                    // size; otherwise OriginalArea takes the untrimmed oW by oH while AreaInParent
                    // keeps the packed size.
                    if (t.oH == 0)
                    {
                        info.OriginalArea.X = 0;
                        info.OriginalArea.Y = 0;
                        info.OriginalArea.Width = t.w;
                        info.OriginalArea.Height = t.h;
                        info.AreaInParent.X = t.oX;
                        info.AreaInParent.Y = t.oY;
                        info.AreaInParent.Width = t.w;
                        info.AreaInParent.Height = t.h;
                        info.OriginalRatioX = t.w / t.h;
                        info.OriginalRatioY = t.h / t.w;
                    }
                    else
                    {
                        info.OriginalArea.X = 0;
                        info.OriginalArea.Y = 0;
                        info.OriginalArea.Width = t.oW;
                        info.OriginalArea.Height = t.oH;

                        info.AreaInParent.X = t.oX;
                        info.AreaInParent.Y = t.oY;
                        info.AreaInParent.Width = t.w;
                        info.AreaInParent.Height = t.h;
                        info.OriginalRatioX = t.oW / t.oH;
                        info.OriginalRatioY = t.oH / t.oW;
                    }


                    infos.Add(info);
                }

            }

            return e;
        }

        int nAngles = 6;

        int initialAngle;
        int deltaAngle;
        DXImage image;
        /// <summary>
        /// Keyed by variant hash, then action hash, then angle number from the sprite name, ending
        /// in frames in load order; null until LoadFromArchive builds it or Frames is set.
        /// </summary>
        Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>> frames;
        public Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>> Frames
        {
            get { return frames; }
            set { frames = value; }
        }

        public int GetSnappedAngle(int iAngle, int nAngles)
        {
            // Adding 720 before the modulo keeps inputs down to -720 within 0 to 359.
            iAngle = ((iAngle + 720) % 360);

            // Uses the nAngles parameter, not the field; SelectImageInfo passes the action's count
            // of angle keys.
            int deltaAngle = 180 / nAngles;

            if (iAngle == 45)
            {

                return 45 - (deltaAngle >> 1);

            }
            else
            if (iAngle <= 45 || iAngle > 225)
            {
                // With step 30: 300 gives (300 + 15) / 30 * 30 = 300, 350 gives 360, which wraps
                // to 0, and an exact 45, handled above, gives 30.
                iAngle = (iAngle + (deltaAngle >> 1)) / deltaAngle * deltaAngle;
                if (iAngle == 360)
                    iAngle = 0;
                return iAngle;
            }
            else
            {
                // Angles above 45 up to 225 are reflected through 90 first: 100 becomes -10, then
                // 350, then rounds to 0.
                iAngle = 90 - iAngle;
                iAngle = (iAngle + 720) % 360;

                iAngle = (iAngle + (deltaAngle >> 1)) / deltaAngle * deltaAngle;
                if (iAngle == 360)
                    iAngle = 0;

                return iAngle;
            }
        }
        /// <summary>
        /// Rotation for OffsetFrames: 180 and up give 315 minus the angle, so 200 gives 115; lower
        /// angles give -45 minus it, so 0 gives -45.
        /// </summary>
        public int GetMirroredAngle(int iAngle)
        {
            if (iAngle >= 180)
            {
                return (360 - iAngle - 45);

            }
            else
            {
                return -iAngle - 45;
            }

        }

        public bool IsSideFacing(int iAngle)
        {

            iAngle = ((iAngle + 720) % 360);

            // True exactly for the range GetSnappedAngle reflects, above 45 up to 225.
            if (iAngle <= 45 || iAngle > 225)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Picks one frame for an action, facing and animation progress. An unknown action falls
        /// back to the first one enumerated, a single angle serves every facing, and an unmatched
        /// snapped angle takes the nearest key by absolute difference. Any exception inside returns
        /// null.
        /// </summary>
        public DXAtlasImageInfo SelectImageInfo(Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>> actionFrames, int actionNumber, int iAngle, float ratio)
        {
            try {
                Dictionary<int, List<DXAtlasImageInfo>> angles = null;
                if (!actionFrames.TryGetValue(actionNumber, out angles))
                {
                    angles = actionFrames.Values.First();
                }

                List<DXAtlasImageInfo> infos = null;
                if (angles.Count == 1)
                {
                    infos = angles.Values.First();
                }
                else
                {
                    iAngle = GetSnappedAngle(iAngle, angles.Count);
                    if (!angles.TryGetValue(iAngle, out infos))
                    {
                        infos = angles.MinBy(u => Math.Abs(iAngle - u.Key)).Value;
                    }
                }
                // A ratio of 0.5 with 8 frames gives index 4; 1 gives 8, clamped to 7, and
                // negative ratios clamp to 0.
                int index = (int)(ratio * infos.Count);
                index = Math.Max(0, Math.Min(infos.Count - 1, index));
                return infos[index];
            } catch {
                return null;
            }
        }
        public DXAtlasImageInfo SelectImageInfo(int variant, int actionNumber, int iAngle, float ratio)
        {
            // Frames[variant] is read outside the try, so an unknown variant throws
            // KeyNotFoundException instead of returning null.
            return this.SelectImageInfo(this.Frames[variant], actionNumber, iAngle, ratio);
        }

        public DXAtlasImageInfo GetImageInfoByIndex(int variant, int actionNumber, int iAngle, int nAnimationInd)
        {
            // Uses the stored angle number unsnapped; any missing key or index throws.
            return this.Frames[variant][actionNumber][iAngle][nAnimationInd];
        }


        /// <summary>
        /// Shifts every frame of one action of the given variant by an offset scaled to the sprite
        /// size and rotated per angle. Keys are a variant hash and then an action, so the variant is
        /// given by name and the action by its number, the second-level key.
        /// </summary>
        public void OffsetFrames(string variant, int actionNumber, float x, float y, bool relative)
        {

            foreach (KeyValuePair<int, List<DXAtlasImageInfo>> angleFrames in this.Frames[GetCachedHash(variant)][actionNumber])
            {


                int mirroredAngle = GetMirroredAngle(angleFrames.Key);

                double cos = Math.Cos(mirroredAngle * Math.PI / 180);
                double sin = Math.Sin(mirroredAngle * Math.PI / 180);

                // The offset is rotated by GetMirroredAngle of the angle key and scaled by the
                // first frame's original size, so an empty list throws; x 0.1 on width 200 with
                // cos 1 and y 0 gives 20.
                int OffX = (int)(((angleFrames.Value[0].OriginalArea.Width) * (x * cos - y * sin)));
                int OffY = (int)(((angleFrames.Value[0].OriginalArea.Height) * (x * sin + y * cos)));

                float frameNumber = 1;
                float frameCount = angleFrames.Value.Count;

                foreach (DXAtlasImageInfo info in angleFrames.Value)
                {

                    // Relative mode ramps the shift across the animation: OffX 30 over 3 frames
                    // moves them 10, 20 and 30. A positive y lowers AreaInParent.Y.
                    if (relative)
                    {

                        info.AreaInParent.X += (int)(OffX * (frameNumber / frameCount));
                        info.AreaInParent.Y -= (int)(OffY * (frameNumber / frameCount));
                    }
                    else
                    {
                        // Every frame takes the full offset.
                        info.AreaInParent.X += OffX;
                        info.AreaInParent.Y -= OffY;
                    }
                    frameNumber++;
                }

            }

        }
    }
}
