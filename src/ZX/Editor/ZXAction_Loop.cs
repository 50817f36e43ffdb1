/*
 * Scripted action that runs its child actions one after another and wraps back to the first after
 * the last, until ExitLoop is called. Each child's completion callback starts the next child. The
 * onFinished given to ExecuteCore is kept in a field and called only when the exit flag is seen.
 */
using DXVision;
using System;
using System.ComponentModel;
using System.Linq;

namespace ZX.Editor
{
    [DisplayName(" ⟳ {Loop}"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("It loops indefinitely through all their children actions. Use the Action Exit, to Exit the current loop.")]
    sealed class ZXAction_Loop : ZXAction
    {
        Action finished;
        bool breaked = false;

        public ZXAction_Loop() : base()
        {
        }

        public override bool HasChildrenActions()
        {
            return true;
        }

        public override string ToString()
        {
            return " {Loop}";
        }

        public void ExitLoop()
        {
            this.breaked = true;
        }

        protected override void ExecuteCore(Action onFinished)
        {
            this.finished = onFinished;
            if (Actions.Count() == 0)
            {
                onFinished?.Invoke();
            }
            else
            {
                this.LoopActions(0, onFinished);
            }
        }

        private void LoopActions(int index, Action finished)
        {
            var i = index;
            if (this.breaked)
            {
                // The flag is cleared and the stored callback dropped, so the loop starts clean if
                // it is executed again.
                this.breaked = false;
                this.finished?.Invoke();
                this.finished = null;
            }
            else
            {
                this.GetChildAt(i).Execute(() =>
                    {
                        // The index wraps with the modulo, so with 3 children the order is 0, 1,
                        // 2, 0, 1 and so on. The exit flag is checked only between children.
                        this.LoopActions((i + 1) % Actions.Count(), null);
                    });
            }
        }
    }
}
