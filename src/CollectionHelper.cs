using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Small helpers for picking one element out of a collection.
/// </summary>
internal static class CollectionHelper {
    /// <summary>
    /// The first element of the given type, or null when there is none (or no collection). A perk
    /// or a research shows the icon of the first of its modifiers.
    /// </summary>
    public static T FirstOfType<T>(IEnumerable source) where T : class {
        if (source == null)
            return null;
        return source.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// The element to select in a list: its first one, or the default when the list is empty (or
    /// null). The campaign map focuses the first mission completed since it was last shown.
    /// </summary>
    public static T SelectItem<T>(IEnumerable<T> items) {
        if (items == null)
            return default(T);
        return items.FirstOrDefault();
    }
}
