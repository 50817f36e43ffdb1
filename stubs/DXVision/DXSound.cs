// Stand-in for the DXVision engine: one sound the sound system is "playing" (nothing is heard): its file, volume,
// position, fades, maximum duration and the callback when it ends.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXSound
    {
        DXFadeParameters fadeParameters;

        internal DXSound(int id, string file, string realFile, bool loop, float volume, double startMs, double lengthMs)
        {
            ID = id;
            File = file;
            RealFile = realFile;
            Loop = loop;
            Volume = volume;
            StartMs = startMs;
            LengthMs = lengthMs;
        }

        internal int ID { get; }
        internal string File { get; }
        internal string RealFile { get; }
        internal bool Loop { get; }
        internal float Volume { get; set; }
        internal PointF Position { get; set; }
        internal bool Is3D;
        internal float MinDistance, MaxDistance;
        internal double StartMs;
        internal double LengthMs;
        internal bool IsMusic;

        /// <summary>When not 0, the sound stops after this many milliseconds (fading out over FadeOutMsWhenMaxDurationReached).</summary>
        public int MaxDurationMs { get; set; }
        public int FadeOutMsWhenMaxDurationReached { get; set; }

        /// <summary>Called once when the sound ends or is stopped.</summary>
        public Action<DXSound> OnFinish { get; set; }

        // The running fade
        internal bool Fading;
        internal double FadeStartMs, FadeDurationMs;
        internal float FadeFrom, FadeTo;
        internal bool RemoveWhenFadeEnds;
        internal bool Finished;

        /// <summary>Setting it starts a fade from the current volume: in, to the given volume; out, to silence.</summary>
        public DXFadeParameters FadeParameters
        {
            get { return fadeParameters; }
            set
            {
                fadeParameters = value;
                if (value == null)
                {
                    Fading = false;
                    return;
                }
                StartFade(value.FadeIn ? value.Volume : 0f, value.DurationMs, !value.FadeIn && value.ShouldRemoveWhenaFadeOut);
            }
        }

        internal void StartFade(float to, double durationMs, bool removeAtEnd)
        {
            FadeFrom = Volume;
            FadeTo = to;
            FadeStartMs = DXHelper_Environment.Ticks;
            FadeDurationMs = Math.Max(0, durationMs);
            RemoveWhenFadeEnds = removeAtEnd;
            Fading = true;
        }

        /// <summary>Advances the fade and the play time; true while the sound still plays.</summary>
        internal bool Update(double now)
        {
            if (Finished)
                return false;
            if (Fading)
            {
                double f = FadeDurationMs <= 0 ? 1 : (now - FadeStartMs) / FadeDurationMs;
                if (f >= 1)
                {
                    Volume = FadeTo;
                    Fading = false;
                    if (RemoveWhenFadeEnds)
                        return false;
                }
                else
                {
                    Volume = FadeFrom + (FadeTo - FadeFrom) * (float)f;
                }
            }
            double played = now - StartMs;
            if (MaxDurationMs > 0 && played >= MaxDurationMs && !(Fading && RemoveWhenFadeEnds))
            {
                if (FadeOutMsWhenMaxDurationReached <= 0)
                    return false;
                StartFade(0f, FadeOutMsWhenMaxDurationReached, true);
            }
            return Loop || played < LengthMs || (Fading && RemoveWhenFadeEnds);
        }
    }
}
