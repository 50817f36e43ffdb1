// Stand-in for the DXVision engine: the parameters of a sound fade (in or out, duration, target volume).
namespace DXVision
{
    public class DXFadeParameters
    {
        public bool FadeIn { get; }
        public int DurationMs { get; }
        public float Volume { get; }
        /// <summary>When a fade out ends the sound is removed, unless this is false.</summary>
        public bool ShouldRemoveWhenaFadeOut { get; set; } = true;

        public DXFadeParameters(bool fadeIn, int durationMs, float volume)
        {
            FadeIn = fadeIn;
            DurationMs = durationMs;
            Volume = volume;
        }
    }
}
