/*
 * Holds small state objects whose fields are filled in first and whose methods are then passed as
 * callbacks by SelectionController. They cover command help, unpausing, projecting grid points and
 * summing entity distances, text matching, camera centering and selection, minimap pings, ending a
 * level on a level event, and the end-screen and campaign-video chain. Each method reads its
 * fields when it runs, not when the delegate is made, so the fields must be set before the
 * callback fires. The last class is a hand-written enumerator over the bottom panel's resource
 * display objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using DXVision;
using ZX;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

internal sealed partial class SelectionController : GameComponentBase
{
  /// <summary>
  /// Pairs a command with a category placement. BuildHelp needs both fields set: it asks the
  /// command for help about the placement's entity, then overrides Place with the placement owner's
  /// CategoryHelpPlace.
  /// </summary>
  private sealed class CommandState
  {
    public ZXCommand Command;
    public SelectionController.CategoryState Placement;

    public CommandState()
    {
    }

    internal ZXHelp BuildHelp()
    {
      ZXHelp generateHelp = this.Command.GetHelp(this.Placement.Entity);
      generateHelp.Place = this.Placement.Owner.CategoryHelpPlace;
      return generateHelp;
    }
  }

  /// <summary>
  /// Both methods change command state first and only then unpause the game. They leave the game
  /// paused when KeepPaused is true.
  /// </summary>
  private sealed class PauseGuard
  {
    public bool KeepPaused;
    public SelectionController Owner;

    public PauseGuard()
    {
    }

    internal void StopAndResume()
    {
      this.Owner.ExecuteSelectedCommand(false);
      if (this.KeepPaused)
        return;
      GameMain.GetInstance().Paused = false;
    }

    internal void ReloadAndResume()
    {
      this.Owner.ClearPendingCommand();
      this.Owner.RefreshCommandPanel();
      if (this.KeepPaused)
        return;
      GameMain.GetInstance().Paused = false;
    }
  }

  private sealed class AssignmentContext
  {
    public float Scale;
    public SelectionController.EntityDistanceSum Owner;

    public AssignmentContext()
    {
    }

    /// <summary>
    /// Maps a grid point into world space around the owner's Origin. For example, Origin (10,20),
    /// Scale 2 and point (3,4) give (16,28).
    /// </summary>
    internal PointF ToWorldPoint(Point a)
    {
      return new PointF(this.Owner.Origin.X + this.Scale * a.X, this.Owner.Origin.Y + this.Scale * a.Y);
    }
  }

  private sealed class EntityDistanceSum
  {
    public PointF Origin;
    public List<DXEntity> Entities;

    public EntityDistanceSum()
    {
    }

    /// <summary>
    /// Makes a new DistanceFilter centered on the given point and adds up Distance2To from every
    /// entity in Entities. An empty list sums to zero.
    /// </summary>
    internal float SumDistance(PointF a)
    {
      SelectionController.DistanceFilter filter = new SelectionController.DistanceFilter();
      filter.Center = a;
      return DXLinq.SumFast<DXEntity>(this.Entities, new Func<DXEntity, float>(filter.DistanceTo));
    }
  }

  private sealed class DistanceFilter
  {
    public PointF Center;

    public DistanceFilter()
    {
    }

    internal float DistanceTo(DXEntity a) => a.Distance2To(this.Center);
  }

  private sealed class CandidateTarget
  {
    public PointF Center;

    public CandidateTarget()
    {
    }

    /// <summary>
    /// Unlike DistanceFilter, this measures from the entity's Position point rather than calling
    /// Distance2To on the entity itself.
    /// </summary>
    internal float EntityDistance(DXEntity a) => a.Position.Distance2To(this.Center);
  }

  private sealed class MessageContext
  {
    public string Text;
    public Action Callback;

    public MessageContext()
    {
    }

    /// <summary>
    /// Finds the child looked up by key, casts it to a text object, and matches when its text
    /// contains Text. The comparison is ordinal and case-sensitive, and null text never matches.
    /// </summary>
    internal bool MatchesText(DXObject a)
    {
      string text = ((DXTextObject) a[StringTable.Lookup(-474373475)]).Text;
      return text != null && text.Contains(this.Text);
    }

    internal void InvokeCallback(DXObject a) => this.Callback();
  }

  private sealed class CameraCentering
  {
    public SelectionController Owner;
    public Point? Cell;

    public CameraCentering()
    {
    }

    /// <summary>
    /// Cell must hold a value; with a null Cell, Value throws InvalidOperationException.
    /// </summary>
    internal void CenterOnCell() => this.Owner.Scene.CameraCenter = DXWorldGrid.ScenePointFromWorldCell(this.Cell.Value);
  }

  private sealed class EntityNotifyContext
  {
    public SelectionController Owner;
    public DXEntity Entity;
    public Action Callback;

    public EntityNotifyContext()
    {
    }

    /// <summary>
    /// The camera always moves to the entity's cell, but only a ZXEntity gets selected. The
    /// selection is queued for the end of the frame, and the delegate is stored in Callback so
    /// repeated calls reuse one delegate.
    /// </summary>
    internal void CenterAndSelect()
    {
      this.Owner.Scene.CameraCenter = DXWorldGrid.ScenePointFromWorldCell(this.Entity.Cell);
      if (!(this.Entity is ZXEntity))
        return;
      DXGame.Current.InvokeOnFinishFrame(this.Callback ?? (this.Callback = new Action(this.SelectEntity)));
    }

    internal void SelectEntity()
    {
      // Clearing all selections first means the entity ends up as the only selection. If setting
      // Selected throws, the exception is swallowed and nothing stays selected.
      CSelectable.ClearAllSelections();
      try
      {
        (this.Entity as ZXEntity).GetSelectable().Selected = true;
      }
      catch
      {
      }
    }
  }

  private sealed class DelayedNotifyContext
  {
    public SelectionController Owner;
    public Point Position;
    public string Label;
    public DXProjectImage Image;
    public int BlinkDelay;

    public DelayedNotifyContext()
    {
    }

    /// <summary>
    /// Forwards the stored position, label, image and blink delay to the minimap ping.
    /// </summary>
    internal void Display()
    {
      this.Owner.miniMap.ShowPing(this.Position, this.Label, this.Image, this.BlinkDelay);
    }
  }

  private sealed class EntityInfoContext
  {
    public string Prefix;

    public EntityInfoContext()
    {
    }

    /// <summary>
    /// Objects with a null ID never match. Otherwise the result is whether the ID begins with
    /// Prefix.
    /// </summary>
    internal bool HasIdPrefix(DXObject a)
    {
      string id = a.ID;
      return id != null && id.StartsWith(this.Prefix);
    }
  }

  private sealed class LevelEventContext
  {
    public ZXLevelEvent LevelEvent;
    public SelectionController Owner;

    public LevelEventContext()
    {
    }

    internal void ShowEventMessage()
    {
      // Shows the event's text as a red notification without a map point.
      this.Owner.ShowPointNotification(new Point?(), this.LevelEvent.BuildNotificationText(), Color.Red, null);
    }

    internal void HandleLevelEnd()
    {
      // Clears the controller's active event only if it still refers to this event, so a newer
      // active event is left untouched.
      if (this.Owner.activeLevelEvent == this.LevelEvent)
        this.Owner.activeLevelEvent = null;
      // GameOver is checked before GameWon, so an event with both flags set ends the level as
      // lost. EndStatus is written at once; only the end action waits for the next frame.
      if (this.LevelEvent.GameOver)
      {
        ZXLevelState.GetCurrent().EndStatus = ZXLevelEndStatusType.Lost;
        // The level end is deferred to the start of the next frame rather than applied
        // mid-frame.
        DXGame.Current.InvokeOnStartFrame(new Action(this.Owner.EndLevelAsLost));
      }
      else if (this.LevelEvent.GameWon)
      {
        ZXLevelState.GetCurrent().EndStatus = ZXLevelEndStatusType.Won;
        DXGame.Current.InvokeOnStartFrame(new Action(this.Owner.EndLevelAsWon));
      }
    }
  }

  private sealed class ScriptRunner
  {
    public Action Callback;
    public SelectionController.LevelEventContext Owner;

    public ScriptRunner()
    {
    }

    /// <summary>
    /// Runs the level event's script, passing Callback through to Execute.
    /// </summary>
    internal void RunScript() => this.Owner.LevelEvent.Script.Execute(this.Callback);
  }

  private sealed class EndScreenContext
  {
    public SelectionController Owner;
    public bool Won;

    public EndScreenContext()
    {
    }

    /// <summary>
    /// Both methods make the same call, so the screen shown depends on the Won field, not on which
    /// method is invoked.
    /// </summary>
    internal void ShowResultAfterDefeat() => this.Owner.ShowEndScreen(this.Won, false);

    internal void ShowResultAfterVictory() => this.Owner.ShowEndScreen(this.Won, false);

    /// <summary>
    /// A campaign video plays only after a win, in a campaign mission, when a video is set; otherwise
    /// control goes straight to the bridge action.
    /// </summary>
    internal void PlayCampaignVideo()
    {
      if (this.Won && ZXMission.Current().MissionType == ZXMissionType.Colony && ZXCampaign.GetCurrent().CurrentVideo != null)
      {
        // When a text clip ID is set, audio is stopped and a localized text card is shown first.
        // The video starts only after the card finishes and then ends with the shared cached
        // completion action.
        if (ZXCampaign.GetCurrent().CurrentIDVideoTextClip != null)
        {
          SoundManager.Instance.StopAllAudio(2000);
          GameMain.GetInstance().ShowTextCard(GameMain.FindLocalizedText(ZXCampaign.GetCurrent().CurrentIDVideoTextClip, true), () => GameMain.GetInstance().PlayFullscreenVideo(ZXCampaign.GetCurrent().CurrentVideo, SelectionController.DelegateCache.CompleteCampaignOrLoadAction ?? (SelectionController.DelegateCache.CompleteCampaignOrLoadAction = new Action(SelectionController.DelegateCache.Instance.CompleteCampaignOrLoad)), ZXCampaign.GetCurrent().CurrentSubtitlesOffset));
        }
        else
          GameMain.GetInstance().PlayFullscreenVideo(ZXCampaign.GetCurrent().CurrentVideo, () =>
          {
            // After the video, a completed campaign gets the celebration sound and the stats
            // screen, which leads into the campaign intro. Otherwise the bridge action runs, as in
            // the no-video path.
            if (ZXCampaignState.CurrentCampaignState().Completed)
            {
              SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Celebration);
              CampaignMapScreen.ShowCampaignStats(() => GameMain.GetInstance().StartCampaignIntro(null));
            }
            else
            {
              GameMain.GetInstance().InvokeBridgeAction(true, null);
            }
          }, ZXCampaign.GetCurrent().CurrentSubtitlesOffset);
      }
      else
      {
        GameMain.GetInstance().InvokeBridgeAction(true, null);
      }
    }
  }

  private sealed class SurvivalEndContext
  {
    public SelectionController Owner;
    public bool Won;
    public ZXSurvivalGameFinished SurvivalResult;

    public SurvivalEndContext()
    {
    }

    internal void ShowResultAfterDefeat() => this.Owner.ShowSurvivalEnd(this.Won, false);

    /// <summary>
    /// A null leaderboard is ignored. The score upload carries two details, the days survived and 1
    /// or 0 for a win, and its completion callback does nothing.
    /// </summary>
    internal void ReportScore(SteamIntegration.Leaderboard a)
    {
      if (a == null)
        return;
      a.UploadScore(this.SurvivalResult.Score, new int[2]
      {
        this.SurvivalResult.NDaysSurviving,
        this.SurvivalResult.Won ? 1 : 0
      }, b => { });
    }
  }

  /// <summary>
  /// Yields the bottom panel's child for each entry of ResourceDisplayKeys in array order,
  /// resolving each key when it is reached. Owner must be set before enumerating.
  /// </summary>
  private sealed class ResourceDisplayIterator : IEnumerable<DXObject>, IEnumerable, IEnumerator<DXObject>, IDisposable, IEnumerator
  {
    private static readonly int[] ResourceDisplayKeys = new int[18]
    {
      -474418454,
      -474418533,
      -474418547,
      -474418503,
      -474418514,
      -474418599,
      -474418611,
      -474418561,
      -474418670,
      -474418685,
      -474418640,
      -474418650,
      -474418217,
      -474418233,
      -474418188,
      -474418203,
      -474418277,
      -474418296
    };

    /// <summary>
    /// A value of -2 marks a fresh enumerable, 0 to 18 is the next key index, and -1 means finished
    /// or failed.
    /// </summary>
    private int state;
    private DXObject current;
    private int threadId;
    public SelectionController Owner;

    [DebuggerHidden]
    public ResourceDisplayIterator(int a)
    {
      this.state = a;
      this.threadId = Environment.CurrentManagedThreadId;
    }

    [DebuggerHidden]
    void IDisposable.Dispose()
    {
    }

    /// <summary>
    /// The state is set to -1 before the lookup, so a throwing indexer ends the enumeration. For
    /// example, a state of 17 yields the last key and moves the state to 18; the next call sees 18,
    /// the array length, and returns false.
    /// </summary>
    bool IEnumerator.MoveNext()
    {
      int index = this.state;
      if (index < 0 || index > ResourceDisplayKeys.Length)
        return false;
      this.state = -1;
      if (index == ResourceDisplayKeys.Length)
        return false;
      this.current = this.Owner.bottomPanel[StringTable.Lookup(ResourceDisplayKeys[index])];
      this.state = index + 1;
      return true;
    }

    DXObject IEnumerator<DXObject>.Current
    {
      [DebuggerHidden] get => this.current;
    }

    [DebuggerHidden]
    void IEnumerator.Reset() => throw new NotSupportedException();

    object IEnumerator.Current
    {
      [DebuggerHidden] get => this.current;
    }

    [DebuggerHidden]
    IEnumerator<DXObject> IEnumerable<DXObject>.GetEnumerator()
    {
      SelectionController.ResourceDisplayIterator iterator;
      // The object reuses itself only on first use from the thread that created it. Any other call
      // gets a new iterator starting at index 0 with the same Owner, so separate loops keep
      // separate positions.
      if (this.state == -2 && this.threadId == Environment.CurrentManagedThreadId)
      {
        this.state = 0;
        iterator = this;
      }
      else
        iterator = new SelectionController.ResourceDisplayIterator(0)
        {
          Owner = this.Owner
        };
      return iterator;
    }

    [DebuggerHidden]
    IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<DXObject>) this).GetEnumerator();
  }
}
