/*
 * Base for game components, giving access to the GameMain singleton, an empty overridable update
 * hook, and text lookup.
 */
using DXVision;

internal abstract class GameComponentBase : DXSystem
{
    protected GameComponentBase()
    {
    }

    /// <summary>
    /// Calls GetInstance on every access rather than caching the instance.
    /// </summary>
    public GameMain Game { get { return GameMain.GetInstance(); } }

    public virtual void OnUpdate()
    {
    }

    public static string LookupText(string key)
    {
        return GameMain.Localize(key);
    }
}
