/*
 * Shares one static ActiveCategory across all category commands. A category can start only while
 * none is open, and executing it makes it the active category; CustomCategoryBack clears that
 * field.
 */
using ZX.Entities;

namespace ZX.Commands
{
    internal abstract class CustomCommandCategory : ZXCommand
    {
        #region Fields
        public static CustomCommandCategory ActiveCategory;
        #endregion

        #region Lifecycle
        protected CustomCommandCategory()
        {
        }
        #endregion

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            return ActiveCategory == null;
        }
        #endregion

        #region ApplyTo
        protected override void OnExecute(ZXEntity sender, ZXCommandTarget target)
        {
            base.OnExecute(sender, target);
            ActiveCategory = this;
        }
        #endregion

    }
}
