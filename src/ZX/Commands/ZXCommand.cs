/*
 * Defines the abstract base for commands that units and buildings run from the interface. It holds
 * each command's default parameters and a cached resource cost, checks whether the command may be
 * used, and drives its execution. Execute charges the cost, then either queues a progressive
 * command or makes it current; when there is a building time it attaches a CBuilder progress
 * component before calling the OnExecute hook. AdvanceAndFinish moves that progress forward on
 * each call until CompleteExecution runs and the next queued order is issued. Perform resolves an
 * attack, either by launching a pooled projectile or by calling ApplyDamage, which picks targets
 * by area shape through GetAffectedEntities and hits each one through _do_ZXEntityDamage.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using ZX.Components;
using ZX.Entities;
using ZX.GUI;

namespace ZX.Commands
{
    /// <summary>
    /// Class base que representa un comando que se le puede dar a las unidades desde la interfaz grafica
    /// </summary>
    internal abstract class ZXCommand
  {
    /// <summary>
    /// Backing field for ID, set in the constructor from the type name, so every instance of the
    /// same subclass carries the same value.
    /// </summary>
    private int iD;

    /// <summary>
    /// Tuning data for this command (costs, timings, damage, area shape, sounds). Most members
    /// dereference it, so it must be set through SetDefaultParams or ResetDefaults before use,
    /// except where a null check is shown.
    /// </summary>
    private ZXCommandDefaultParams defaultParams;

    /// <summary>
    /// Cached cost built by RefreshCost from the default parameters. It is a struct, so the copies
    /// handed out by GetResourcesCostOfCommand can be scaled without changing it.
    /// </summary>
    private ZXResourcesCost resources;

    /// <summary>
    /// True only when RefreshCost found a non-empty cost. While false, GetResourcesCostOfCommand
    /// reports null, and every consume, refund and affordability check is skipped.
    /// </summary>
    private bool resourceCostInitialized;

    /// <summary>
    /// Lazily built list of entity types whose CommandRequisite is this command. It is null until
    /// EntitiesProvided is first read, and OnReset sets it back to null so the list is rebuilt.
    /// </summary>
    private List<Type> entitiesProvided;

    /// <summary>
    /// Types of commands whose CommandRequisite is this command. It is filled together with
    /// entitiesProvided and is null until then.
    /// </summary>
    private List<Type> entitiesProvidedCommands;

    /// <summary>
    /// Translated help text describing the provided entities and commands, produced in the same
    /// pass as the two lists above.
    /// </summary>
    private string entitiesProvidedDescription;

    /// <summary>
    /// Last refusal reason written by the check methods. It is not cleared on success, so it is
    /// only meaningful right after a check returned false, which is how GetHelp uses it.
    /// </summary>
    protected string errorMessage;

    /// <summary>
    /// The ID is a hash of the runtime type name. FindCommandById therefore matches any instance of
    /// that subclass, and renaming a subclass changes its ID.
    /// </summary>
    public ZXCommand() => ID = DXHelper_HashCode.From(GetType().Name);

    /// <summary>
    /// Per-thread result buffer reused by GetAffectedEntities. Each call clears it, so a caller
    /// must finish with the returned list before the next area query on the same thread.
    /// </summary>
    [ThreadStatic]
    public static List<ZXEntity> ScratchTargets;

    public static string Translate(string text) => GameMain.Localize(text);

    /// <summary>
    /// Runs the OnReset hook on every command in the game instance's list, which recomputes costs
    /// and drops the cached provided-entity data.
    /// </summary>
    public static void ResetAllCommands()
    {
      foreach (ZXCommand command in GameMain.GetInstance().Commands)
        command.OnReset();
    }

    /// <summary>
    /// The following helpers return translated, user-facing refusal texts that subclasses assign to
    /// errorMessage.
    /// </summary>
    protected string GetUnavailableMessage() => Translate(StringTable.Lookup(-474414294));

    protected string GetNotAvailableMessage() => Translate(StringTable.Lookup(-474414854));

    protected string GetDisabledMessage() => Translate(StringTable.Lookup(-474414945));

    protected string GetBusyMessage() => Translate(StringTable.Lookup(-474414938));

    protected string GetInvalidTargetMessage() => Translate(StringTable.Lookup(-474415030));

    protected string GetOutOfRangeMessage() => Translate(StringTable.Lookup(-474414997));

    protected string GetNoSpaceMessage() => Translate(StringTable.Lookup(-474415092));

    protected string GetNotEnoughResourcesMessage() => Translate(StringTable.Lookup(-474414639));

    protected string GetRequirementMessage() => Translate(StringTable.Lookup(-474414596));

    protected string GetLimitReachedMessage() => Translate(StringTable.Lookup(-474414718));

    protected string GetPopulationMessage() => Translate(StringTable.Lookup(-474414678));

    protected string GetQueueFullMessage() => Translate(StringTable.Lookup(-474414733));

    protected string GetCannotQueueMessage() => Translate(StringTable.Lookup(-474414817));

    protected string GetAlreadyBuildingMessage() => Translate(StringTable.Lookup(-474414811));

    /// <summary>
    /// Identificador del comando
    /// </summary>
    public int ID
    {
      get => iD;
      set => iD = value;
    }

    /// <summary>
    /// Falls back to slot 1 when no default parameters are set.
    /// </summary>
    public virtual int PanelPosition => GetDefaultParams() != null ? GetDefaultParams().PanelPosition : 1;

    /// <summary>
    /// Returns the first registered command assignable to T, or the type's default value (null for
    /// reference types) when none matches.
    /// </summary>
    public static T FindFirstCommand<T>() => GameMain.GetInstance().Commands.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Returns null when there is no game instance or no command has this ID. Because IDs come from
    /// type names, the first instance of the matching subclass is returned.
    /// </summary>
    public static ZXCommand FindCommandById(int id) => GameMain.GetInstance() == null ? null : GameMain.GetInstance().Commands.FirstOrDefault(c => c.ID == id);

    public static ZXCommand FindCommandByName(string name) => GameMain.GetInstance() == null ? null : GameMain.GetInstance().Commands.FirstOrDefault(c => c.GetType().Name == name);

    /// <summary>
    /// Checks the entity's ongoing resource drain against current production. A negative xxxGen is
    /// consumption. For example, OilGen -3 with OilProduction 2 fails, because 2 &lt; 3. Oil, iron,
    /// stone and wood are tested in that order, and only the first shortfall is reported. An entity
    /// that is neither a Unit nor a Building still fails, but errorMessage is left unchanged.
    /// </summary>
    protected bool CanAffordProduction(ZXEntity entity)
    {
      ZXEntityDefaultParams entityParams = entity.GetDefaultParams();
      if (entityParams.OilGen < 0 && ZXLevelState.GetCurrent().OilProduction < -entityParams.OilGen)
      {
        if (entity is Unit)
          errorMessage = Translate(StringTable.Lookup(-474407180));
        if (entity is Building)
          errorMessage = Translate(StringTable.Lookup(-474407269));
        return false;
      }
      if (entityParams.IronGen < 0 && ZXLevelState.GetCurrent().IronProduction < -entityParams.IronGen)
      {
        if (entity is Unit)
          errorMessage = Translate(StringTable.Lookup(-474407262));
        if (entity is Building)
          errorMessage = Translate(StringTable.Lookup(-474407354));
        return false;
      }
      if (entityParams.StoneGen < 0 && ZXLevelState.GetCurrent().StoneProduction < -entityParams.StoneGen)
      {
        if (entity is Unit)
          errorMessage = Translate(StringTable.Lookup(-474407314));
        if (entity is Building)
          errorMessage = Translate(StringTable.Lookup(-474407373));
        return false;
      }
      if (entityParams.WoodGen < 0 && ZXLevelState.GetCurrent().WoodProduction < -entityParams.WoodGen)
      {
        if (entity is Unit)
          errorMessage = Translate(StringTable.Lookup(-474406952));
        if (entity is Building)
          errorMessage = Translate(StringTable.Lookup(-474406916));
        return false;
      }
      return true;
    }

    public virtual ZXCommandTargetIndicatorColor TargetIndicatorColor => ZXCommandTargetIndicatorColor.Green;

    /// <summary>
    /// Defaults to the subclass name; localized titles come from overrides.
    /// </summary>
    public virtual string GetTitle(ZXEntity entExecuter) => GetType().Name;

    public virtual string GetDescription(ZXEntity entExecuter) => GetDefaultParams().Description;

    [ExcludeFromSerialization]
    [Category("Base")]
    public virtual ZXKeyboardCommand KeyboardCommand => ZXKeyboardCommand.None;

    [Category("Base")]
    [ExcludeFromSerialization]
    public virtual DXKeys FixedKey => DXKeys.None;

    /// <summary>
    /// The key comes from the current bindings for KeyboardCommand, so None maps to whatever the
    /// bindings return for it.
    /// </summary>
    public virtual DXKeys GetDxKey() => KeyBindings.GetPrimaryKey(KeyboardCommand);

    /// <summary>
    /// Any positive BuildingTime makes the command progressive (it runs over time with a CBuilder).
    /// Zero or less makes it immediate.
    /// </summary>
    [Category("Base")]
    [ExcludeFromSerialization]
    public virtual ZXCommandProgessType ProgressType => GetDefaultParams().BuildingTime > 0 ? ZXCommandProgessType.Progressive : ZXCommandProgessType.Inmediate;

    public ZXCommandDefaultParams GetDefaultParams() => defaultParams;

    public void SetDefaultParams(ZXCommandDefaultParams value) => defaultParams = value;

    /// <summary>
    /// The base command never reports its precondition as met; subclasses that use preconditions
    /// must override this.
    /// </summary>
    public virtual bool IsPreconditionMet(ZXEntity entExecuter) => false;

    public virtual int GetExtraCount() => 0;

    public virtual int GetBuildingFactor() => 0;

    [ExcludeFromSerialization]
    [Category("Target")]
    public virtual ZXTypeOfCommandTarget TargetType => ZXTypeOfCommandTarget.None;

    [Category("Target")]
    [ExcludeFromSerialization]
    public virtual bool MultipleUses => false;

    [ExcludeFromSerialization]
    [Category("Target")]
    public virtual bool KeepTargetingWhileKeyPressed => false;

    [Category("Target")]
    [ExcludeFromSerialization]
    public virtual int TargetSize => 0;

    /// <summary>
    /// Without default parameters, commands sort by the character code of the first letter of their
    /// type name; for example, a type starting with 'A' gets 65.
    /// </summary>
    public virtual int Order => GetDefaultParams() != null ? GetDefaultParams().Order : GetType().Name[0];

    public virtual ZXCommandCategory Category
    {
      // A command without default parameters falls into ZXCommandCategory.None.
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get => GetDefaultParams() == null ? ZXCommandCategory.None : GetDefaultParams().Category;
    }

    /// <summary>
    /// Zero when there are no default parameters, which also keeps Execute from attaching a
    /// CBuilder.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public virtual int GetBuildingTime(ZXEntity entExecuter) => GetDefaultParams() != null ? GetDefaultParams().BuildingTime : 0;

    public override string ToString() => GetType().Name;

    /// <summary>
    /// Only positive Food, Energy and Workers amounts are added; negative amounts and the other
    /// cost fields are ignored.
    /// </summary>
    public void AddResources(ZXResourcesCost resources)
    {
      if (resources.Food > 0)
        ZXLevelState.GetCurrent().AddFood(resources.Food);
      if (resources.Energy > 0)
        ZXLevelState.GetCurrent().AddEnergy(resources.Energy);
      // The early return only skips workers; food and energy have already been handled above.
      if (resources.Workers <= 0)
        return;
      ZXLevelState.GetCurrent().AddWorkers(resources.Workers);
    }

    /// <summary>
    /// Mirror of AddResources: each positive amount is subtracted by adding its negation, and
    /// non-positive amounts leave the stock untouched.
    /// </summary>
    public void RemoveResources(ZXResourcesCost resources)
    {
      if (resources.Food > 0)
        ZXLevelState.GetCurrent().AddFood(-resources.Food);
      if (resources.Energy > 0)
        ZXLevelState.GetCurrent().AddEnergy(-resources.Energy);
      if (resources.Workers <= 0)
        return;
      ZXLevelState.GetCurrent().AddWorkers(-resources.Workers);
    }

    /// <summary>
    /// Ejecuta el comando
    /// </summary>
    public void Execute(ZXEntity entExecuter, ZXCommandTarget target)
    {
      // Without default parameters, sounds, queueing and cost charging are all skipped.
      // GetBuildingTime then returns 0, so only OnExecute runs.
      if (GetDefaultParams() != null)
      {
        if (GetDefaultParams().SoundsOnExecute != null)
          SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, entExecuter, GetDefaultParams().SoundsOnExecute, false);
        CCommandable commandable = entExecuter.GetCommandable();
        // Immediate commands never enter the commandable's queue or become its current command.
        if (ProgressType != ZXCommandProgessType.Inmediate)
        {
          // An executor that can queue and is already busy gets this order appended instead. Its
          // cost is charged right away and the method returns, so no CBuilder is attached and
          // OnExecute is not called here.
          if (entExecuter.GetDefaultParams().CanQueueCommands && commandable.GetCurrentCommand() != null)
          {
            commandable.QueueOrder(this, target);
            ZXResourcesCost? resourcesCostOfCommand = GetResourcesCostOfCommand(entExecuter);
            if (resourcesCostOfCommand.HasValue)
              ZXLevelState.GetCurrent().ConsumeResources(resourcesCostOfCommand.Value);
            OnExecuteForProgressiveCommands(entExecuter);
            return;
          }
          // The target is stored before the command becomes current, so the commandable sees the
          // right target as soon as it switches.
          commandable.Target = target;
          commandable.SetCurrentCommand(this);
        }
        // The cost is charged here only when the executor cannot queue or its queue is empty.
        // Queued orders were already charged when they were queued above.
        if (!entExecuter.GetDefaultParams().CanQueueCommands || commandable.OrdersQueued.Count <= 0)
        {
          ZXResourcesCost? resourcesCostOfCommand = GetResourcesCostOfCommand(entExecuter);
          if (resourcesCostOfCommand.HasValue)
            ZXLevelState.GetCurrent().ConsumeResources(resourcesCostOfCommand.Value);
        }
      }
      // A positive building time gets a fresh CBuilder at factor 0. AdvanceProgress later raises
      // that factor, and IsBuildingComplete reads it.
      if (GetBuildingTime(entExecuter) > 0)
      {
        CBuilder component = entExecuter.AddComponent<CBuilder>();
        component.BuildingFactor = 0.0f;
        component.MeterStyle = MeterSyle;
      }
      OnExecute(entExecuter, target);
    }

    public virtual void OnExecuteForProgressiveCommands(ZXEntity entExecuter)
    {
    }

    public virtual void OnCommandCanceled(ZXEntity entExecuter)
    {
    }

    public virtual string GetProgressText(ZXEntity entExecuter) => GetTitle(entExecuter);

    /// <summary>
    /// Only commands with a positive BuildingTime can be cancelled; this follows the same rule as
    /// ProgressType.
    /// </summary>
    public virtual bool Cancelable => GetDefaultParams().BuildingTime > 0;

    /// <summary>
    /// CancelBuild refunds the cost, scaled if progress has started, and drops the CBuilder. Only
    /// then is the next queued order issued, when requested.
    /// </summary>
    public void CancelBuilding(ZXEntity entExecuter, bool issueNextOrder)
    {
      CancelBuild(entExecuter);
      if (!issueNextOrder)
        return;
      entExecuter.GetCommandable().IssueNextOrder();
    }

    /// <summary>
    /// Returns the full cost with no scaling by progress, then runs the OnCommandCanceled hook.
    /// This differs from CancelBuild, which may return only a fraction.
    /// </summary>
    public void RefundCost(ZXEntity entExecuter)
    {
      ZXResourcesCost? resourcesCostOfCommand = GetResourcesCostOfCommand(entExecuter);
      if (resourcesCostOfCommand.HasValue)
        ZXLevelState.GetCurrent().ReturnResources(resourcesCostOfCommand.Value);
      OnCommandCanceled(entExecuter);
    }

    /// <summary>
    /// Commands without a building time always report false here, so AdvanceAndFinish never
    /// completes them.
    /// </summary>
    public virtual bool IsBuildingComplete(ZXEntity entity)
    {
      if (GetBuildingTime(entity) > 0)
      {
        CBuilder component = entity.GetComponent<CBuilder>();
        // Completion means the factor has reached 1. A missing CBuilder counts as not complete.
        return component != null && component.BuildingFactor >= 1f;
      }
      return false;
    }

    protected virtual void CancelBuild(ZXEntity entExecuter)
    {
      ZXResourcesCost? resourcesCostOfCommand = GetResourcesCostOfCommand(entExecuter);
      if (resourcesCostOfCommand.HasValue)
      {
        // This is a copy of the cached cost, so scaling it leaves the stored resources field
        // intact.
        ZXResourcesCost refund = resourcesCostOfCommand.Value;
        CBuilder component = entExecuter.GetComponent<CBuilder>();
        // A command that never started (factor 0, for example a queued order) is refunded in full.
        // Once progress exists, the refund is scaled by the executor's FactorResourcesReturn.
        if (component != null && component.BuildingFactor > 0f)
          refund.ScaleBy(entExecuter.GetDefaultParams().FactorResourcesReturn);
        ZXLevelState.GetCurrent().ReturnResources(refund);
      }
      if (GetBuildingTime(entExecuter) <= 0)
        return;
      entExecuter.RemoveComponent<CBuilder>();
    }

    public virtual float GetProgressFactor(ZXEntity entity)
    {
      // Immediate commands report 1, meaning nothing is left to wait for.
      if (ProgressType == ZXCommandProgessType.Progressive)
      {
        CBuilder component = entity.AddComponent<CBuilder>();
        return component == null ? 1f : component.BuildingFactor;
      }
      return 1f;
    }

    public virtual string GetInmediateCommandExecutionErrorMessage(ZXEntity executer) => null;

    public virtual OMeter.Style MeterSyle => UiResources.OrangeMeterStyle;

    /// <summary>
    /// Intended to be called once per update while the command is current. Each call adds one step
    /// of progress, and when the factor reaches 1 it finishes the command and starts the next
    /// queued order.
    /// </summary>
    public void AdvanceAndFinish(ZXEntity entExecuter)
    {
      AdvanceProgress(entExecuter);
      if (!IsBuildingComplete(entExecuter))
        return;
      CompleteExecution(entExecuter);
      entExecuter.GetCommandable().IssueNextOrder();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected virtual void OnExecute(ZXEntity entExecuter, ZXCommandTarget target)
    {
    }

    protected virtual void CompleteExecution(ZXEntity entExecuter)
    {
      // One-shot commands are marked used in the level state, which CanStart checks. A building
      // also records the ID in its own list.
      if (GetDefaultParams().OnlyOneExecution)
      {
        ZXLevelState.GetCurrent().SetCommandUsed(this, true);
        if (entExecuter is Building)
        {
          Building building = entExecuter as Building;
          // The list is created on first use, so buildings that never ran a one-shot command keep
          // it null.
          if (building.OnlyOnceCommandsExecuted == null)
            building.OnlyOnceCommandsExecuted = new List<int>();
          building.OnlyOnceCommandsExecuted.Add(ID);
        }
      }
      // Commands with no building time never had a CBuilder attached, so there is nothing to
      // remove.
      if (GetBuildingTime(entExecuter) <= 0)
        return;
      entExecuter.RemoveComponent<CBuilder>();
    }

    protected virtual void AdvanceProgress(ZXEntity entExecuter)
    {
      // Null executors and executors without a CBuilder are ignored.
      CBuilder component = entExecuter?.GetComponent<CBuilder>();
      if (component == null)
        return;
      if (GetBuildingTime(entExecuter) <= 0)
        return;
      // Each call adds 33.333332 / (BuildingTime * 1000). For example, with BuildingTime 10 each
      // call adds about 0.00333, so roughly 300 calls bring the factor to 1.
      component.BuildingFactor += 33.333332f / (GetBuildingTime(entExecuter) * 1000f);
    }

    protected virtual void PerformAction(
      ZXEntity entExecuter,
      ZXCommandTarget target)
    {
      // Exceptions raised while resolving the action are swallowed unless a debugger is attached.
      try
      {
        if (entExecuter == null)
          return;
        // Activity is recorded at the executor's cell before any target checks, so it is counted
        // even when the action stops early below.
        if (GetDefaultParams().Activity > 0)
          ZXLevelState.GetCurrent().AddActivity(entExecuter.Cell, GetDefaultParams().Activity);
        ZXEntity targetEntity = target.TargetEntity.Entity;
        // The action stops when there is no target entity and the target cell is Point.Empty
        // (0,0).
        if (targetEntity == null && target.GetCell().IsEmpty)
          return;
        // Non-damaging commands stop here, after activity has been recorded.
        if (GetDefaultParams().Damage <= 0)
          return;
        Point cell = targetEntity == null ? target.GetCell() : targetEntity.Cell;
        // Hit effects are spawned only for a target entity on a visible grid cell. The effect size
        // depends on the executor type, and executors not listed get none.
        if (DXWorldGrid.ExistCell(cell) && DXWorldGrid.VisibleCells[cell.X, cell.Y] && targetEntity != null)
        {
          if (entExecuter is Titan)
            EntityEffects.SpawnEntityWithRandomAngle(DXRandom.Global.ChooseValue(TemplateCatalog.TemplateGroup06.GetTemplate06011(), TemplateCatalog.TemplateGroup06.GetTemplate06012()), targetEntity.Area.GetRandomPoint(0f, null), new SizeF(1f, 1f), DXRandom.Global.NextFloat() * targetEntity.GetDefaultParams().HeightDiv2, true, 180);
          else if (entExecuter is Executor)
            EntityEffects.SpawnEntityWithRandomAngle(DXRandom.Global.ChooseValue(TemplateCatalog.TemplateGroup06.GetTemplate06011(), TemplateCatalog.TemplateGroup06.GetTemplate06012()), targetEntity.Area.GetRandomPoint(0f, null), new SizeF(2f, 2f), DXRandom.Global.NextFloat() * targetEntity.GetDefaultParams().HeightDiv2, true, 180);
          else if (entExecuter is SoldierRegular || entExecuter is MachineWeaponPortable || entExecuter is FemaleHero)
            EntityEffects.SpawnEntityWithRandomAngle(DXRandom.Global.ChooseValue(TemplateCatalog.TemplateGroup06.GetTemplate06011(), TemplateCatalog.TemplateGroup06.GetTemplate06012()), targetEntity.Area.GetRandomPoint(0f, null), new SizeF(0.5f, 0.5f), DXRandom.Global.NextFloat() * targetEntity.GetDefaultParams().HeightDiv2, true, 180);
          else if (entExecuter is MaleHero)
            EntityEffects.SpawnEntityWithRandomAngle(DXRandom.Global.ChooseValue(TemplateCatalog.TemplateGroup06.GetTemplate06011(), TemplateCatalog.TemplateGroup06.GetTemplate06012()), targetEntity.Area.GetRandomPoint(0f, null), new SizeF(0.67f, 0.6f).Add(Hero.FindHero().CurrentAttackCommand.GetDefaultParams().EffectRadius * 2.4f), DXRandom.Global.NextFloat() * targetEntity.GetDefaultParams().HeightDiv2, true, 180);
        }
        // Starts the executor's shot effect if it has a CShotEffect component; damage is applied
        // separately below.
        if (GetDefaultParams().HasShotEffect)
        {
          CShotEffect shotEffect = entExecuter.GetComponent<CShotEffect>();
          if (shotEffect != null)
            shotEffect.Start();
        }
        // Projectile commands deliver damage on impact. Other commands go straight to ApplyDamage
        // at the target's position.
        if (GetDefaultParams().ProyectileType != ZXProyectileType.None)
        {
          PointF position = entExecuter.Position;
          PointF pointF = targetEntity == null ? target.TargetPosition : targetEntity.Position;
          // No projectile is fired at an empty point or at one farther away than ActionRange + 5.
          if (pointF.IsEmpty || !position.InRange(pointF, GetDefaultParams().ActionRange + 5f))
            return;
          // The projectile is taken from the pool and receives all of its damage data here, so it
          // carries the command's numbers independently of the shooter.
          Proyectile projectile = DXPool.New<Proyectile>();
          projectile.Position = position;
          projectile.Speed = GetDefaultParams().ProyectileSpeed;
          projectile.Origin = position;
          projectile.Damage = GetDefaultParams().Damage;
          projectile.DamageType = GetDefaultParams().DamageType;
          projectile.DamageRadius = GetDefaultParams().EffectRadius;
          projectile.ProyectileType = GetDefaultParams().ProyectileType;
          projectile.FactorPush = GetDefaultParams().FactorPush;
          projectile.H = entExecuter.H + 0.5f;
          projectile.Sender = entExecuter;
          projectile.TargetEntity = targetEntity;
          projectile.FactorBurn = GetDefaultParams().BurnFactor;
          projectile.SetCommandParameters(this);
          // Ground shots aim at height 0; shots at an entity aim half a unit above it.
          projectile.HDestiny = targetEntity == null ? 0.0f : targetEntity.H + 0.5f;
          if (targetEntity != null)
          {
            PointF? velocity = targetEntity.Body?.Velocity;
            if (velocity.HasValue)
            {
              try
              {
                // Lead aiming: a target slower than 0.1 is aimed at where it stands. Otherwise the
                // aim point is moved by velocity times flight time; for example, distance 10 at
                // speed 20 gives 0.5 s, and a velocity of (2,0) shifts the aim by (1,0).
                if (velocity.Value.LengthLowerThan(0.1f))
                {
                  projectile.Destiny = pointF;
                }
                else
                {
                  float flightTime = pointF.Minus(position).Length() / projectile.Speed;
                  projectile.Destiny = pointF.Add(velocity.Value.Multiply(flightTime));
                  // The predicted point is dropped, in favour of the target's current position, if
                  // it falls outside ActionRange or lies more than 2 away from the target.
                  if (!projectile.Destiny.InRange(position, GetDefaultParams().ActionRange) || !projectile.Destiny.InRange(pointF, 2f))
                    projectile.Destiny = pointF;
                }
              }
              catch
              {
                projectile.Destiny = pointF;
              }
            }
            else
              projectile.Destiny = pointF;
          }
          else
            projectile.Destiny = target.TargetPosition;
          // A shot landing closer than MinTargetDistance is pushed out along the same direction to
          // exactly that distance from its origin.
          if (GetDefaultParams().MinTargetDistance > 0f)
          {
            float distance = projectile.Origin.DistanceTo(projectile.Destiny);
            if (distance < GetDefaultParams().MinTargetDistance)
            {
              PointF direction = projectile.Destiny.Minus(projectile.Origin).Divide(distance);
              projectile.Destiny = projectile.Origin.Add(direction.Multiply(GetDefaultParams().MinTargetDistance));
            }
          }
          // The projectile enters the scene at the start of the next frame rather than in the
          // middle of the current one.
          DXGame.Current.InvokeOnStartFrame(() => projectile.AddToScene(null));
        }
        else
          ApplyDamage(entExecuter, targetEntity, targetEntity == null ? target.TargetPosition : targetEntity.Position);
      }
      catch when (!DXGame.IsDebuggerAttached)
      {
      }
    }

    public virtual bool AlertWhenExecutedWithManyTargets => false;

    public void ApplyDamage(
      ZXEntity entDestroyer,
      ZXEntity centralTarget,
      PointF centralDestiny)
    {
      // Point attacks hit only the central target. A ZombieClaw hit on a Unit is dropped if the
      // attacker is no longer in attack range.
      if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Point)
      {
        if (centralTarget is Unit && GetDefaultParams().DamageType == ZXDamageType.ZombieClaw && !entDestroyer.IsInAttackRange(centralTarget))
          return;
        _do_ZXEntityDamage(entDestroyer, centralTarget, GetDefaultParams().Damage);
      }
      else
      {
        // The returned list is the shared ScratchTargets buffer, which is consumed immediately
        // inside this method.
        List<ZXEntity> affectedEntities = GetAffectedEntities(entDestroyer, centralDestiny, centralTarget);
        if (GetDefaultParams().MinFactorDamageInArea < 1f)
        {
          float fullDamageFalloff = 0.25f;
          for (int index = 0; index < affectedEntities.Count; ++index)
          {
            ZXEntity zxEntity = affectedEntities[index];
            // Falloff is 1 at the centre and 0 at EffectRadius. Entities outside the radius give a
            // negative value and so fall back to the minimum factor.
            float falloff = 1f - zxEntity.Position.DistanceTo(centralDestiny) / GetDefaultParams().EffectRadius;
            // Targets in the inner quarter of the radius (falloff 0.75 or more) take full Damage;
            // farther ones take less, down to MinFactorDamageInArea.
            if (falloff >= 1f - fullDamageFalloff)
              _do_ZXEntityDamage(entDestroyer, zxEntity, GetDefaultParams().Damage);
            else
              _do_ZXEntityDamage(entDestroyer, zxEntity, (int) Math.Floor(GetDefaultParams().Damage * Math.Max(GetDefaultParams().MinFactorDamageInArea, falloff / (1f - fullDamageFalloff))));
          }
        }
        else
        {
          // A minimum factor of 1 or more disables falloff, and every affected entity takes full
          // Damage.
          for (int index = 0; index < affectedEntities.Count; ++index)
            _do_ZXEntityDamage(entDestroyer, affectedEntities[index], GetDefaultParams().Damage);
        }
      }
    }

    private void _do_ZXEntityDamage(ZXEntity executer, ZXEntity target, int damageToMake)
    {
      // A missing attacker or target makes the hit a no-op.
      if (executer == null || target == null)
        return;
      // An infecting command does nothing when fired from a building that is already infected.
      if (GetDefaultParams().Infected && executer is Building && (executer as Building).Infected)
        return;
      if (target != null && damageToMake > 0)
        MapAlertService.GetInstance().NotifyUnitOrStructureAttacked(target);
      // OnAttacked runs on every hit, including zero-damage hits and hits on targets with no life
      // or already dead.
      target.OnAttacked(executer);
      CLife life = target.GetLife();
      if (life != null && life.IsAlive)
      {
        // Splatter appears and experience is granted only when damage was actually applied to a
        // Unit. Experience equals the victim's Power and goes to a Human attacker whose hit killed
        // the target.
        if (life.TryApplyDamage(damageToMake, true, GetDefaultParams().DamageType) && target is Unit)
        {
          EntityEffects.SpawnRandomSplatter(target, GetDefaultParams().DamageType);
          if (executer is Human && !life.IsAlive)
            (executer as Human).AddExperience(target.GetDefaultParams().Power);
        }
        // Knockback applies only to corpses of free, pullable bodies. The force has magnitude
        // FactorPush along the line from attacker to target. It runs through DXPhysicWorld.Invoke,
        // and the body's accumulated force is reset first.
        if (GetDefaultParams().FactorPush != 0f && target.PhysicalType == DXBodyType.Free && target.GetDefaultParams().CanBePulled && !life.IsAlive)
          DXPhysicWorld.Invoke(() =>
          {
            PointF pointF = target.Position.Minus(executer.Position);
            pointF = pointF.Normalize();
            pointF = pointF.Multiply(GetDefaultParams().FactorPush);
            if (target.Body == null)
              return;
            target.Body.PhysicForce = new PointF();
            target.Body.ApplyForceAtWorldPoint(pointF, target.Position);
          });
        if (GetDefaultParams().SoundsOnTargetEffect.Count > 0)
          SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, target, GetDefaultParams().SoundsOnTargetEffect, false);
        // A building becomes infected once its accumulated Damage reaches its DeffensesLife. The
        // change is deferred to frame start and rechecked there, so two hits in one frame add the
        // component only once, and the attacker then drops its target.
        if (target is Building && GetDefaultParams().Infected && target.GetDefaultParams().Infectable && !(target as Building).Infected && life.Damage >= target.GetDefaultParams().DeffensesLife)
          DXGame.Current.InvokeOnStartFrame(() =>
          {
            if ((target as Building).Infected)
              return;
            (target as Building).AddComponent<CInfected>();
            executer.GetEntityWatcher().ClearTarget();
          });
        // Each hit on a living flammable target ignites it with probability BurnFactor; for
        // example, 0.25 ignites about one hit in four. Targets with a FireDamageFactor of 0 never
        // ignite.
        if (target.GetInflamable() != null && GetDefaultParams().BurnFactor > 0f && life.IsAlive && DXRandom.Global.NextFloat() <= GetDefaultParams().BurnFactor && target.GetDefaultParams().FireDamageFactor > 0f)
          target.GetInflamable().Ignite();
      }
      // Fire shots reset the target's state even when it has no life component.
      if (!GetDefaultParams().IsFireShot)
        return;
      target.OnStateReset();
    }

    private List<ZXEntity> GetAffectedEntities(
      ZXEntity entExecuter,
      PointF destiny,
      ZXEntity target)
    {
      // The thread's buffer is created on first use and cleared on later calls, so the previous
      // result list is emptied.
      if (ScratchTargets == null)
        ScratchTargets = new List<ZXEntity>();
      else
        ScratchTargets.Clear();
      // With FriendlyDamage, every body type can be hit. Otherwise the first matching rule below
      // picks a side, and shot-effect or grenade commands also reach explosive bodies.
      ZXBodyMask damageableEntitiesMask = ZXBodyMask.All;
      if (!GetDefaultParams().FriendlyDamage)
      {
        if (target is Zombie)
          damageableEntitiesMask = ZXBodyMask.Zombie;
        else if (entExecuter is Zombie)
          damageableEntitiesMask = ZXBodyMask.Empire;
        else if (target == null)
          damageableEntitiesMask = ZXBodyMask.Zombie;
        else if (entExecuter is Human)
          damageableEntitiesMask = ZXBodyMask.Zombie;
        if (GetDefaultParams().HasShotEffect || this is ThrowGrenade)
          damageableEntitiesMask |= ZXBodyMask.Explotable;
      }
      if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Circle)
      {
        // Circle areas are centred on the impact point, not on the executor, and duplicates
        // returned by the grid query are skipped.
        List<DXEntity> entitiesInCircle = DXWorldGrid.GetEntitiesInCircle(destiny, GetDefaultParams().EffectRadius, (uint) damageableEntitiesMask, null);
        for (int index = 0; index < entitiesInCircle.Count; ++index)
        {
          ZXEntity zxEntity = entitiesInCircle[index] as ZXEntity;
          if (zxEntity != null && !ScratchTargets.Contains(zxEntity))
            ScratchTargets.Add(zxEntity);
        }
        // The intended target is included when it lies within EffectRadius of the impact point,
        // even if the mask or the grid query missed it.
        if (target != null && destiny.InRange(target.Position, GetDefaultParams().EffectRadius))
          ScratchTargets.AddIfNotPresent(target);
        return ScratchTargets;
      }
      int areaAngle = 0;
      if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone20)
        areaAngle = 20;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone30)
        areaAngle = 30;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone45)
        areaAngle = 45;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone60)
        areaAngle = 60;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone90)
        areaAngle = 90;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone120)
        areaAngle = 120;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone150)
        areaAngle = 150;
      else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Cone180)
        areaAngle = 180;
      // Cones are measured from the executor's facing. Candidates come from a circle of
      // EffectRadius around the executor, and each one is tested against the triangle from the
      // executor to two corners at ±half the cone angle.
      if (areaAngle > 0)
      {
        int angle = (int) Math.Round(entExecuter.Angle);
        PointF direction = new PointF(DXMath.Cos(angle), DXMath.Sin(angle));
        PointF pointAhead = entExecuter.Position.Add(direction.Multiply(1f));
        float rangeWithMargin = GetDefaultParams().ActionRange + 0.5f;
        PointF position = entExecuter.Position;
        // Integer halving: Cone45 gives 22 degrees on each side.
        int halfAngle = areaAngle >> 1;
        int firstSideAngle = (int) entExecuter.Angle - halfAngle;
        PointF firstCorner = entExecuter.Position.Add(DXMath.Cos(firstSideAngle) * GetDefaultParams().ActionRange, DXMath.Sin(firstSideAngle) * rangeWithMargin);
        int secondSideAngle = firstSideAngle + areaAngle;
        PointF secondCorner = entExecuter.Position.Add(DXMath.Cos(secondSideAngle) * GetDefaultParams().ActionRange, DXMath.Sin(secondSideAngle) * rangeWithMargin);
        List<DXEntity> entitiesInCircle = DXWorldGrid.GetEntitiesInCircle(entExecuter.Position, GetDefaultParams().EffectRadius, (uint) damageableEntitiesMask, null);
        for (int index = 0; index < entitiesInCircle.Count; ++index)
        {
          ZXEntity zxEntity = entitiesInCircle[index] as ZXEntity;
          if (zxEntity != null && zxEntity != entExecuter)
          {
            PointF point = zxEntity.Position;
            // The test point is the entity position pulled back by its radius along the facing, so
            // large bodies whose edge enters the cone still count. Anything within 1 of the point
            // one unit ahead of the executor is also hit.
            PointF testPoint = point.Minus(direction.Multiply(zxEntity.Radius));
            if (testPoint.InRange(pointAhead, 1f) || DXHelper_Triangle.Contains(testPoint, position, firstCorner, secondCorner))
              ScratchTargets.Add(zxEntity);
          }
        }
      }
      else
      {
        if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Arc120)
          areaAngle = 120;
        else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Arc180)
          areaAngle = 180;
        else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Arc270)
          areaAngle = 270;
        else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Arc90)
          areaAngle = 90;
        else if (GetDefaultParams().AttackAreaType == ZXTargetAttackAreaType.Arc150)
          areaAngle = 150;
        // Arcs keep every candidate whose bearing differs from the executor's facing by at most
        // half the arc; for example, Arc270 allows 135 degrees either side. A shape that is
        // neither a cone nor an arc selects no one here, leaving only the central target check
        // below.
        if (areaAngle != 0)
        {
          int halfAngle = areaAngle >> 1;
          List<DXEntity> entitiesInCircle = DXWorldGrid.GetEntitiesInCircle(entExecuter.Position, GetDefaultParams().EffectRadius, (uint) damageableEntitiesMask, null);
          for (int index = 0; index < entitiesInCircle.Count; ++index)
          {
            ZXEntity zxEntity = entitiesInCircle[index] as ZXEntity;
            if (zxEntity != null && zxEntity != entExecuter && Math.Abs(DXHelper_Angle.Distance(DXHelper_Point.AngleToLookAt(entExecuter.Position, zxEntity.Position, 0f), entExecuter.Angle)) <= halfAngle)
              ScratchTargets.Add(zxEntity);
          }
        }
      }
      // Same inclusion rule for the intended target as in the circle branch, applied to the cone
      // and arc results.
      if (target != null && destiny.InRange(target.Position, GetDefaultParams().EffectRadius))
        ScratchTargets.AddIfNotPresent(target);
      return ScratchTargets;
    }

    /// <summary>
    /// Plays the perform sounds before the action resolves, so they are heard even if PerformAction
    /// returns early.
    /// </summary>
    public void Perform(ZXEntity executer, ZXCommandTarget target)
    {
      if (GetDefaultParams().SoundsOnPerformEffect != null)
        SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, executer, GetDefaultParams().SoundsOnPerformEffect, false);
      PerformAction(executer, target);
    }

    public bool IsInAvailableCommands(ZXEntity unit) => unit.GetCommandable() != null && unit.GetCommandable().AvailableCommands.Contains(this);

    /// <summary>
    /// Checks run in a fixed order, and the first failure sets errorMessage and returns false. A
    /// missing parameter set or a null executor counts as usable.
    /// </summary>
    public virtual bool CheckPlayerOnlyVisibleCondicionsToUseTheCommand(ZXEntity entExecuter)
    {
      if (GetDefaultParams() == null)
        return true;
      if (entExecuter == null)
        return true;
      if (entExecuter is Building && (entExecuter as Building).IsBeingRepaired)
      {
        errorMessage = Translate(StringTable.Lookup(-474407036));
        return false;
      }
      // The requisite is met by any enabled entity of the required type anywhere in the game.
      if (GetDefaultParams().BuildingRequisite != null && !GameMain.GetInstance().EntitiesOfType(GetDefaultParams().BuildingRequisite).Any(e => (e as ZXEntity).Enabled))
      {
        errorMessage = string.Format(Translate(StringTable.Lookup(-474412806)), GameMain.GetInstance().GetEntityDefaultsByType(GetDefaultParams().BuildingRequisite).Name);
        return false;
      }
      // With a full queue, an executor whose current command is no longer available is advanced to
      // its next order as a side effect. The check still returns false, and errorMessage is left
      // unchanged in that case.
      if (entExecuter.GetDefaultParams().CanQueueCommands && entExecuter.GetCommandable().OrdersQueued.Count >= ZXGlobal.MaxCommandsQueue && CanBeQueued)
      {
        if (!entExecuter.GetCommandable().AvailableCommands.Contains(entExecuter.GetCommandable().GetCurrentCommand()))
          entExecuter.GetCommandable().IssueNextOrder();
        else
          errorMessage = GetQueueFullMessage();
        return false;
      }
      if (!IsInAvailableCommands(entExecuter))
      {
        errorMessage = GetNotAvailableMessage();
        return false;
      }
      if (!entExecuter.Enabled && !AvailableWhenEntityDisabled)
      {
        errorMessage = GetDisabledMessage();
        return false;
      }
      // Only a non-null cost is checked against the level's stock.
      ZXResourcesCost? resourcesCostOfCommand = GetResourcesCostOfCommand(entExecuter);
      if (resourcesCostOfCommand.HasValue && !ZXLevelState.GetCurrent().HasResources(resourcesCostOfCommand.Value))
      {
        errorMessage = GetNotEnoughResourcesMessage();
        return false;
      }
      ZXCommand zxCommand = entExecuter.GetCommandable().GetCurrentCommand();
      // A running progressive command blocks new orders unless both the executor and that command
      // allow queueing.
      if (zxCommand != null && zxCommand.ProgressType == ZXCommandProgessType.Progressive && (!entExecuter.GetDefaultParams().CanQueueCommands || !zxCommand.CanBeQueued))
      {
        errorMessage = GetCannotQueueMessage();
        return false;
      }
      return true;
    }

    /// <summary>
    /// Whether the command can be used now (the button is enabled). Overrides set errorMessage
    /// when they refuse, which GetHelp shows.
    /// </summary>
    public virtual bool CanExecute(ZXEntity entExecuter) => CheckPlayerOnlyVisibleCondicionsToUseTheCommand(entExecuter);

    /// <summary>
    /// Most refusals here leave errorMessage untouched; only the final busy check writes it.
    /// </summary>
    public virtual bool CanStart(ZXEntity entExecuter)
    {
      if (GetDefaultParams() == null)
        return true;
      // One-shot commands already marked used by CompleteExecution cannot start again in this
      // level.
      if (GetDefaultParams().OnlyOneExecution && ZXLevelState.GetCurrent().IsCommandUsed(this))
        return false;
      // A command requisite is satisfied only once the required command has been marked used.
      if (GetDefaultParams().CommandRequisite != null && !ZXLevelState.GetCurrent().IsCommandUsed(GameMain.GetInstance().FindCommandByType(GetDefaultParams().CommandRequisite)))
        return false;
      if (entExecuter is Structure && (entExecuter as Structure).IsBeingBuilt)
        return false;
      // An executor that cannot queue cannot restart the progressive command it is already
      // running.
      if (!entExecuter.GetDefaultParams().CanQueueCommands && entExecuter.GetCommandable().GetCurrentCommand() == this && entExecuter.GetCommandable().GetCurrentCommand().ProgressType == ZXCommandProgessType.Progressive)
      {
        errorMessage = GetCannotQueueMessage();
        return false;
      }
      return true;
    }

    public virtual bool AvailableWhenEntityDisabled => false;

    public virtual bool AvailableForMultipleInstances => true;

    public virtual bool ResetMemModesAfterSelectingTarget => true;

    /// <summary>
    /// Null means the command has no cost, which is different from a zero-valued cost struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public virtual ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter) => !resourceCostInitialized ? new ZXResourcesCost?() : resources;

    /// <summary>
    /// Replaces the default parameters with fresh ones keyed by the type name, then rebuilds the
    /// cost. Skipping RefreshCost would leave the cached cost stale.
    /// </summary>
    public void ResetDefaults()
    {
      SetDefaultParams(new ZXCommandDefaultParams(GetType().Name));
      RefreshCost();
    }

    /// <summary>
    /// Refreshes the cost and forces EntitiesProvided to be rebuilt on its next read. The
    /// description and command list are rebuilt along with it.
    /// </summary>
    protected virtual void OnReset()
    {
      RefreshCost();
      entitiesProvided = null;
    }

    public virtual void OnModificatorChanged(ZXParameterModificator custom) => RefreshCost();

    /// <summary>
    /// Requires default parameters to be set. Only gold, wood, stone, iron and oil are copied; the
    /// food, energy and workers fields of the cached struct are left as they were.
    /// </summary>
    public void RefreshCost()
    {
      resources.Gold = GetDefaultParams().GoldCost;
      resources.Wood = GetDefaultParams().WoodCost;
      resources.Stone = GetDefaultParams().StoneCost;
      resources.Iron = GetDefaultParams().IronCost;
      resources.Oil = GetDefaultParams().OilCost;
      // An empty cost is reported as no cost at all, so callers skip consuming and refunding.
      resourceCostInitialized = !resources.IsEmpty;
    }

    /// <summary>
    /// Array que dice que tipo de entidades y que comandos provee
    /// </summary>
    public List<Type> EntitiesProvided
    {
      get
      {
        // The first read scans all entity templates and all commands for ones that require this
        // command. It fills the command list and the help description in the same pass.
        if (this.entitiesProvided == null)
        {
          this.entitiesProvided = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZXEntity>().Where(e => e.GetDefaultParams().CommandRequisite == GetType()).Select(e => e.GetType()).ToList();
          entitiesProvidedCommands = GameMain.GetInstance().Commands.Where(c => c.GetDefaultParams().CommandRequisite == GetType()).Select(c => c.GetType()).ToList();
          StringBuilder output = new StringBuilder();
          foreach (Type type in this.entitiesProvided)
          {
            ZXEntity entityFromType = GameMain.GetInstance().GetEntityFromType(type) as ZXEntity;
            // Units and buildings get translated headings; other entities use the untranslated
            // format string.
            if (entityFromType is Unit)
              output.AppendLineFormat(Translate(StringTable.Lookup(-474407086)), entityFromType.GetDefaultParams().Name);
            else if (entityFromType is Building)
              output.AppendLineFormat(Translate(StringTable.Lookup(-474407098)), entityFromType.GetDefaultParams().Name);
            else
              output.AppendLineFormat(StringTable.Lookup(-474407041), entityFromType.GetDefaultParams().Name);
            output.AppendLineFormat(entityFromType.GetDefaultParams().Description);
            output.AppendLineFormat(entityFromType.FeaturesDescription);
          }
          foreach (Type type in entitiesProvidedCommands)
          {
            ZXCommand commandFromType = GameMain.GetInstance().FindCommandByType(type);
            output.AppendLineFormat(Translate(StringTable.Lookup(-474407067)), commandFromType.GetTitle(null));
            output.AppendLineFormat(commandFromType.GetDefaultParams().Description);
          }
          entitiesProvidedDescription = output.ToString();
        }
        return this.entitiesProvided;
      }
    }

    /// <summary>
    /// Reading EntitiesProvided first guarantees the description has been built.
    /// </summary>
    public string EntitiesProvidedDescription
    {
      get
      {
        _ = EntitiesProvided;
        return entitiesProvidedDescription;
      }
    }

    /// <summary>
    /// Stays null until EntitiesProvided has been read at least once.
    /// </summary>
    public List<Type> CommandsProvided => entitiesProvidedCommands;

    public virtual ZXHelp GetHelp(ZXEntity executer)
    {
      ZXHelp help = new ZXHelp()
      {
        Title = GetTitle(executer),
        KeyboardCommand = KeyboardCommand,
        Description = GetDescription(executer),
        ResourcesCost = GetResourcesCostOfCommand(executer)
      };
      // Reading the property triggers the lazy build, so the description below is populated.
      entitiesProvided = EntitiesProvided;
      if (!string.IsNullOrWhiteSpace(entitiesProvidedDescription))
        help.ExtraDescription = entitiesProvidedDescription;
      // CanExecute runs here so that errorMessage holds the current refusal reason; the error is
      // null when the command is usable.
      help.Error = !CanExecute(executer) ? errorMessage : null;
      return help;
    }

    public virtual bool CanBeQueued => true;

    public virtual bool CanTargetOnMiniMap => false;

    public virtual DXProjectImage GetMinimapImage(ZXEntity entity) => null;

    public virtual string GetTargetHint(ZXEntity entExecuter) => Translate(StringTable.Lookup(-474407142));

    public virtual bool AvailableOnSelfAsTarget => true;

    public virtual bool IsValidPoint(PointF cell) => true;

    public virtual bool UseCustomCountValue => false;

    public virtual int GetCustomCountValue(ZXEntity entDoing) => 0;
  }
}
