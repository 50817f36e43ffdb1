// Stand-in for the DXVision engine: the animation of an object, a set of clips played side by side after a delay.
// The scene advances the animations of its objects each frame; when every non-looping clip has ended OnFinished runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXVision
{
    public class DXAnimation
    {
        public delegate void Delegate_OnAnimationFinished(DXAnimation animation);

        public List<DXClip> Clips { get; } = new List<DXClip>();
        /// <summary>Milliseconds to wait before the clips start.</summary>
        public int Delay { get; set; }
        /// <summary>Advance with the game's speed and stop while the game is paused.</summary>
        public bool FollowGameSpeed { get; set; }
        public bool Paused { get; set; }
        /// <summary>Makes the object visible while the animation runs (not while only a looping clip goes on after the others).</summary>
        public bool MakeObjectVisible { get; set; }

        public Delegate_OnAnimationFinished OnFinished;
        public Action<DXAnimation> OnStarted;
        public Action<DXObject, DXObjectState, double> OnAdvance;

        private double _Time;
        private bool _Started;
        private bool _Finished;
        private DXObject _Object;

        /// <summary>True once every non-looping clip has ended.</summary>
        public bool Finished => _Finished;

        /// <summary>True while it has clips still playing (or waiting for the delay); a looping clip goes on after the others have ended.</summary>
        public bool Animating => Engine_IsRunning;

        internal bool Engine_IsRunning => (!_Finished || Clips.Any(c => c.Loop)) && !Paused && Clips.Count > 0;

        internal void Engine_Attach(DXObject o)
        {
            _Object = o;
        }

        public DXTransitionClip NewClip()
        {
            return NewClip(null, false, false);
        }

        public DXTransitionClip NewClip(bool repeating)
        {
            return NewClip(null, repeating, false);
        }

        public DXTransitionClip NewClip(bool repeating, bool removeObjectWhenFinished)
        {
            return NewClip(null, repeating, removeObjectWhenFinished);
        }

        public DXTransitionClip NewClip(string id)
        {
            return NewClip(id, false, false);
        }

        public DXTransitionClip NewClip(string id, bool repeating)
        {
            return NewClip(id, repeating, false);
        }

        public DXTransitionClip NewClip(string id, bool repeating, bool removeObjectWhenFinished)
        {
            var c = new DXTransitionClip(id, repeating, removeObjectWhenFinished);
            Clips.Add(c);
            _Finished = false;
            return c;
        }

        public DXClip ClipByID(string id)
        {
            return Clips.FirstOrDefault(c => c.ID == id);
        }

        /// <summary>Removes every clip and restarts the timing.</summary>
        public void Clear()
        {
            Clips.Clear();
            _Time = 0;
            _Started = false;
            _Finished = false;
        }

        /// <summary>Advances the animation of object o (its state s) by elapsed milliseconds.</summary>
        public void Advance(DXObject o, DXObjectState s, double elapsed)
        {
            if (!Engine_IsRunning) return;
            if (s == null) s = o?.State ?? new DXObjectState();
            _Time += elapsed;
            if (_Time < Delay) return;
            double step = elapsed;
            if (!_Started)
            {
                _Started = true;
                step = _Time - Delay;
                OnStarted?.Invoke(this);
            }
            if (MakeObjectVisible && o != null && !_Finished) o.Visible = true;
            bool anyOnce = false, allOnceDone = true;
            foreach (var c in Clips.ToList())
            {
                bool wasFinished = c.Finished;
                bool done = c.Engine_Advance(o, s, step);
                if (done && !wasFinished && c.RemoveObjectWhenFinished && o != null)
                {
                    var obj = o;
                    if (obj.Scene != null) obj.Scene.Engine_Defer(() => obj.RemoveFromScene());
                    else obj.RemoveFromParent();
                }
                if (!c.Loop)
                {
                    anyOnce = true;
                    if (!done) allOnceDone = false;
                }
            }
            OnAdvance?.Invoke(o, s, step);
            if (anyOnce && allOnceDone && !_Finished)
            {
                _Finished = true;
                OnFinished?.Invoke(this);
            }
        }

        /// <summary>Advances by a frame's time, honouring FollowGameSpeed.</summary>
        internal void Engine_Frame(DXObject o, double realElapsed)
        {
            double elapsed = realElapsed;
            if (FollowGameSpeed)
            {
                var game = DXGame.Current;
                if (game != null)
                {
                    if (game.Paused) return;
                    elapsed *= Convert.ToDouble(game.GameSpeed);
                }
            }
            Advance(o, o?.State, elapsed);
        }

        /// <summary>Duration of the longest clip plus the delay (loops count once).</summary>
        internal int TotalDuration => Delay + (Clips.Count == 0 ? 0 : Clips.Max(c => c.Delay + c.TotalDuration));

        /// <summary>Runs an effect for a duration: callback receives the progress (0..1, eased by speed) each frame.</summary>
        public static void CreateEffectSimple(int milliseconds, float speed, Action<float> callback)
        {
            var t = new DXTransition(milliseconds, speed == 1 ? 0 : speed);
            double time = 0;
            var scene = DXScene.Current;
            if (scene == null)
            {
                callback?.Invoke(1f);
                return;
            }
            scene.Engine_AddEffect(elapsed =>
            {
                time += elapsed;
                float f = t.Engine_Factor(time);
                callback?.Invoke(f);
                return time >= milliseconds;
            });
        }
    }
}
