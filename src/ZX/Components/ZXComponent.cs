/*
 * Base class for the game's components: it reports them as publicly available, exposes the owning
 * entity's default parameters, and routes text through the game's localizer. It also supplies
 * empty virtual hooks and defaults (no cursor, fast serializing allowed) for subclasses to
 * override.
 */
using DXVision;
using ZX.Entities;
using DXPlatform;
using System.ComponentModel;

namespace ZX.Components
{
    internal abstract class ZXComponent : DXComponent
    {
        protected ZXComponent() { }

        public static string Translate(string pText)
        {
            return GameMain.Localize(pText);
        }

        [Browsable(false)]
        public ZXEntityDefaultParams Params { get { return ((ZXEntity)Entity).GetDefaultParams(); } }

        public override DXTypeOfComponentAvailability Availability { get { return DXTypeOfComponentAvailability.AvailablePublic; } }
        public virtual void OnActivationChanged(bool pValue) { }

        public virtual void ApplyParameterModificator(ZXParameterModificator pEM) { }
        public virtual ZXTypeOfCursor CursorType { get { return ZXTypeOfCursor.None; } }
        public virtual bool AllowFastSerializing { get { return true; } }
    }
}
