/*
 * Defines a command target value, a command whose behaviour comes from editor-configured data, the
 * data object behind it, an order that pairs a command ID with a target, and a set of empty attack
 * command subclasses. ZXCustomCommand takes its title, description, cost, enable and visible
 * checks and counter from a ZXCustomCommandInfo. It evaluates the info's text through ZXCompiler
 * each time it is asked, and runs the info's script when it executes. ZXOrder holds a command only
 * by its integer ID and holds a ZXCommandTarget by value, so an order can be copied freely and its
 * command looked up again by ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DXVision;
using ZX.Editor;
using ZX.Entities;


namespace ZX.Commands
{
    /// <summary>
    /// Value type describing where a command applies: an entity reference, a point, a size and an
    /// origin. Each of these is readable through a plain field and through a Ser-prefixed property
    /// that reads and writes the same field. Because it is a struct, assigning it or passing it by
    /// value copies all four fields.
    /// </summary>
    struct ZXCommandTarget
    {
        public DXEntityRef<ZX.Entities.ZXEntity> TargetEntity;

        public ZXCommandTarget(PointF fPosition)
        {
            // Gives every field its default first, which a struct constructor needs before it can
            // finish, so only the position ends up set.
            this = new ZXCommandTarget();
            TargetPosition = fPosition;
        }

        public ZXCommandTarget(ZX.Entities.ZXEntity oZXEntity)
        {
            this = new ZXCommandTarget();
            // Everything else is defaulted, then the entity is stored through the conversion from
            // ZXEntity to DXEntityRef.
            TargetEntity = oZXEntity;
        }

        // SerEntityRef
        public DXEntityRef<ZX.Entities.ZXEntity> SerEntityRef
        {
            get { return TargetEntity; }
            set { TargetEntity = value; }
        }

        // Position
        public PointF TargetPosition;
        public PointF SerPosition
        {
            get { return TargetPosition; }
            set { TargetPosition = value; }
        }

        // Size
        public SizeF TargetSize;
        public SizeF SerSize
        {
            get { return TargetSize; }
            set { TargetSize = value; }
        }

        // Origin
        public PointF TargetOrigin;
        public PointF SerOrigin
        {
            get { return TargetOrigin; }
            set { TargetOrigin = value; }
        }

        public override bool Equals(object obj)
        {
            // Delegates to the default value-type comparison, which compares the fields of both
            // targets.
            return base.Equals(obj);
        }

        #region Extensions

        /// <summary>
        /// Bounds centered on the position with the target size.
        /// </summary>
        public RectangleF GetBounds()
        {
            // Worked example: position (10, 20) and size (4, 6) give a rectangle at (8, 17) with
            // width 4 and height 6, so the stored position lies at its center.
            return new RectangleF(TargetPosition.X - TargetSize.Width / 2, TargetPosition.Y - TargetSize.Height / 2, TargetSize.Width, TargetSize.Height);
        }

        public void SetBounds(RectangleF oRectangle)
        {
            // Stores the GetCenter result as the position and the rectangle's size as the size;
            // origin and entity are left unchanged.
            TargetPosition = oRectangle.GetCenter();
            TargetSize = oRectangle.Size;
        }

        public Point GetCell()
        {
            return DXWorldGrid.CellFromPoint(TargetPosition);
        }

        public void SetCell(Point ptCell)
        {
            // Goes the opposite way from GetCell, storing the point DXWorldGrid returns for the
            // cell's center rather than a corner.
            TargetPosition = DXWorldGrid.PointFromCell_Center(ptCell);
        }

        public Size GetIntPosition()
        {
            // The casts truncate toward zero, so (3.7, -1.2) becomes (3, -1); the result comes
            // back as a Size, not a Point.
            return new Size((int)TargetPosition.X, (int)TargetPosition.Y);
        }

        public void SetSizeFrom(Size oSize)
        {
            // Relies on the implicit Size to SizeF conversion; position, origin and entity are
            // untouched.
            TargetSize = oSize;
        }

        /// <summary>
        /// Truncates the values of the bounds.
        /// </summary>
        public Rectangle GetRoundedBounds()
        {
            // Example: bounds (8.5, 17.9, 4.2, 6.0) become (8, 17, 4, 6).
            return Rectangle.Truncate(GetBounds());
        }

        public void SetRoundedBounds(Rectangle oRectangle)
        {
            // The integer Rectangle converts implicitly to RectangleF, so storage is the same
            // center-and-size form that SetBounds uses.
            SetBounds(oRectangle);
        }

        public void ClearEntityRef()
        {
            // The cast sends null through the same ZXEntity conversion the entity constructor
            // uses, leaving position, size and origin intact.
            TargetEntity = (ZX.Entities.ZXEntity)null;
        }

        /// <summary>
        /// Empties the target: no entity, and position, size and origin back to default.
        /// </summary>
        public void Reset()
        {
            this = new ZXCommandTarget();
        }

        #endregion Extensions
    }

    /// <summary>
    /// Command whose behaviour comes from the ZXCustomCommandInfo in Info; nearly every member
    /// reads Info directly, so Info must be set before the command is queried or run.
    /// </summary>
    sealed class ZXCustomCommand : ZXCommand
    {
        ZXCustomCommandInfo r_Info;

        /// <summary>
        /// One object shared by all instances; every constructor passes this same object to
        /// SetDefaultParams.
        /// </summary>
        static public ZXCommandDefaultParams DefaultParams = new ZXCommandDefaultParams();
        public ZXCustomCommand()
        {
            SetDefaultParams(DefaultParams);
        }

        public ZXCustomCommand(ZXCustomCommandInfo oInfo) : this()
        {
            // The parameterless constructor runs first, so defaults are applied before the numeric
            // ID is replaced by a hash of the info's string ID; ZXOrder stores and resolves
            // commands by this numeric ID.
            this.ID = DXHelper_HashCode.From(oInfo.ID);
            this.Info = oInfo;
        }

        public ZXCustomCommandInfo Info
        {
            get { return r_Info; }
            set { r_Info = value; }
        }

        public override string GetTitle(ZXEntity oZXEntity)
        {
            // The entity argument is ignored and the name's embedded expressions are evaluated
            // anew on every call.
            return ZXCompiler.EvaluateEmbeddedExpressions(Info.Name);
        }

        public override string GetDescription(ZXEntity oZXEntity)
        {
            return ZXCompiler.EvaluateEmbeddedExpressions(Info.Description);
        }

        public override int PanelPosition
        {
            // The same fixed slot for every custom command, whatever the entity.
            get { return 15; }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity oZXEntity)
        {
            return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage07();
        }

        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity oZXEntity)
        {
            // The cost comes straight from the info, with no dependence on the entity.
            return Info.ResourcesCost;
        }

        public override bool CanExecute(ZXEntity oZXEntity)
        {
            // If the base checks fail, the enable condition is never evaluated and errorMessage is
            // not touched here.
            if (base.CanExecute(oZXEntity) == false) return false;
            if (ZXCompiler.EvaluateConditionString(Info.EnableCondition_ZXCode) == false)
            {
                // The info's text becomes the error message only when the enable condition itself
                // is false.
                errorMessage = Info.TextWhenNotEnabled;
                return false;
            }

            return true;
        }

        public override bool CanStart(ZXEntity oZXEntity)
        {
            if (base.CanStart(oZXEntity) == false) return false;
            // Unlike CanExecute, a false visibility condition sets no error message.
            if (ZXCompiler.EvaluateConditionString(Info.VisibleCondition_ZXCode) == false) return false;

            return true;
        }

        protected override void OnExecute(ZXEntity oZXEntity, ZXCommandTarget oInfo)
        {
            base.OnExecute(oZXEntity, oInfo);
            // The script runs after the base handling. It gets neither the entity nor the target,
            // and nothing is called when it finishes.
            Info.Script.Execute(null);
        }

        // UseCustomCountValue
        public override bool UseCustomCountValue
        {
            // True only when the counter expression has non-whitespace text; null, empty and blank
            // strings all give false.
            get { return string.IsNullOrWhiteSpace(Info.CounterExpression_ZXCode) == false; }
        }

        public override int GetCustomCountValue(ZXEntity oZXEntity)
        {
            // Evaluates the expression anew on each call and ignores the entity; it pairs with
            // UseCustomCountValue, which reports whether there is an expression at all.
            return ZXCompiler.EvaluateInt(Info.CounterExpression_ZXCode);
        }
    }

    /// <summary>
    /// Plain data object edited through a property grid: the attributes give each property its
    /// label, group and help text. ExpandableObjectConverter lets it expand where it appears as a
    /// property of another object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    sealed class ZXCustomCommandInfo
    {
        string r_ID;
        /// <summary>
        /// Starts with a new script so OnExecute has an object to call until the setter replaces
        /// it.
        /// </summary>
        ZXScript r_Script = new ZXScript();
        string r_Name;
        string r_Description;
        /// <summary>
        /// Internal backing field for ResourcesCost, reachable directly by code in the same
        /// assembly.
        /// </summary>
        internal ZXResourcesCost ResourcesCostValue;
        string r_EnableCondition_ZXCode;
        string r_TextWhenNotEnabled;
        string r_VisibleCondition_ZXCode;
        string r_CounterExpression_ZXCode;

        // ID
        [Description("Unique identifier for this custom command. Only if the ID has value it will be shown in the game.")]
        [Category("Info")]
        [DisplayName("ID")]
        public string ID
        {
            get { return r_ID; }
            set { r_ID = value; }
        }

        // Name
        [DisplayName("Name")]
        [Category("Info")]
        [Description("Name of the command. It will be used in the tooltip help.")]
        public string Name
        {
            get { return r_Name; }
            set { r_Name = value; }
        }

        // Description
        [Category("Info")]
        [Description("Description of the command. It will be used in the tooltip help.")]
        [DisplayName("Description")]
        public string Description
        {
            get { return r_Description; }
            set { r_Description = value; }
        }

        // ResourcesCost
        [Category("Cost")]
        [Description("You can set the resources cost of this command that will be consummed when the player uses it. The command will be disabled if there is no enought resources available to use it.")]
        [DisplayName("Resources Cost")]
        public ZXResourcesCost ResourcesCost
        {
            get { return ResourcesCostValue; }
            set { ResourcesCostValue = value; }
        }

        // Script
        [DisplayName("Script")]
        [Description("Configure here the script to be executed when the player activate this command.")]
        [Category("Script")]
        public ZXScript Script
        {
            get { return r_Script; }
            set { r_Script = value; }
        }

        // EnableCondition_ZXCode
        [DisplayName("(❔) Enable Condition")]
        [Description("This command only will be enabled if the condition is true or empty. Write here the condition in ZXCode language. Examples: 'Colonists>=40', 'Gold>200 & Stone>50'...")]
        [Category("Enabled / Disabled")]
        public string EnableCondition_ZXCode
        {
            get { return r_EnableCondition_ZXCode; }
            set { r_EnableCondition_ZXCode = value; }
        }

        // TextWhenNotEnabled
        [Description("You can write a custom text to display in the tooltip help when this command is not enabled.")]
        [DisplayName("Description When Not Enabled")]
        [Category("Enabled / Disabled")]
        public string TextWhenNotEnabled
        {
            get { return r_TextWhenNotEnabled; }
            set { r_TextWhenNotEnabled = value; }
        }

        // VisibleCondition_ZXCode
        [DisplayName("(❔) Visible Condition")]
        [Description("This command only will be visible if the condition is true or empty. Write here the condition in ZXCode language. Examples: 'Colonists>=40', 'Gold>200 & Stone>50'...")]
        [Category("Visibility")]
        public string VisibleCondition_ZXCode
        {
            get { return r_VisibleCondition_ZXCode; }
            set { r_VisibleCondition_ZXCode = value; }
        }

        // CounterExpression_ZXCode
        [Description("If you wish to display a number/counter in the command, write a ZXCode expression that returns a number or just a user variable: Example: 'MyVariable', '4-Count(ZombieGiant)'. Leave empty if you don't want to show the counter.")]
        [Category("Counter")]
        [DisplayName("(=>) Get Display Counter Value")]
        public string CounterExpression_ZXCode
        {
            get { return r_CounterExpression_ZXCode; }
            set { r_CounterExpression_ZXCode = value; }
        }
    }

    /// <summary>
    /// Pairs a command, kept only as its numeric ID, with a target copied by value.
    /// </summary>
    struct ZXOrder
    {
        internal ZXCommandTarget TargetValue;
        int r_IDCommand;

        // Empty constructor can not be added, because the struct will be always initializated with empty values.
        public ZXOrder(ZXCommand oCommand, ZXCommandTarget oTarget)
        {
            // Assigns every field before the instance method SetCommandId is called from the
            // constructor, as a struct constructor requires; ID and target start at their
            // defaults.
            this = new ZXOrder();
            SetCommandId(oCommand);
            Target = oTarget;
        }

        /// <summary>
        /// The target where the command will be applied.
        /// </summary>
        public ZXCommandTarget Target
        {
            get { return TargetValue; }
            set { TargetValue = value; }
        }

        // IDCommand
        public int IDCommand
        {
            get { return r_IDCommand; }
            set { r_IDCommand = value; }
        }

        public ZXCommand GetCommand()
        {
            // Looks the command up by ID on each call, so the order never holds a reference to the
            // command object.
            return ZXCommand.FindCommandById(IDCommand);
        }

        /// <summary>
        /// Set the command ID reference to the value of oCommand.
        /// </summary>
        /// <param name="oCommand"></param>
        public void SetCommandId(ZXCommand oCommand)
        {
            // oCommand must be non-null; only its ID is kept.
            IDCommand = oCommand.ID;
        }
    }

    /// <summary>
    /// Attack commands that add nothing to ZXCommand beyond a public parameterless constructor;
    /// each differs from the others only by its type.
    /// </summary>
    sealed class ZombieDressedAAttack : ZXCommand
    {
        public ZombieDressedAAttack() { }
    }

    sealed class ZombieGiantAttack : ZXCommand
    {
        public ZombieGiantAttack() { }
    }

    sealed class ZombieHarpyAttack : ZXCommand
    {
        public ZombieHarpyAttack() { }
    }

    sealed class ZombieMediumAAttack : ZXCommand
    {
        public ZombieMediumAAttack() { }
    }

    sealed class ZombieMediumBAttack : ZXCommand
    {
        public ZombieMediumBAttack() { }
    }

    sealed class ZombieMutantAttack : ZXCommand
    {
        public ZombieMutantAttack() { }
    }

    sealed class ZombieStrongAAttack : ZXCommand
    {
        public ZombieStrongAAttack() { }
    }

    sealed class ZombieVenomAttack : ZXCommand
    {
        public ZombieVenomAttack() { }
    }

    sealed class ZombieWeakAAttack : ZXCommand
    {
        public ZombieWeakAAttack() { }
    }

    sealed class ZombieWeakAttack : ZXCommand
    {
        public ZombieWeakAttack() { }
    }

    sealed class ZombieWeakBAttack : ZXCommand
    {
        public ZombieWeakBAttack() { }
    }

    sealed class ZombieWeakCAttack : ZXCommand
    {
        public ZombieWeakCAttack() { }
    }

    sealed class ZombieWorkerAAttack : ZXCommand
    {
        public ZombieWorkerAAttack() { }
    }

    sealed class ZombieWorkerBAttack : ZXCommand
    {
        public ZombieWorkerBAttack() { }
    }
}
