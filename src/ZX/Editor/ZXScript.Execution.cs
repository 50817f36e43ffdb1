using System;
using DXVision;

namespace ZX.Editor
{
	internal sealed partial class ZXScript
  {
    // ****************************************************************

    #region Execution

    /// <summary>
    /// Runs the script's actions one after another from the root block and calls onFinished once
    /// the last one has finished, which may be frames later (after the player closes a window).
    /// While it runs the script is the ActiveScript, and it still is while onFinished runs: the
    /// level's won/lost scripts are started by EndLevel with EndLevel itself as onFinished, and
    /// the second call goes on to the end screen because a script is active.
    /// An error stops the rest of the script; it is logged and onFinished is still called, so the
    /// game goes on.
    /// </summary>
    public void Execute(Action onFinished)
    {
      bool finished = false;
      Action finish = () =>
      {
        // Called at most once, even when an error comes after the actions have finished.
        if (finished)
          return;
        finished = true;
        _ScriptExecuting = false;
        ActiveScript = this;
        try
        {
          onFinished?.Invoke();
        }
        finally
        {
          if (ActiveScript == this)
            ActiveScript = null;
        }
      };

      ActiveScript = this;
      _ScriptExecuting = true;
      try
      {
        _RootAction.Execute(finish);
      }
      catch (Exception ex) when (!finished)
      {
        // Only errors of the script's own actions are caught here; an error of onFinished is
        // the caller's and goes on up.
        DXLog.Write("Script error: " + ex.Message);
        finish();
      }
    }

    #endregion Execution

    // ****************************************************************
  }
}
