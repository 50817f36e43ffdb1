// Stand-in for the DXVision engine: an editor helper component that labels an entity with a text.
namespace DXVision
{
    public class DXComponentVisualHelper : DXComponent
    {
        public string Text { get; private set; }

        /// <summary>Attaches (or reuses) the helper on the entity and sets its label text.</summary>
        public static void SetTextToEntity(DXEntity entity, string text)
        {
            if (entity == null)
                return;
            var helper = entity.GetComponent<DXComponentVisualHelper>() ?? (DXComponentVisualHelper)entity.AddComponent(new DXComponentVisualHelper());
            helper.Text = text;
        }
    }
}
