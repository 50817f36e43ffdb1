// Stand-in for the DXVision engine: the scene object of a project clip. The clip's designed content is not
// available, so the object starts empty and a child is created (as a blank clip object, which can also hold a text in a placeholder style)
// in an area of its own (where its clip's layout puts it, else beside its siblings) the first time the code asks for it by id; the code then replaces, fills or reads those children.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXObject_ProjectClip : DXTextObject
    {
        private DXScript _Script;

        public DXObject_ProjectClip()
        {
        }

        internal DXObject_ProjectClip(string id) : base()
        {
            ID = id;
            TextRenderer = new DXTextRenderer(0);
        }

        /// <summary>The object of a project clip scaled by ratio, showing frame frameIndex.</summary>
        public DXObject_ProjectClip(DXProjectClip clip, float ratio, int frameIndex)
        {
            CurrentClip = clip;
            FrameIndex = frameIndex;
            if (clip != null) Size = new SizeF(clip.Size.Width * ratio, clip.Size.Height * ratio);
        }

        internal int FrameIndex { get; set; }

        /// <summary>The project clip this object shows.</summary>
        public DXProjectClip CurrentClip { get; set; }

        /// <summary>The descendant with the id, created (as every child of the clip) the first time it is asked for.</summary>
        public new DXObject ObjectByID(string id)
        {
            return Engine_GetOrCreate(id);
        }

        public DXObject GetObjectFromID(string id)
        {
            return GetObjectFromID(id, true);
        }

        /// <summary>The descendant with the id; when missing it is created if create is true, else null.</summary>
        public DXObject GetObjectFromID(string id, bool create)
        {
            return create ? Engine_GetOrCreate(id) : base.ObjectByID(id);
        }

        /// <summary>Puts newObject in the place (id, area, Z, parent) of the child with the id; returns newObject.</summary>
        public DXObject ChangeObjectBy(string id, DXObject newObject)
        {
            return Engine_Replace(id, newObject);
        }

        /// <summary>Sets the text of the child with the id (a text object).</summary>
        public void ChangeObjectText(string id, string text)
        {
            var o = GetObjectFromID(id);
            if (o is DXTextObject t) t.Text = text;
        }

        /// <summary>Shows an image (a DXProjectImage or a DXImage) in the child with the id; none when image is null.</summary>
        public void ChangeObjectImage(string id, object image)
        {
            var o = GetObjectFromID(id);
            if (image is DXProjectImage pi) pi.SetImageFor(o);
            else o.Image = image as DXImage;
        }

        /// <summary>The area of a descendant in this clip's coordinates.</summary>
        public RectangleF GetRealChildArea(DXObject child)
        {
            if (child == null) return RectangleF.Empty;
            return child.Parent == null ? child.Area : ObjectAreaToObjectArea(child.Parent, child.Area, false);
        }

        // ---- the clip's script ----
        public DXScript CurrentScript => _Script;
        /// <summary>Whether the clip's scripts follow the game's speed and pause.</summary>
        public bool FollowGameSpeed { get; set; } = true;
        public bool IsScriptRunning => _Script != null && _Script.Started && !_Script.Finished;

        /// <summary>Starts the clip's script (index) with the given loop, speed, direction and delay.</summary>
        public void StartScript(int index = 0, bool loop = false, float speed = 1f, bool reverse = false, int delay = 0)
        {
            FinishScript();
            _Script = new DXScript((ID ?? "clip") + "#" + index) { FollowGameSpeed = FollowGameSpeed };
            var scene = Scene ?? DXScene.Current;
            scene?.StartScript(_Script);
        }

        /// <summary>Ends the running script.</summary>
        public void FinishScript()
        {
            if (_Script != null && !_Script.Finished) _Script.Advance(double.MaxValue / 4);
        }
    }
}
