// Stand-in for the DXVision engine: the stack of modal screens. The top modal is shown above everything and only it
// gets the mouse and keys until it is removed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXVision.GUI
{
    public static class DXModalScreen
    {
        private static readonly List<(DXObject Modal, Action OnRemoved)> _Stack = new List<(DXObject, Action)>();

        /// <summary>True while a modal screen is open.</summary>
        public static bool IsInModal
        {
            get
            {
                _Stack.RemoveAll(m => m.Modal.Scene == null && !m.Modal.Engine_Pending);
                return _Stack.Count > 0;
            }
        }

        internal static DXObject Engine_TopModal => _Stack.Count > 0 ? _Stack[_Stack.Count - 1].Modal : null;

        /// <summary>Opens a modal: it is added to the current scene's screen layer on top; onRemoved runs when it is removed.</summary>
        public static void AddModal(DXObject modal, Action onRemoved = null)
        {
            if (modal == null) return;
            _Stack.RemoveAll(m => m.Modal == modal);
            var scene = DXScene.Current;
            if (scene != null)
            {
                float z = scene.Engine_ScreenLayer.Children.Where(c => c != modal).Select(c => c.Z).DefaultIfEmpty(0f).Max();
                if (modal.Parent == null) scene.AddObject(modal);
                modal.Z = Math.Max(modal.Z, z + 1);
            }
            modal.Visible = true;
            modal.Engine_Pending = scene == null;
            _Stack.Add((modal, onRemoved));
        }

        /// <summary>Closes a modal and removes it from the scene.</summary>
        public static void RemoveModal(DXObject modal)
        {
            int i = _Stack.FindLastIndex(m => m.Modal == modal);
            if (i < 0)
            {
                modal?.RemoveFromScene();
                return;
            }
            var entry = _Stack[i];
            _Stack.RemoveAt(i);
            entry.Modal.Engine_Pending = false;
            entry.Modal.RemoveFromScene();
            entry.OnRemoved?.Invoke();
        }

        /// <summary>Closes every modal.</summary>
        public static void CloseAll()
        {
            while (_Stack.Count > 0) RemoveModal(_Stack[_Stack.Count - 1].Modal);
        }

        /// <summary>Forgets the modals without callbacks (the scene was cleared).</summary>
        internal static void Engine_Forget()
        {
            _Stack.Clear();
        }
    }
}
