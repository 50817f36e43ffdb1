/*
 * Describes one sprite animation: an action, a duration in ticks and flags for looping, reversing
 * and playing forward then back. GetProgress maps an elapsed tick count to a progress fraction
 * between 0 and 1.
 */
using System;

namespace ZX.Components
{
    public struct SpriteAnimation
    {
        public ZXAnimationType Action
        {
            get => action;
            set => action = value;
        }
        public ZXAnimationType SpriteAction
        {
            get => spriteAction;
            set => spriteAction = value;
        }
        public int Duration
        {
            get => duration;
            set => duration = value;
        }
        public bool Reverse
        {
            get => reverse;
            set => reverse = value;
        }
        public bool BackToBeginning
        {
            get => backToBeginning;
            set => backToBeginning = value;
        }
        public bool Loop
        {
            get => loop;
            set => loop = value;
        }

        public SpriteAnimation(ZXAnimationType action, int duration, bool loop = false, bool reverse = false, bool backToBeginning = false)
        {
            // Assigning a default value first gives every field a value before the property
            // setters run, as a struct constructor requires.
            this = new SpriteAnimation();

            this.Action = action;
            // SpriteAction starts equal to Action and can be changed on its own afterwards.
            this.SpriteAction = action;
            this.Duration = duration;
            this.Loop = loop;
            this.Reverse = reverse;
            this.BackToBeginning = backToBeginning;
        }



        public float GetProgress(int tick)
        {
            // A zero duration always gives 0, which also avoids the modulo and the division below.
            if (this.Duration == 0)
            {
                return 0f;
            }
            // Once a non-looping animation has ended, it holds at 1 when it plays plainly forward
            // and at 0 when it reverses or returns to the beginning.
            if (!this.Loop && tick >= this.Duration)
            {
                if (!this.Reverse && !this.BackToBeginning)
                {
                    return 1f;
                }
                return 0f;
            }
            // Looping wraps the tick; with Duration 100, tick 250 becomes 50.
            tick %= this.Duration;
            if (this.Reverse)
            {
                // Reversing mirrors the tick, so 30 becomes 70 and 0 becomes 100, which gives
                // progress 1.
                tick = this.Duration - tick;
            }
            if (this.BackToBeginning)
            {
                // Plays forward then back within one cycle. With Duration 100, tick 30 doubles to
                // 60 and gives 0.6. Tick 80 becomes (100 - 80) << 1 = 40, because subtraction
                // binds tighter than the shift, and gives 0.4.
                if (tick <= this.Duration >> 1)
                {
                    tick <<= 1;
                }
                else
                {
                    tick = (this.Duration - tick << 1);
                }
            }
            return (float)tick / (float)this.Duration;
        }

        private ZXAnimationType action;
        private ZXAnimationType spriteAction;

        private int duration;
        private bool reverse;
        private bool backToBeginning;
        private bool loop;
    }
}
