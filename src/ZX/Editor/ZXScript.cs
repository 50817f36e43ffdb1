/*
 * Holds an editable script as a tree of actions under one root block, and the script is opened
 * through UIScriptEditor in a property grid. Actions exposes the root's direct children, and
 * AllActions flattens them together with their descendants. IsEmpty and ToString both work from
 * the direct children. The nested WrapperAction pairs an action type with an action instance.
 */
using System;
using DXVision;
using DXVision.Serialization;
using System.Collections.Generic;
using System.Linq;
using ZX.GameSystems;
using System.ComponentModel;

namespace ZX.Editor
{
	[System.ComponentModel.Editor(typeof(UIScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
	internal sealed partial class ZXScript
  {
    /// <summary>
    /// Static, so one value is shared by every ZXScript instance.
    /// </summary>
    public static ZXScript ActiveScript = null;

    // ****************************************************************

    public ZXScript()
    {
    }

    // ****************************************************************

    private bool _ScriptExecuting = false;

    /// <summary>
    /// Each script owns one block as its root, and the public action sequences read that block's
    /// children.
    /// </summary>
    private ZXAction_Block _RootAction = new ZXAction_Block();

    #region Actions

    public IEnumerable<ZXAction> Actions
    {
      get
      {
        return _RootAction.Actions;
      }
    }

    /// <summary>
    /// Walks in pre-order: each top-level action comes before whatever its AllActionsDescendant
    /// yields, and only then does the next top-level action follow.
    /// </summary>
    [Browsable(false)]
    public IEnumerable<ZXAction> AllActions
    {
      get
      {
        foreach ( ZXAction str in Actions )
        {
          yield return str;

          foreach ( var item in str.AllActionsDescendant )
          {
            yield return item;
          }
        }
      }
    }

    [DXVision.Serialization.ExcludeFromSerialization]
    [Browsable(false)]
    public bool IsExecuting
    {
      get { return (_ScriptExecuting); }
    }

    [Browsable(false)]
    [DXVision.Serialization.ExcludeFromSerialization]
    public bool IsEmpty
    {
      // Count() enumerates the root's children on every read.
      get { return (this.Actions.Count() == 0); }
    }

    [Browsable(false)]
    public ZXAction_Block RootAction
    {
      get { return (_RootAction); }
      protected set
      {
        // Clearing ParentAction keeps a newly assigned block from pointing at a former parent, so
        // it stands as the top of the tree.
        _RootAction = value;
        _RootAction.ParentAction = null;
      }
    }

    #endregion Actions


    // ****************************************************************

    #region Script Methods

    public override string ToString()
    {
      if (this.IsEmpty)
        return (nameof(ZX.Languages.Generic.Content.Content__Empty));

      // A non-empty script formats only the top-level actions, through ToFullString with the
      // colored bullet icon and two empty strings.
      return (this.Actions.ToFullString(ZX.Languages.Generic.Textures.Icon_Bullet_Colored_32, string.Empty, string.Empty));
    }

    #endregion Script Methods

    // ****************************************************************

    #region Wrapper Action

    private sealed class WrapperAction
    {
      /// <summary>
      /// Both members default to ZXAction_ShowWindow, and the setters do not keep the type and the
      /// instance in agreement.
      /// </summary>
      private Type _ActionType = typeof(ZXAction_ShowWindow);

      private ZXAction _Action = new ZXAction_ShowWindow();

      public WrapperAction()
      {
      }

      public Type ActionType
      {
        get => _ActionType;
        set => _ActionType = value;
      }

      public ZXAction Action
      {
        get => _Action;
        set => _Action = value;
      }
    }

    #endregion Wrapper Action

    // ****************************************************************

  }
}
