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
    /// <summary>
    /// Sprite atlas indexed by variant hash, then action hash, then snapped facing angle, then
    /// animation frame list in sprite-name order.
    /// </summary>
    public sealed class DXAtlasWithActionsAndAngles
    {
        public static Dictionary<string, int> HashCache = new Dictionary<string, int>();
        /// <summary>
        /// Returns the hash stored for the string, or computes GetDXHashCode when none is stored. A
        /// stored value of zero counts as absent and is recomputed.
        /// </summary>
        public static int GetCachedHash(string abt)
        {
            int result = 0;
            HashCache.TryGetValue(abt, out result);

            if (result == 0)
                result = abt.GetDXHashCode();
            return result;
        }

        public DXAtlasWithActionsAndAngles() { }

        public int NAngles
        {
            get { return nAngles; }
            // Setting NAngles also recomputes DeltaAngle and InitalAngle, so it must be nonzero.
            // For example, 6 angles gives a step of 30 and an initial angle of 15.
            set
            {
                this.nAngles = value;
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

        /// <summary>
        /// Sprite names must end in "_action_angle_frame", with any earlier underscore-separated
        /// words forming the variant. Names with fewer than three parts are skipped, and a
        /// non-numeric angle or frame throws.
        /// </summary>
        public static DXAtlasWithActionsAndAngles LoadFromArchive(string xmlPath)
        {
            TextureAtlas atlas = (TextureAtlas)ZipSerializer.Read(xmlPath, null);

            DXAtlasWithActionsAndAngles e = new DXAtlasWithActionsAndAngles();
            e.Frames = new Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>>();

            DXAtlasImageInfo q;
            string[] words;

            // Sorting by name puts each angle's frames in order, but the order is by string, so
            // frame "10" comes before "2" unless the numbers are zero-padded.
            foreach (TextureAtlasSprite t in atlas.sprite.OrderBy(u => u.n))
            {
                words = Path.GetFileNameWithoutExtension(t.n).Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);

                if (words.Length >= 3)
                {
                    int nanim = int.Parse(words[words.Length - 1]);
                    int nAngle = int.Parse(words[words.Length - 2]);
                    string action = words[words.Length - 3];

                    string vsp = String.Empty;
                    for (int i = 0; i < words.Length - 3; ++i)
                    {
                        if (i == 0)
                            vsp = words[i];
                        else
                            vsp += "_" + words[i];
                    }


                    int actionNum = GetCachedHash(vsp);
                    int actionNumber = GetCachedHash(action);


                    if (!e.Frames.ContainsKey(actionNum))
                        e.Frames.Add(actionNum, new Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>());


                    Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>> actions = e.Frames[actionNum];

                    if (!actions.ContainsKey(actionNumber))
                        actions.Add(actionNumber, new Dictionary<int, List<DXAtlasImageInfo>>());

                    Dictionary<int, List<DXAtlasImageInfo>> angles = actions[actionNumber];

                    if (!angles.ContainsKey(nAngle))
                        angles.Add(nAngle, new List<DXAtlasImageInfo>());
                    List<DXAtlasImageInfo> infos = angles[nAngle];
                    // NAngles only grows, to the largest angle count of any single action, which
                    // also updates DeltaAngle for the atlas.
                    e.NAngles = Math.Max(e.NAngles, angles.Count);

                    q = new DXAtlasImageInfo();
                    q.ImageArea.X = t.x;
                    q.ImageArea.Y = t.y;
                    q.ImageArea.Width = t.w;
                    q.ImageArea.Height = t.h;
                    q.Offset.X = t.oX;
                    q.Offset.Y = t.oY;

                    // An oH of zero means the sprite was not trimmed, so the original area is just
                    // the packed size.
                    if (t.oH == 0)
                    {
                        q.OriginalArea.X = 0;
                        q.OriginalArea.Y = 0;
                        q.OriginalArea.Width = t.w;
                        q.OriginalArea.Height = t.h;
                        q.AreaInParent.X = t.oX;
                        q.AreaInParent.Y = t.oY;
                        q.AreaInParent.Width = t.w;
                        q.AreaInParent.Height = t.h;
                        // These ratios use integer division when the fields are integers. For
                        // example, 30 by 40 gives ratios of 0 and 1.
                        q.OriginalRatioX = t.w / t.h;
                        q.OriginalRatioY = t.h / t.w;
                    }
                    else
                    {
                        q.OriginalArea.X = 0;
                        q.OriginalArea.Y = 0;
                        q.OriginalArea.Width = t.oW;
                        q.OriginalArea.Height = t.oH;

                        q.AreaInParent.X = t.oX;
                        q.AreaInParent.Y = t.oY;
                        q.AreaInParent.Width = t.w;
                        q.AreaInParent.Height = t.h;
                        q.OriginalRatioX = t.oW / t.oH;
                        q.OriginalRatioY = t.oH / t.oW;
                    }


                    infos.Add(q);
                }

            }

            return e;
        }

        int nAngles = 6;

        int initialAngle;
        int deltaAngle;
        DXImage image;
        Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>> frames;
        public Dictionary<int, Dictionary<int, Dictionary<int, List<DXAtlasImageInfo>>>> Frames
        {
            get { return frames; }
            set { frames = value; }
        }

        /// <summary>
        /// Snaps a direction in degrees onto the atlas grid of nAngles steps over 180 degrees.
        /// Input is first brought into 0..359, which holds for values from -720 up.
        /// </summary>
        public int GetSnappedAngle(int iAngle, int nAngles)
        {
            iAngle = ((iAngle + 720) % 360);

            int deltaAngle = 180 / nAngles;

            // Exactly 45 is handled on its own and returns 45 minus half a step, for example 30
            // with a step of 30.
            if (iAngle == 45)
            {

                return 45 - (deltaAngle >> 1);

            }
            else
            if (iAngle <= 45 || iAngle > 225)
            {
                // Rounds to the nearest step, with 360 wrapping to 0. For example, 20 with a step
                // of 30 gives (20+15)/30*30, which is 30.
                iAngle = (iAngle + (deltaAngle >> 1)) / deltaAngle * deltaAngle;
                if (iAngle == 360)
                    iAngle = 0;
                return iAngle;
            }
            else
            {
                // Angles in 46..225 are reflected as 90 minus the angle before snapping. For
                // example, 100 becomes 350, which snaps to 0.
                iAngle = 90 - iAngle;
                iAngle = (iAngle + 720) % 360;

                iAngle = (iAngle + (deltaAngle >> 1)) / deltaAngle * deltaAngle;
                if (iAngle == 360)
                    iAngle = 0;

                return iAngle;
            }
        }
        /// <summary>
        /// Undoes the reflection so offsets are rotated into screen space. Angles of 180 and above
        /// give 315 minus the angle, and smaller angles give a negative value.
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

        /// <summary>
        /// The angle range must match the reflected branch of GetSnappedAngle, so change both
        /// together.
        /// </summary>
        public bool IsSideFacing(int iAngle)
        {

            iAngle = ((iAngle + 720) % 360);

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
        /// When the action is missing, the first action is used. The ratio is expected to be 0..1
        /// and is clamped to a valid frame index. Any failure, such as an empty dictionary, returns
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
                        // When the snapped angle has no frames, the nearest existing angle key is
                        // used.
                        infos = angles.MinBy(u => Math.Abs(iAngle - u.Key)).Value;
                    }
                }
                int index = (int)(ratio * infos.Count);
                index = Math.Max(0, Math.Min(infos.Count - 1, index));
                DXAtlasImageInfo q = infos[index];


                return q;
            } catch {
                return null;
            }
        }
        public DXAtlasImageInfo SelectImageInfo(int variant, int actionNumber, int iAngle, float ratio)
        {
            return this.SelectImageInfo(this.Frames[variant], actionNumber, iAngle, ratio);
        }

        public DXAtlasImageInfo GetImageInfoByIndex(int variant, int actionNumber, int iAngle, int nAnimationInd)
        {
            return this.Frames[variant][actionNumber][iAngle][nAnimationInd];
        }


        /// <summary>
        /// Shifts every frame of the given action by an offset scaled to the sprite size and
        /// rotated per angle. Keys are a variant hash and then an action, so angleDeg is used here
        /// as the second-level key.
        /// </summary>
        public void OffsetFrames(string action, int angleDeg, float x, float y, bool relative)
        {

            foreach (KeyValuePair<int, List<DXAtlasImageInfo>> q in this.Frames[GetCachedHash(action)][angleDeg])
            {


                int i = GetMirroredAngle(q.Key);

                double bx = Math.Cos(i * Math.PI / 180);
                double by = Math.Sin(i * Math.PI / 180);

                int OffX = (int)(((q.Value[0].OriginalArea.Width) * (x * bx - y * by)));
                int OffY = (int)(((q.Value[0].OriginalArea.Height) * (x * by + y * bx)));

                float plus = 1;
                float minus = q.Value.Count;

                foreach (DXAtlasImageInfo n in q.Value)
                {

                    if (relative)
                    {

                        // In relative mode, the shift ramps from 1/n up to the full offset across
                        // the n frames.
                        n.AreaInParent.X += (int)(OffX * (plus / minus));
                        n.AreaInParent.Y -= (int)(OffY * (plus / minus));
                    }
                    else
                    {
                        n.AreaInParent.X += OffX;
                        n.AreaInParent.Y -= OffY;
                    }
                    plus++;
                }

            }

        }
    }
}
