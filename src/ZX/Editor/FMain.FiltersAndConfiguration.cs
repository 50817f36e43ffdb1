/*
 * Supports the editor's main form with mouse-based entity creation, a check for whether a
 * component's configuration has visible properties, hit-testing of placed entities against the
 * selected template and template filtering by category. A nested configuration keeps an ordered
 * recent-files list, and an enum reports the result.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZX.Components;

#pragma warning disable CS1591


namespace ZX.Editor
{

    public sealed partial class FMain : Form
    {

        private void CreateEntityAtMouse()
        {
            CreateEntityAt(MouseWorldPosition);
        } // CreateEntityAtMouse

        bool HasBrowsableConfiguration(ZXComponent component)
        {
            var configuration = component.NewPublicConfiguration;
            if (configuration == null)
            {
                return false;
            } // if
            // The selected entity is attached to the configuration before its properties are read.
            configuration.Entity = SelectedEntity;
            return TypeDescriptor.GetProperties(configuration).Cast<PropertyDescriptor>().Where(descriptor => descriptor.IsBrowsable).Count() > 0;
        } // HasBrowsableConfiguration

        bool HitsMouseForTemplate(DXEntity entity)
        {
            // Entities whose template allows overlapping never count as a hit.
            return !entity.Template.AllowOverlapping && entity.Template == SelectedTemplate && entity.Area.Contains(MouseWorldPosition);
        } // HitsMouseForTemplate

        bool MatchesCategoryFilter(DXEntityTemplate template)
        {
            return template.PublicUse && template.Category == CategoryComboBox.SelectedItem;
        } // MatchesCategoryFilter


        #region class ZXEditorConfiguration

        public sealed class ZXEditorConfiguration
        {

            public List<string> RecentFiles
            {
                get;
                set;
            } = new List<string>();

            internal void AddRecentFile(string fileName)
            {
                // Entries that differ only in letter case count as the same file, so adding "A.ZX"
                // removes an existing "a.zx" before the new name goes to the front.
                RecentFiles.RemoveAll(recentFile => 
                {
                    return recentFile.ToUpper() == fileName.ToUpper();
                }); // RemoveAll

                RecentFiles.Insert(0, fileName);

                // The list is capped at ten, and the oldest entries are dropped from the end.
                while (RecentFiles.Count > 10)
                {
                    RecentFiles.RemoveLast();
                } // while

            } // AddRecentFile

        } // class ZXEditorConfiguration

        #endregion


        #region TResult

        public enum TResult
        {
            OK = 0,
            Creation_Error = -1,
        } // TResult

        #endregion

    } // FMain
}
