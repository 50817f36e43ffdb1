// Stand-in for the DXVision engine: a clip of the project (a layout of named objects over frames); a blank
// placeholder whose objects are made the first time the code asks for one by name.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXProjectClip : DXProjectElement
    {
        /// <summary>Design size of a placeholder clip.</summary>
        internal static readonly SizeF PlaceholderSize = new SizeF(256f, 256f);

        /// <summary>One frame of the clip: where each object shows, by object id.</summary>
        public class TFrame
        {
            public Dictionary<ulong, DXProjectObjectInstance> ObjectInstances { get; } = new Dictionary<ulong, DXProjectObjectInstance>();
        }

        readonly object sync = new object();

        public DXProjectClip(ulong id) : base(id)
        {
            Size = PlaceholderSize;
            Frames.Add(new TFrame());
        }

        /// <summary>Design size of the clip.</summary>
        public SizeF Size { get; set; }

        public List<TFrame> Frames { get; } = new List<TFrame>();

        /// <summary>The areas its layout gives parts of the clip (at any depth), by name, as fractions of the clip.</summary>
        internal Dictionary<string, RectangleF> Engine_PartAreas { get; } = new Dictionary<string, RectangleF>();

        /// <summary>The clip's objects, by id.</summary>
        public Dictionary<ulong, DXProjectObject> Objects { get; } = new Dictionary<ulong, DXProjectObject>();

        /// <summary>The object of that name; a placeholder clip makes it (a blank sprite covering the clip,
        /// placed in every frame) the first time it is asked for.</summary>
        public DXProjectObject ObjectByName(string name)
        {
            lock (sync)
            {
                var found = Objects.Values.FirstOrDefault(o => o.Name == name);
                if (found != null)
                    return found;
                ulong objectID = (ulong)Objects.Count + 1;
                var sprite = new DXProjectSprite(ID ^ ((ulong)(name ?? string.Empty).GetHashCode() << 16));
                found = new DXProjectObject_Sprite(objectID, name, sprite);
                Objects.Add(objectID, found);
                foreach (var frame in Frames)
                {
                    var state = new DXObjectState();
                    state.Area = new RectangleF(PointF.Empty, Size);
                    frame.ObjectInstances[objectID] = new DXProjectObjectInstance(state);
                }
                return found;
            }
        }

        /// <summary>Loads the images of the clip's objects ahead of their first use.</summary>
        public void PreLoad()
        {
            List<DXProjectObject> objects;
            lock (sync)
                objects = Objects.Values.ToList();
            foreach (var projectObject in objects)
            {
                (projectObject as DXProjectObject_Sprite)?.Sprite.Atlas.FullImage.PreLoad();
                (projectObject as DXProjectObject_Image)?.ProjectImage.Image.PreLoad();
            }
        }

        /// <summary>A scene object showing the clip, scaled by the ratio, at the given frame.</summary>
        public DXObject_ProjectClip GetDXObject(float ratio, int frameIndex = 0)
        {
            return new DXObject_ProjectClip(this, ratio, frameIndex);
        }

        /// <summary>An object of the clip of the given size (none: the clip's size).</summary>
        public DXObject_ProjectClip GetDXObject(SizeF? size, int frameIndex = 0)
        {
            var clip = new DXObject_ProjectClip(this, 1f, frameIndex);
            if (size.HasValue)
                clip.Size = size.Value;
            return clip;
        }

        /// <summary>A new object for the clip's object <paramref name="objectName"/>, placed relative to
        /// <paramref name="target"/> as that object sits relative to <paramref name="referenceName"/> in the first frame.</summary>
        public DXObject CloneObjectProportionalTo(string objectName, string referenceName, DXObject target)
        {
            var projectObject = ObjectByName(objectName);
            var reference = ObjectByName(referenceName);
            RectangleF area = Frames[0].ObjectInstances[projectObject.ID].State.Area;
            RectangleF referenceArea = Frames[0].ObjectInstances[reference.ID].State.Area;
            float factorX = referenceArea.Width == 0 ? 1f : target.Width / referenceArea.Width;
            float factorY = referenceArea.Height == 0 ? 1f : target.Height / referenceArea.Height;

            var clone = new DXObject(objectName);
            var sprite = projectObject as DXProjectObject_Sprite;
            if (sprite != null)
                sprite.Sprite.SetImageFor(clone, 0);
            var image = projectObject as DXProjectObject_Image;
            if (image != null)
                image.ProjectImage.SetImageFor(clone);
            clone.X = target.X + (area.X - referenceArea.X) * factorX;
            clone.Y = target.Y + (area.Y - referenceArea.Y) * factorY;
            clone.Size = new SizeF(area.Width * factorX, area.Height * factorY);
            return clone;
        }
    }
}
