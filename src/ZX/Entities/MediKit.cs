/*
 * A one-use pickup: on interaction it removes its interactive component, fades and lifts itself
 * away, increments the mission's medikit count and plays the use sound.
 */
using DXVision;
using ZX.Components;
using ZX.Entities;

namespace ZX.Entities
{
     sealed class MediKit : GenericInteractive
    {
        public MediKit()
        {
        }
        protected override void OnMessage(DXMessage a)
        {
            base.OnMessage(a);
            if (a is MsgEntityInteracted)
            {
                // The interacting unit's pick voice plays 500 after the interaction, taken from
                // that unit's default parameters.
                DXHelper_Task.ExecuteWithDelay(500, () =>
                {
                    SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, ((MsgEntityInteracted)a).Unit.GetDefaultParams().SoundsOnPick);
                });

                this.RemoveComponent<CInteractiveObject>();
                // Two clips run together over 250: one fades opacity to 0 and the other moves the
                // center up by 0.5.
                SceneObject.Animation.NewClip().NewTransition(250).RangeOpacity = new DXRange<float?>(0);
                SceneObject.Animation.NewClip().NewTransition(250).DeltaCenter = new System.Drawing.PointF(0, -0.5f);

                ZXMissionState.GetCurrentMissionState().NMediKits++;
                SoundManager.Instance.PlayEntitySound(ZXSoundCategory.Effects, this, Strings2.ErrorMessages.UseMedikitSound());

            }
        }
    }
}
