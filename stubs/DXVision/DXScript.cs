// Stand-in for the DXVision engine: a script, a set of object animations played together; when they have all ended
// the next scripts run one after another. The scene advances started scripts each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXVision
{
    public class DXScript
    {
        public delegate void Delegate_Script(DXScript script);

        public string ID { get; set; }
        public Dictionary<DXObject, DXAnimation> Animations { get; } = new Dictionary<DXObject, DXAnimation>();
        internal List<DXScript> NextScripts { get; } = new List<DXScript>();
        public bool FollowGameSpeed { get; set; }
        public bool Paused { get; set; }
        public bool Started { get; private set; }
        internal bool Finished { get; private set; }
        /// <summary>Milliseconds played since the script started.</summary>
        public int CurrentTime { get; private set; }

        public event Delegate_Script OnScriptStarted;
        public event Delegate_Script OnScriptFinished;

        private bool _OwnDone;
        private int _NextIndex;

        public DXScript(string id)
        {
            ID = id;
        }

        public void AddNextScript(DXScript script)
        {
            if (script != null) NextScripts.Add(script);
        }

        /// <summary>Own animations (the longest, delay included) plus the next scripts in sequence.</summary>
        public int TotalDuration
        {
            get
            {
                int own = Animations.Values.Select(a => a.TotalDuration).DefaultIfEmpty(0).Max();
                return own + NextScripts.Sum(s => s.TotalDuration);
            }
        }

        /// <summary>Starts the script from the beginning.</summary>
        internal void Start()
        {
            Started = true;
            Finished = false;
            _OwnDone = false;
            _NextIndex = 0;
            CurrentTime = 0;
            OnScriptStarted?.Invoke(this);
        }

        /// <summary>Advances the script by milliseconds (starting it if needed); returns true when it has ended.</summary>
        public bool Advance(double elapsed)
        {
            if (Finished) return true;
            if (!Started) Start();
            if (Paused) return false;
            double own = elapsed;
            if (FollowGameSpeed && DXGame.Current != null)
            {
                if (DXGame.Current.Paused) return false;
                own *= Convert.ToDouble(DXGame.Current.GameSpeed);
            }
            CurrentTime = (int)Math.Min(int.MaxValue, CurrentTime + own);
            if (!_OwnDone)
            {
                bool all = true;
                foreach (var kv in Animations.ToList())
                {
                    kv.Value.Advance(kv.Key, kv.Key?.State, own);
                    if (!kv.Value.Finished && kv.Value.Clips.Any(c => !c.Loop)) all = false;
                }
                if (!all) return false;
                _OwnDone = true;
                elapsed = 0;
            }
            while (_NextIndex < NextScripts.Count)
            {
                if (!NextScripts[_NextIndex].Advance(elapsed)) return false;
                _NextIndex++;
                elapsed = 0;
            }
            Finished = true;
            OnScriptFinished?.Invoke(this);
            return true;
        }
    }
}
