/*
 * A property grid for the editor that styles each row by its property's type and name, and checks
 * script-like values as they are edited. The constructor hooks the selection handler, installs the
 * declaration-order comparer and sets the visual defaults. OnSelectedObjectChanged expands and
 * restyles every row inside a BeginUpdate/EndUpdate pair. OnPropertyChanged marks the project
 * modified and colours the edited value by the result of a check, reporting failures through
 * ShowError. The colours and the draw manager are static and shared by every grid, while the
 * tooltip and the monospace font belong to each instance.
 */
namespace ZX.Editor
{
   #region ================== Namespace "ZX.Editor.ZXPropertyGrid"

 using System.Windows.Forms;

 using System.Drawing;

 using System.ComponentModel;

 using System;

 using System.Linq;


 using DXVision;

 using VisualHint.SmartPropertyGrid;
 #endregion ==
  
  #region File [ZX.Editor.ZXPropertyGrid]

  sealed class ZXPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
  {
    /// <summary>
    /// Background and text colour for rows that have no value part.
    /// </summary>
    static Color color = Color.FromArgb(200, 200, 200);
    static Color rowColor = Color.FromArgb(240, 240, 240);
    /// <summary>
    /// A single draw manager instance is shared by all grids, which is why it holds no per-grid
    /// state.
    /// </summary>
    static MyManager myManager = new MyManager();
    /// <summary>
    /// Created on the first selection change and sized from the grid's font at that moment, so
    /// later font changes do not resize it.
    /// </summary>
    Font editorFont;
    System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
    public ZXPropertyGrid()
    {
      PropertySelecting += MyPropertyGrid_PropertySelecting;
      // Properties are listed in the order their type declares them rather than alphabetically.
      this.PropertyComparer = new MyPropertyComparer();

      #region  imYour settings:
      this.BorderStyle = BorderStyle.FixedSingle;

      DisplayMode = DisplayModes.Default;

      DoubleClickCycleMode = DoubleClickCycleModes.Enabled;

      this.BackColor = Color.White;

      PropertyLabelBackColor = rowColor;

      PropertyValueBackColor = Color.White;

      DisabledForeColor = DisabledForeColor;

      HideCategoriesMode = HideCategoriesModes.Enabled;

      DrawingManager = DrawManagers.Custom;

      DrawManager = myManager;


      GridBackColor = Color.White;
      this.ForeColor = Color.Black;

      CommentsVisibility = true;
      CommentsBackColor = Color.LightYellow;
      CommentsForeColor = Color.Black;

      EllipsisMode = EllipsisModes.AdjustColumns;
      ToolTipMode = ToolTipModes.DisplayTruncated;
      ShowDefaultValues = false;
      ValueNotValidBehaviorMode = ValueNotValidBehaviorModes.KeepCellInEditMode;

      LazyLoading = true;
      #endregion


      // Configured once for error reports; ShowError only changes the title and the text each
      // time.
      toolTip.ToolTipIcon = ToolTipIcon.Error;
      toolTip.ForeColor = Color.DarkRed;
      toolTip.ToolTipTitle = "Errors within the property:";
      toolTip.UseAnimation = false;
      toolTip.UseFading = false;
    }//****

    protected override void OnPropertyChanged(VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
    {
      // Set before any validation, so an edit counts as a change even when the check below fails.
      FMain.ProjectModified = true;

      base.OnPropertyChanged(e);

      Property     property = e.PropertyEnum.Property;

      // OnCreate text is checked as an expression and OnDestroy text as statements. Dark blue marks
      // success, and dark red plus a tooltip marks an exception.
      if (property.Value.PropertyDescriptor.Name.Contains("OnCreate"))
      {
        try
        {
          // Any exception thrown while evaluating the text is caught, and its message becomes the
          // tooltip.
          ZXCompiler.EvaluateWithDefaults(property.Value.GetValue().ToString());
          property.Value.ForeColor = Color.DarkBlue;
        }
        catch (Exception ex)
        {
          property.Value.ForeColor = Color.DarkRed;
          ShowError(e.PropertyEnum, "Error executing event 'OnCreate':", ex.Message, 5000);
        }
      }
      else  if (property.Value.PropertyDescriptor.Name.Contains("OnDestroy"))
      {
        try
        {
          ZXCompiler.ExecuteWithDefaults(property.Value.GetValue().ToString());
          property.Value.ForeColor = Color.DarkBlue;
        }
        catch (Exception ex)
        {
          property.Value.ForeColor = Color.DarkRed;
          ShowError(e.PropertyEnum, "Error executing event 'OnDestroy':", ex.Message, 5000);
        }
      }
      else  if (property.Value.PropertyDescriptor.Name.ContainsAny(new string[] { "_Script", "_Script" }))
      {
        // Validate if path is ok.
        string strFile = property.Value.GetValue()?.ToString();
        // An empty value, or a project that has not been saved yet, gets neutral black and no file
        // check.
        if (string.IsNullOrWhiteSpace(strFile)  ||  FMain.Instance.projectPath == null)
        {
          property.Value.ForeColor = Color.Black;
          return;
        }
        // The value is resolved against the folder that holds the project file, after trimming.
        // For example, "scripts/a.txt" with project "C:\proj\game.dxprj" gives
        // "C:\proj\scripts/a.txt".
        string strPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(FMain.Instance.projectPath), strFile.Trim());
        if (System.IO.File.Exists(strPath))
        {
          property.Value.ForeColor = Color.DarkBlue;
        }
        else
        {
          property.Value.ForeColor = Color.DarkRed;
          ShowError(e.PropertyEnum, "File not found:", strPath, 5000);
        }
      }
    }//****

    void ShowError(PropertyEnumerator pe, string strTitle, string strError, int durationInMilliseconds)
    {

      #pragma warning disable 612
      Point pEdit = GetItemRect(pe).GetBottomLeft();
      toolTip.ToolTipTitle = strTitle;
      toolTip.Show(strError, this, pEdit.X, pEdit.Y, 5000);
      #pragma warning restore 612
    }//****

    protected override void OnSelectedObjectChanged(SelectedObjectChangedEventArgs e)
    {
      // Paired with EndUpdate at the end, so the per-row restyling below is drawn once instead of
      // row by row.
      base.BeginUpdate();
      if (editorFont == null)
      {
        editorFont = new Font(FontFamily.GenericMonospace, this.Font.Size);
      }
      base.OnSelectedObjectChanged(e);
      if (FMain.Instance != null)
      {
        // The comments pane height scales with the main window's PixelsPerInch, with a fixed 250
        // used when there is no main window.
        CommentsHeight = (int)(FMain.Instance.PixelsPerInch * 70f);
      }
      else
      {
        CommentsHeight = 250;
      }
      BorderStyle = BorderStyle.FixedSingle;

      // Every row is expanded, so nested object properties are shown open.
      ExpandAllProperties(true);

      // These are static fields of the boolean converter, so they are reset on every selection and
      // affect all of its users.
      DXConverter_Bool.YES = "True";
      DXConverter_Bool.NO = "False";
      

      foreach (Property item in this)
      {
        if (item != null)
        {
          Console.WriteLine(    item.Name   );

          // Expandable rows are found by the name text of their converter type and given a light
          // grey background.
          if (item.Value?.TypeConverter?.ToString().Contains("ExpandableObjectConverter") == true)
          {
            item.Value.BackColor = Color.FromArgb(245, 245, 245);
          }

          if (item.Value?.UnderlyingType == typeof(string))
          {
            // Notes and GraphQuestion strings get a six-row HTML editor, and the block below gives
            // _Script strings four rows plus the monospace font.
            if (item.Value?.Name.ContainsAny(new string[] { "Notes", "GraphQuestion"}) == true)
            {
              item.Value.Feel = this.GetRegisteredFeel("HtmlEdit");
              item.HeightMultiplier = 6;
              item.Value.Look = new PropertyMultilineEditLook();



            }
          }
          if (item.Value?.UnderlyingType == typeof(string))
          {
            if (item.Value?.Name.ContainsAny(new string[] { "_Script"}) == true)
            {
              item.Value.Feel = this.GetRegisteredFeel("HtmlEdit");
              item.HeightMultiplier = 4;
              item.Value.Look = new PropertyMultilineEditLook();
              item.Font = editorFont;
            }
          }
          // A row without a value part is drawn with the shared grey background.
          if (item.Value == null)
          {
            item.BackColor = color;
            item.ForeColor = Color.Black;
          }

          // Boolean rows show a checkbox in place of plain text.
          if (item.Value?.UnderlyingType == typeof(bool))
          {
            item.Feel = this.GetRegisteredFeel("ComboPopup");
            item.Look = new PropertyCheckboxLook();
          }
        }
      }

      // The label column is sized only after all rows have their final fonts and heights.
      AdjustLabelColumn();

      EndUpdate();
    }//****

    /// <summary>
    /// Event for the  PropertyGrid:  PropertySelecting .
    /// </summary>
    void MyPropertyGrid_PropertySelecting(object sender, PropertySelectingEventArgs e)
    {
      // Selecting an expandable row opens it. Each null-conditional step means a missing part
      // simply skips the expansion.
      if (e.PropertyEnum?.Property?.Value?.TypeConverter?.ToString()?.Contains("ExpandableObjectConverter") == true)
      {
        ExpandProperty(e.PropertyEnum, true);
      }
    }//****



      /// <summary>
      /// Paints the category labels and the comments pane light grey and the grid background white.
      /// </summary>
      private sealed class MyManager  :  CustomDrawManager
      {
        public MyManager()
        {
        }
        public override void DrawCategoryLabelBackground(Graphics graphics, Rectangle fillRectangle, PropertyEnumerator peD)
        {
          graphics.FillRectangle(Brushes.LightGray, fillRectangle);
        }
        public override void DrawGridBackground(Graphics graphics, Rectangle fillRectangle)
        {
          graphics.FillRectangle(Brushes.White, fillRectangle);
        }
        public override void DrawCommentsBackground(Graphics graphics, Rectangle fillRectangle)
        {
          graphics.FillRectangle(Brushes.LightGray, fillRectangle);
        }
      }//*** NSD


    /// <summary>
    /// Comparer.
    /// </summary>
    public sealed class MyPropertyComparer  :  System.Collections.IComparer
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      public MyPropertyComparer()
      {
      }

      /// <summary>
      /// Compara.
      /// </summary>
      public int Compare(object x, object y)
      {
        // Each name's index in the public property list of a's ComponentType is looked up, and the
        // difference of the two indexes is returned. For example, with [Name, Bonus1], Bonus1
        // against Name gives 1 - 0 = 1, so Bonus1 sorts after Name.
        PropertyDescriptor a = x as PropertyDescriptor,
                           b = y as PropertyDescriptor;
        // With no component type to look names up in, the two properties are treated as equal.
        if (a.ComponentType == null)
        {
          return 0;
        }
        var properties = a.ComponentType.GetProperties().ToList();

        var indexA = properties.FirstOrDefault(k => k.Name == a.Name);
        var indexB = properties.FirstOrDefault(k => k.Name == b.Name);
        // A name that is not found leaves the pair unordered.
        if (indexA == null  ||  indexB == null)
        {
          return 0;
        }
        int valueA = properties.IndexOf(indexA),
            valueB = properties.IndexOf(indexB);
        return valueA - valueB;
      }
    }//** NSD

  }//*** CLASS
  #endregion ==

}//*** NSP-NSE
