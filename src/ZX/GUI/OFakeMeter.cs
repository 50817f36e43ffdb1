/*
 * Progress bar that simulates progress over a set duration. Restart must be called first to set
 * the start tick; after that, OnRender grows FactorValue linearly to 0.5 over half the duration.
 * Growth then slows and stops adding once the value reaches 0.9. StartAnimation switches to a 500
 * ms ramp from the current value to 1. When the ramp ends, it queues the action for the start of
 * the next frame and freezes the meter.
 */
using DXPlatform;
using DXVision;
using System;

namespace ZX.GUI
{
    public sealed class OFakeMeter : OMeter
    {
        private Action action;
        private int startTick;
        private int atTick;
        /// <summary>
        /// True after StartAnimation; OnRender then ramps toward 1 instead of running the simulated
        /// progress.
        /// </summary>
        private bool isAction;
        /// <summary>
        /// FactorValue when StartAnimation was called, the starting point of the final ramp.
        /// </summary>
        private float atValue;

        private int durationMs = 5000;
        private int lastRenderTick;
        /// <summary>
        /// Set when the final ramp reaches 1; OnRender then does nothing until Restart or
        /// StartAnimation clears it.
        /// </summary>
        private bool isEnd;

        public OFakeMeter(int durationSeconds, int cellOffsetY, Style style) : base(cellOffsetY, style)
        {
            this.durationMs = durationSeconds * 1000;
            base.State.AreaStyle = DXObjectState.TAreaStyle.RegionsFlows;
        }

        #region Properties

        public int DurationSeconds
        {
            get { return this.durationMs / 1000; }
            set { this.durationMs = value * 1000; }
        }

        #endregion

        public void Restart()
        {
            this.startTick = (int)DXHelper_Environment.Ticks;
            this.atTick = 0;
            this.isAction = false;
            this.atValue = 0;
            this.FactorValue = 0;
            this.lastRenderTick = startTick;
            this.isEnd = false;
        }

        public void StartAnimation(Action action)
        {
            this.action = action;
            this.isAction = true;
            this.isEnd = false;
            this.atTick = (int)DXHelper_Environment.Ticks;
            this.atValue = this.FactorValue;
        }

        protected override void OnRender()
        {
            if (this.isEnd)
                return;

            var currentTicks = (int)DXHelper_Environment.Ticks;

            if (this.isAction)
            {
                // The value covers the remaining distance to 1 over 500 ms; from 0.6, after 250 ms
                // it is 0.6 + 0.4 * 250 / 500 = 0.8.
                this.FactorValue = DXMath.Limit(0f, atValue + ((1 - atValue) * (currentTicks - this.atTick)) / 500f, 1f);
                if (this.FactorValue >= 1)
                {
                    // The action is queued for the next frame start instead of running inside
                    // rendering, and it runs once because isEnd stops later renders.
                    if (this.action != null)
                        DXGame.Current.InvokeOnStartFrame(this.action);
                    this.isEnd = true;
                }
            }
            else
            {
                const float secondPart = 0.5f;

                // This is 50% of the duration. Up to that point the value is linear, so it reaches
                // 0.5.
                var linearPartMs = this.durationMs * secondPart;
                if ((int)DXHelper_Environment.Ticks - this.startTick <= linearPartMs)
                {
                    // With 10,000 ms, after 5,000 ms the value is 0.5.
                    this.FactorValue = ((currentTicks - this.startTick) / (float)this.durationMs);
                }
                else
                {
                    if (this.FactorValue < 0.9f)
                    {
                        // The step shrinks as the value grows: at 0.5 the factor is 1 and stays 1
                        // after the fourth power, while at 0.7 it is 1 / 1.2 ≈ 0.83, whose fourth
                        // power is about 0.48. Adding stops once the value reaches 0.9, but the
                        // last step may go slightly past it.
                        float factor = 1f / (secondPart + this.FactorValue);
                        factor = factor * factor;
                        factor = factor * factor;
                        this.FactorValue += factor * (currentTicks - this.lastRenderTick) / this.durationMs;
                    }
                }
            }
            // Stored each render so the slowing phase advances by the time since the previous
            // frame.
            this.lastRenderTick = currentTicks;
        }
    }
}
