/*
 * Runs trees of editor-configured game actions as chains of continuations. Each ZXAction holds an
 * optional ZXCode condition and code string, an ordered list of child actions with back-links to
 * their parent, and, when the parent's type asks for it, a list of per-child extra-data objects
 * kept index-aligned with the children. Execute checks the condition and then calls the subclass's
 * ExecuteCore with a continuation; that continuation runs the action's own code and then the
 * caller's next step, so every step waits for the one before it to call back. Blocks run children
 * in order, Choose Option lets the player pick one child, and Exit Loop stops enclosing loops. The
 * ICustomTypeDescriptor implementation shows a child's extra data as one more property in the
 * property grid.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using ZX.GameSystems;
using ZX.Components;

namespace ZX.Editor
{
    /// <summary>
    /// When ExtraDataForChildActionsType is not null, actions and extraDataActions must stay the
    /// same length and in the same order, because extra data is always looked up by the child's
    /// position.
    /// </summary>
    abstract class ZXAction:ICustomTypeDescriptor
    {
        string condition;
        string code;      

        protected ZXAction()
        { 
        }

        public virtual bool PublicUse { get { return true; } }

	    /// <summary>
	    /// Read by CanExecute on every access. When it evaluates false, Execute skips ExecuteCore,
	    /// the children and Source_ZXCode, but still calls the continuation.
	    /// </summary>
	    [Category("[Advanced Options (ZXCode)]")]
        [Description("This action and its children only will be executed if the condition is true or empty. Write here the condition in ZXCode language. Examples: 'Colonists>=40', 'Gold>200 & Stone>50'...")]
        [DisplayName("(❔) Condition: ")]     
        public string Condition_ZXCode { get { return condition; } set { condition = value; } }

        /// <summary>
        /// Runs only when ExecuteCore calls its continuation, so it runs after the subclass's work;
        /// for a Block that means after all of its children. Blank text is skipped.
        /// </summary>
        [DisplayName("(▶) Execute this Code: ")]
        [Category("[Advanced Options (ZXCode)]")]
        [Description("When this action is triggered the following code will be executed. It is in ZXCode language. Examples: 'MyVariable = 2;MyOption=34;'")]
        public string Source_ZXCode { get { return code; } set { code = value; } }

        /// <summary>
        /// Set by AddChild, InsertChild and both list setters, and cleared by RemoveChild. It is
        /// not serialized, so after loading it is rebuilt by those setters.
        /// </summary>
        ZXAction parentAction=null;
        [Browsable(false)]
        [ExcludeFromSerialization]
        public ZXAction ParentAction
        { get { return parentAction; } internal set { parentAction = value; } }

        [Browsable(false)]
        [ExcludeFromSerialization]
        public ZXAction PreviousAction
        {
            // Returns null for a root action and for the first child. A child missing from its
            // parent's list gets -1 from IndexOfChild, which also returns null.
            get {
                if (ParentAction != null)
                {
                    var index = ParentAction.IndexOfChild(this);
                    return index <= 0 ? null : ParentAction.GetChildAt(index - 1);
                }

                return null;
            }
        }

        [Browsable(false)]
        [ExcludeFromSerialization]
        public ZXAction NextAction
        {
            get
            {
                if (ParentAction != null)
                {
                    var index = ParentAction.IndexOfChild(this);
                    // Null for the last child. With 3 children, index 2 >= 3 - 1, so nothing
                    // follows it.
                    return index >= ParentAction.Actions.Count() - 1 ? null : ParentAction.GetChildAt(index + 1);
                }

                return null;
            }
        }

        /// <summary>
        /// 0 for a root action. -1 if the parent's list does not contain this instance.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization]
        public int Index
        { get { return ParentAction == null ? 0 : ParentAction.IndexOfChild(this); } }

        [Browsable(false)]
        [ExcludeFromSerialization]
        public bool IsTheFirstAction
        { get { return Index == 0; } }

        /// <summary>
        /// A root action counts as last because it has no siblings.
        /// </summary>
        [Browsable(false)]
        [ExcludeFromSerialization]
        public bool IsTheLastAction
        { get { return ParentAction == null ? true : ParentAction.IndexOfChild(this) == ParentAction.Actions.Count() - 1; } }

        /// <summary>
        /// Block and Choose Option override this to true. All other shown actions keep false.
        /// </summary>
        [Browsable(false)]
        public virtual bool HasChildrenActions()
        { return false; }

        /// <summary>
        /// Block reads this after each child finishes; true stops the remaining siblings and
        /// continues after the block. Exit Loop returns true.
        /// </summary>
        [Browsable(false)]
        public virtual bool CancelNextActions { get { return false; } }

        /// <summary>
        /// Caches extra data per child instance. RemoveChild leaves the entry in place, so a
        /// removed child that is added again gets back the same object and its settings.
        /// </summary>
        Dictionary<ZXAction, object> extraDataActionsDir = new Dictionary<ZXAction, object>();

        /// <summary>
        /// Only called when ExtraDataForChildActionsType is set. New objects come from the type's
        /// parameterless constructor.
        /// </summary>
        object GetNewChildExtraData(ZXAction a)
        {
            object data;
            if (!extraDataActionsDir.TryGetValue(a, out data))
            {
                data = Activator.CreateInstance(ExtraDataForChildActionsType);
                extraDataActionsDir.Add(a, data);
            }

            return data;           
        }

        /// <summary>
        /// List order is the execution order for Block and the option order for Choose Option.
        /// </summary>
        List<ZXAction> actions = new List<ZXAction>();
        [Browsable(false)]
        public IEnumerable<ZXAction> Actions
        {
            get { return actions; }
            set {
                // Copies the incoming sequence and re-links each child's parent. It does not touch
                // extraDataActions. The ExtraDataForChildActions setter iterates this list, so
                // Actions must be assigned first.
                actions = value.ToList();
                foreach (var a in actions)
                {                     
                    a.ParentAction = this;
                }
            }
        }

        List<object> extraDataActions = new List<object>();
        [Browsable(false)]
        public IEnumerable<object> ExtraDataForChildActions
        {
            get { return extraDataActions; }
            set
            {
                // Requires at least as many entries as children. Dictionary.Add needs each child
                // to have no cache entry yet, and each child is paired with the entry at its own
                // index.
                extraDataActions = value.ToList();   

                foreach (var a in actions)
                {
                    a.ParentAction = this;

                    if(ExtraDataForChildActionsType != null)
                        extraDataActionsDir.Add(a, extraDataActions[a.Index]);
                }
            }
        }

        /// <summary>
        /// Depth-first pre-order traversal that ignores conditions. For children A(B, C) and D it
        /// yields A, B, C, D.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<ZXAction> AllActionsDescendant
        {
            get
            {
                foreach (var a in Actions)
                {
                    yield return a;

                    foreach (var sa in a.AllActionsDescendant)
                        yield return sa;
                }
            }
        }

        /// <summary>
        /// Lazy, so conditions are evaluated again on every enumeration. Choose Option takes a
        /// ToList snapshot so the chosen index matches the list it showed.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<ZXAction> ExecutableActions
        {
            get
            {
                return Actions.Where(a => a.CanExecute);
            }
        }

        /// <summary>
        /// Null means children carry no extra data. A non-null type turns on the parallel list in
        /// Add, Insert and Remove, and the extra row in the property grid.
        /// </summary>
        protected virtual Type ExtraDataForChildActionsType { get { return null; } }

        /// <summary>
        /// Every descriptor member passes noCustomTypeDesc so TypeDescriptor uses plain reflection
        /// instead of calling back into this implementation, which would recurse forever.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, noCustomTypeDesc: true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, noCustomTypeDesc: true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, noCustomTypeDesc: true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, noCustomTypeDesc: true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, noCustomTypeDesc: true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, noCustomTypeDesc: true);
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, noCustomTypeDesc: true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, noCustomTypeDesc: true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, noCustomTypeDesc: true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            var pDescs = TypeDescriptor.GetProperties(this, true);

            var extraDataType = ParentAction?.ExtraDataForChildActionsType;
            if (extraDataType == null) return pDescs;

            // The parent's extra-data properties are added to this child's editor view by the
            // filtered overload, given no filter; with no parent or no extra-data type the plain
            // properties are returned.
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        /// <summary>
        /// Puts one property first and then the reflected properties. It is named by the extra-data
        /// type's DisplayNameAttribute, for example "* Choose Option Parameters" for ActionData,
        /// and wraps the parent's data object for this child.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            var pDescs = TypeDescriptor.GetProperties(this, attributes, true);

            var extraDataType = ParentAction?.ExtraDataForChildActionsType;
            if (extraDataType == null) return pDescs;

            // Create a new collection and copy
            // the PropertyDescriptors from the
            // original collection into it.
            List<PropertyDescriptor> descrs = new List<PropertyDescriptor>();

            // Positional lookup into the parent's parallel list. It depends on the two lists
            // staying aligned.
            var extraData = ParentAction.extraDataActions[ParentAction.actions.IndexOf(this)];

            var prop = new CustomProperty(extraDataType.GetCustomAttributes(false).OfType<DisplayNameAttribute>().FirstOrDefault().DisplayName, extraDataType, string.Empty, extraData, false, true);
            descrs.Add(new CustomPropertyDescriptor(ref prop, attributes));

            descrs.AddRange(pDescs.Cast<PropertyDescriptor>());

            // Return the new PropertyDescriptorCollection.
            return new PropertyDescriptorCollection(descrs.ToArray());
        }

        /// <summary>
        /// The grid treats this action as the owner of every property, including the injected
        /// extra-data row.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Returns -1 when the action is not a child.
        /// </summary>
        public int IndexOfChild(ZXAction action)
        { return actions.IndexOf(action); }

        /// <summary>
        /// Inserts the extra data at the same index so the lists stay aligned. The data comes from
        /// the cache when this instance had some before. A parent that already holds the action
        /// keeps it in its list; only ParentAction is overwritten here.
        /// </summary>
        public void InsertChild(int indexToInsert, ZXAction action)
        {
            action.ParentAction = this;
            actions.Insert(indexToInsert, action);

            if (ExtraDataForChildActionsType != null)
                extraDataActions.Insert(indexToInsert, GetNewChildExtraData(action));
        }

        public void AddChild(ZXAction action)
        {
            action.ParentAction = this;
            actions.Add(action);

            if (ExtraDataForChildActionsType != null)
                extraDataActions.Add(GetNewChildExtraData(action));
        }

        /// <summary>
        /// ParentAction is cleared even when the action is not found. For children [A, B, C],
        /// removing B takes index 1 out of both lists, and its cached data is kept.
        /// </summary>
        public void RemoveChild(ZXAction action)
        {
            action.ParentAction = null;
            int index = actions.IndexOf(action);
            if (index < 0)
                return;

            actions.RemoveAt(index);

            if (ExtraDataForChildActionsType != null)
                extraDataActions.RemoveAt(index);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list.
        /// </summary>
        public ZXAction GetChildAt(int index)
        { return actions[index]; }

        /// <summary>
        /// Needs a parent whose extra-data type is T. Otherwise the cast or the parent lookup
        /// fails.
        /// </summary>
        internal T GetExtraData<T>()
        { return (T)ParentAction.extraDataActions[ParentAction.IndexOfChild(this)]; }

        [Browsable(false)]
        public bool CanExecute { get { return ZXCompiler.EvaluateConditionString(Condition_ZXCode); } }

        /// <summary>
        /// Children run inside ExecuteCore, so a false condition skips the whole subtree. The order
        /// is ExecuteCore first, then Source_ZXCode, then actionNext.
        /// </summary>
        public void Execute(Action actionNext)
        {
            if (!CanExecute)
            {
                actionNext?.Invoke();
                return;
            }

            ExecuteCore(() => {
                if (!string.IsNullOrWhiteSpace(this.Source_ZXCode))
                    ZXCompiler.Execute(this.Source_ZXCode);

                actionNext?.Invoke();
            });         
        }

		/// <summary>
		/// Used as the option label in Choose Option when the option text is blank. Exit Loop and
		/// Give Bonus override it.
		/// </summary>
		public virtual string GetDisplayText()
		{ return "Nothing to do"; }

        /// <summary>
        /// Must call actionNext when its work is done. If it never does, this action's code and
        /// everything after it never run.
        /// </summary>
        protected abstract void ExecuteCore(Action actionNext);
    }

    /// <summary>
    /// Runs its children one after another. Each child starts only when the previous one calls
    /// back.
    /// </summary>
    [DisplayName(" ⇶ {Block}")]
    [Description("It is used to group a set of actions that will be executed sequentially.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXAction_Block : ZXAction
    {
        public ZXAction_Block():base()
        {}

        public override bool HasChildrenActions()
        {
            return true;
        }

        public override string ToString()
        {           
            return string.IsNullOrWhiteSpace(Condition_ZXCode) ? "Block of Actions": "Block:  " + Condition_ZXCode;          
        }

        /// <summary>
        /// An empty block continues at once, so its own code still runs.
        /// </summary>
        protected override void ExecuteCore(Action actionNext)
        {                  
            if (Actions.Count() == 0)
            {
                actionNext?.Invoke();
                return;
            }

			DoRecursive(0, actionNext);
        }

        /// <summary>
        /// Recursion goes through callbacks, so synchronous children nest one stack level per
        /// child. With 3 children: child 0 calls back, 0 &lt; 2, so DoRecursive(1) runs; then child
        /// 2 calls back, 2 &gt;= 2, so actionNextA runs.
        /// </summary>
        void DoRecursive(int actionIndex, Action actionNext)
        {
            var indexA = actionIndex;
            var actionNextA = actionNext;
            GetChildAt(indexA).Execute(() => {
                // Read from the child that just finished. Exit Loop returns true here and ends the
                // block early.
                if (GetChildAt(indexA).CancelNextActions)
                {
                    actionNextA?.Invoke();
                    return;
                }

                if (indexA >= Actions.Count() - 1)
                {
                    actionNextA?.Invoke();
                    return;
                }

                DoRecursive(indexA + 1, actionNextA);
            });
        }

    }

    /// <summary>
    /// Shows one option per child whose condition holds. Only the chosen child runs.
    /// </summary>
    [DisplayName(" ⇶ {Choose Option}")]
    [Description("It shows a message to the player with several options to choose from.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXAction_ChooseOption : ZXAction
    {
        ZXWindowMessage windowMessage = new ZXWindowMessage();

        public ZXAction_ChooseOption()
            : base()
        { }

        public override bool HasChildrenActions()
        {
            return true;
        }

        [Category("Message")]
        [Description("Select the message parameters to display in the options selection window. If empty it will be shown with the standar texts.")]
        public ZXWindowMessage WindowMessage
        { get { return windowMessage; } set { windowMessage = value; } }

        /// <summary>
        /// One instance per child, holding that option's label. The DisplayName becomes the label
        /// of the injected property-grid row.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DisplayName("* Choose Option Parameters")]
        private sealed class ActionData
        {
            [Category("Option")]
            [DisplayName("Option Text")]
            [Description("The text of the option. Write a short text like: 'No thanks, I don't need those mercenaries.' If it is empty, a standard text will be displayed.")]
            public string Option { get; set; }

            /// <summary>
            /// An empty string keeps the expandable grid row free of summary text.
            /// </summary>
            public override string ToString()
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Options are the snapshot of executable children; with none, execution moves on at once.
        /// The selected index si picks from that same snapshot. The chosen child gets this action's
        /// continuation, so after it finishes, this action's code runs and then the outer next
        /// step. Each label is the child's option text, or its GetDisplayText when that is blank.
        /// </summary>
        protected override void ExecuteCore(Action actionNext)
        {
            var actions = ExecutableActions.ToList();
            if (actions.Count() == 0)
            {
                actionNext?.Invoke();
                return;
            }

            MessageBoxes.CreateSelectionWindowWithOptions(false, WindowMessage, (si) => actions[si].Execute(actionNext), null, actions.Select(a=> { string sC=a.GetExtraData<ActionData>().Option; return string.IsNullOrWhiteSpace(sC)? a.GetDisplayText():sC; }).ToArray());
        }

        /// <summary>
        /// Enables the ActionData list for this action's children.
        /// </summary>
        protected override Type ExtraDataForChildActionsType
        {
            get { return typeof(ActionData); }
        }

        public override string ToString()
        {
            return "Choose Options: " + Actions.Count() + " options"; 
        }
    }


    /// <summary>
    /// Stops enclosing loops and, through CancelNextActions, the rest of its own block.
    /// </summary>
    [DisplayName(" ⮐ {Exit Loop}")]
    [Description("It finishes the current loop.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXAction_ExitLoop : ZXAction
    {
        int nLoops = 1;

        public ZXAction_ExitLoop()
            : base()
        { }

		public override bool CancelNextActions
		{
			get { return true; }
		}

      
		[Description("By default 1. Set a higher number if you wish to exit more than one loops with this action.")]
        [DisplayName("Number of Loops to Exit")]
        [PropValidatorRange(1, 100)]
        public int NLoops
        {
            get { return nLoops; }
            set { nLoops = value; }
        }

		/// <summary>
		/// Walks up the ancestors and calls ExitLoop on each ZXAction_Loop, skipping other
		/// ancestors. NLoops below 1 counts as 1. For Loop1 &gt; Block &gt; Loop2 &gt; Block &gt;
		/// Exit with NLoops 2: Block is skipped, Loop2 is exited (n = 1), Block is skipped, Loop1
		/// is exited (n = 0), then the walk breaks. With fewer loops than n, the walk ends at the
		/// root.
		/// </summary>
		protected override void ExecuteCore(Action actionNext)
		{
            ZXAction parent = ParentAction;
            for (int n = Math.Max(1, NLoops); parent!=null && n > 0; parent = parent.ParentAction)
            {
                if (parent is ZXAction_Loop)
                {
                    (parent as ZXAction_Loop).ExitLoop();
                    n--;

                    if (n == 0)
                        break;
                }
            }

            actionNext?.Invoke();
		}

		public override string GetDisplayText()
		{
			return GameMain.Localize("Exit Execution of Loop");
		}

		public override string ToString()
		{          
            return  "Exit the Execution of the Loop";           
		}
	}

    /// <summary>
    /// Adds unit generation requests to the generators on the map.
    /// </summary>
    [DisplayName(" ▶ Generate Units")]
    [Description("It triggers the generation of units from the selected generations.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXAction_GenerateUnits : ZXAction
    {
        string generators;
        int cellDispersion;
        bool goToCommandCenter = true;
        ZXUnitsGenerationPack unitsGenerationPack = new ZXUnitsGenerationPack();

        public ZXAction_GenerateUnits()
            : base()
        { }

        [Category("Generation Parameters")]
        [DisplayName("Generators")]
        [Description("The units will be generated from these generators. The generators must becreated on the map with the same names. Use the Generator Syntaxis: Example: 'N & S'")]
        public string Generators { get { return generators; } set { generators = value; } }

		[DisplayName("Go to Command Center?")]
		[TypeConverter(typeof(DXConverter_Bool))]
		[Category("Generation Parameters")]
        [Description("If checked, the units generated will go directly to the Command Center.")]
        public bool AttackCommandCenter
        { get { return goToCommandCenter; } set { goToCommandCenter = value; } }

        [Category("Generation Parameters")]
        [DisplayName("Generation Dispersion")]
        [Description("If zero, the units will be generated randomly on the generators area. If greater than zero, then a random position will be chosen for the swarm, and then all units will be generated in that position inside the given cell radius.")]
        public int MaxCellDispersionGeneration { get { return cellDispersion; } set { cellDispersion = value; } }

        [Category("Generation Parameters")]
        [DisplayName("Units Generation")]
        public ZXUnitsGenerationPack UnitsGenerationPack
        {
            get { return unitsGenerationPack; }
            set { unitsGenerationPack = value; }
        }

        protected override void ExecuteCore(Action actionNext)
        {
            // Nothing is generated when parsing gives null or no groups. Otherwise one group is
            // picked at random, and every generator in it gets one request for each non-empty unit
            // group.
            var generatorsGroup = ZXLevelEvent.ParseGeneratorGroups(Generators);
            if (generatorsGroup == null || generatorsGroup.Count == 0)
            {
                actionNext?.Invoke();
                return;
            }
            
            var generators = generatorsGroup.RandomElement();

            foreach(var g in generators)
            {
                foreach(var group in UnitsGenerationPack.AllGroupDescriptors)
                {
                    if (group.IsEmpty)
                        continue;

                    var request = new CUnitGenerator.GenerationRequest();
                    request.AttackCommandCenter = AttackCommandCenter;
                    request.MaxCellDispersionGeneration = MaxCellDispersionGeneration;
                    // The entity template is looked up by the unit value's string form.
                    request.SetTemplate(DXProject.Current.EntityTemplateFromName(group.Unit.Value.ToString()));

                    // With both bounds the count is drawn inclusively, so Min 3 and Max 5 gives 3,
                    // 4 or 5. With only Max the count is Max; otherwise it is Min.
                    if (group.Max != null && group.Min != null)
                        request.Count = DXRandom.Global.Next(group.Min.Value, group.Max.Value + 1);
                    else if (group.Max != null)
                        request.Count = group.Max.Value;
                    else
                        request.Count = group.Min.Value;

                    // Requests with a count of zero or less are not added.
                    if(request.Count>0)
                        g.AddRequest(request);
                }
            }           

            // Continues right after the requests are added, without waiting for the units
            // themselves.
            if (actionNext != null)
                actionNext();
        }

		public override string ToString()
		{
            return string.IsNullOrWhiteSpace(Generators) ? 
                "A Group of Units": 
                "Group of Units on '"+Generators.ToString()+"' with One of "+UnitsGenerationPack.ToString();
		}
	}

    /// <summary>
    /// ExecuteCore only continues, so the inherited Source_ZXCode is the whole effect.
    /// </summary>
    [DisplayName(" ▶ Execute Code")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Generic action just to execute some code. Typical use is to initialize your custom game variables. Example: '@ColonyHappyness=0; @NumPendingGifts=4;")]
    sealed class ZXAction_GenericCode : ZXAction
    {
        public ZXAction_GenericCode():base()
        {}

        protected override void ExecuteCore(Action actionNext)
        {
            if (actionNext != null)
                actionNext();
        }

		public override string ToString()
		{
            return "Execute Code: "+(string.IsNullOrWhiteSpace(Source_ZXCode)?" - ": Source_ZXCode);
		}
	}

	/// <summary>
	/// Gives the colony bonus entities, either directly or through a notification window.
	/// </summary>
	[Description("Gives to the colony entities  that will be available under the Bonus Category of the Command Center.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
	[DisplayName(" ▶ Give Bonus Entites to the Colony")]
    sealed class ZXAction_GiveEnitiesAsBonus : ZXAction
    {
        bool chowMessageWindow = true;
        ZXWindowMessage windowMessage = new ZXWindowMessage();
        ZXEntityBonusPack entitiesBonusPack = new ZXEntityBonusPack();
      
        public ZXAction_GiveEnitiesAsBonus()
            : base()
        { }

        [Category("Message")]
		[TypeConverter(typeof(DXConverter_Bool))]
		[Description("Select if a window is displayed to notify the player or not.")]
        [DisplayName("Show Window?")]
        public bool ShowWindow {get{return chowMessageWindow; } set{ chowMessageWindow = value; }}

        [Category("Message")]
        [Description("Select the message to display to the user with a Window. If empty it will be shown with the standar texts.")]
        public ZXWindowMessage WindowMessage
        { get { return windowMessage; } set { windowMessage = value; } }

        [Description("Select the entities to give to the Colony as bonus.")]
        [Category("Bonus")]
        [DisplayName("Entity Bonus Pack")]
        public ZXEntityBonusPack EntityBonusPack
        {
            get { return entitiesBonusPack; }
            set { entitiesBonusPack = value; }
        }

        /// <summary>
        /// With the window on, the continuation goes to CreateBonusWindow and the chain waits for
        /// it. With the window off, ApplyBonuses runs and the chain continues at once.
        /// </summary>
        protected override void ExecuteCore(Action actionNext)
        {
            if (ShowWindow)
                MessageBoxes.CreateBonusWindow(WindowMessage, EntityBonusPack, actionNext);
            else
            { 
                EntityBonusPack.ApplyBonuses();
                if(actionNext!=null)
                    actionNext();
            }
        }

		public override string ToString()
		{
            return  "Give Entities as Bonus: "+ EntityBonusPack.ToString();
		}

		public override string GetDisplayText()
		{
			return GameMain.Localize("Give Entities as Bonus") + ": " + EntityBonusPack.ToString();
		}
	}
}
