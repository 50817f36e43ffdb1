// Stand-in for the DXVision engine: base of the game's own per-level settings attached to a level.
namespace DXVision
{
    public abstract class DXLevelExtension
    {
        public DXLevel Level { get; set; }

        /// <summary>Checks the extension's data is complete.</summary>
        public virtual void Check() { }
        /// <summary>Rebuilds the level from the extension's data.</summary>
        public virtual void UpdateLevel() { }
        /// <summary>An extra button the editor shows for the extension (none by default).</summary>
        public virtual DXCustomButton ButtonExtension1 { get { return null; } }
    }
}
