// Stand-in for the DXVision engine: an animation clip, a sequence of transitions played one after another
// (optionally looping). Taken by part B: DXAnimation.NewClip returns it and all its members are animation timing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXVision
{
    public class DXClip
    {
        public enum TypeOfTrayectory { Time, Curve }

        public string ID { get; set; }
        public bool Loop { get; set; }
        /// <summary>When the clip ends the animated object is removed from its scene.</summary>
        public bool RemoveObjectWhenFinished { get; set; }
        public TypeOfTrayectory Trajectory { get; set; }
        public List<DXTransition> Transitions { get; } = new List<DXTransition>();
        public Action<DXClip> OnFinished;
        public Action<DXObject, DXObjectState, double> OnAdvance;

        private double _Time;
        private double _Waited;
        private int _Current = -1;
        private bool _Finished;

        public DXClip()
        {
        }

        public DXClip(string id, bool loop = false, bool removeObjectWhenFinished = false)
        {
            ID = id;
            Loop = loop;
            RemoveObjectWhenFinished = removeObjectWhenFinished;
        }

        /// <summary>Milliseconds the clip waits before its first transition.</summary>
        public int Delay { get; set; }

        public DXTransition this[int index] => Transitions[index];

        /// <summary>Removes every transition and restarts the clip.</summary>
        public void Clear()
        {
            Transitions.Clear();
            ResetTransitionsTiming();
        }

        public int TotalDuration => Transitions.Sum(t => Math.Max(0, t.Duration));

        internal bool Finished => _Finished;

        public DXTransition NewTransition(float duration, float speed = 0, bool force = false)
        {
            var t = new DXTransition((int)duration, speed, force);
            Transitions.Add(t);
            return t;
        }

        /// <summary>Appends the inverse of the transitions in reverse order, so a looping clip returns to its start.</summary>
        public void AddTransitionsToSeamlessLoop()
        {
            var inverse = Transitions.AsEnumerable().Reverse().Select(t => t.GetInverse()).ToList();
            Transitions.AddRange(inverse);
        }

        /// <summary>Restarts the clip from its first transition.</summary>
        public void ResetTransitionsTiming()
        {
            _Time = 0;
            _Waited = 0;
            _Current = -1;
            _Finished = false;
        }

        /// <summary>Advances the clip by elapsed milliseconds; returns true when it has (just or already) finished.</summary>
        internal bool Engine_Advance(DXObject o, DXObjectState s, double elapsed)
        {
            if (_Finished) return true;
            if (_Waited < Delay)
            {
                _Waited += elapsed;
                if (_Waited < Delay) return false;
                elapsed = _Waited - Delay;
            }
            if (Transitions.Count == 0)
            {
                Engine_Finish();
                return true;
            }
            if (_Current < 0)
            {
                _Current = 0;
                _Time = 0;
                Transitions[0].Engine_Start(o, s);
            }
            _Time += elapsed;
            int guard = 0;
            while (true)
            {
                var t = Transitions[_Current];
                if (_Time < t.Duration)
                {
                    t.Engine_Apply(o, s, t.Engine_Factor(_Time));
                    break;
                }
                t.Engine_Apply(o, s, 1f);
                _Time -= Math.Max(0, t.Duration);
                _Current++;
                if (_Current >= Transitions.Count)
                {
                    if (!Loop || TotalDuration <= 0 || ++guard > 1000)
                    {
                        OnAdvance?.Invoke(o, s, elapsed);
                        Engine_Finish();
                        return true;
                    }
                    _Current = 0;
                }
                Transitions[_Current].Engine_Start(o, s);
            }
            OnAdvance?.Invoke(o, s, elapsed);
            return false;
        }

        private void Engine_Finish()
        {
            _Finished = true;
            OnFinished?.Invoke(this);
        }
    }
}
