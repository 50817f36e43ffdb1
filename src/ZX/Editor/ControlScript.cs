/*
 * Edits a ZXScript as a tree of actions: the control mirrors the script's nested ZXAction objects
 * as TreeView nodes whose Tag holds the action, and shows the selected action in a property grid.
 * Each edit (add, remove, move up or down, move into a neighbouring container, lift out, paste)
 * changes both the node collection and the action tree at the same index, so the two stay in the
 * same order. Selection goes through SelectedAction, which finds the node by its tag and feeds the
 * grid. UpdateTreeView then refreshes node texts and button states. LoadScript builds the tree
 * from a script.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;
using VisualHint.SmartPropertyGrid;


namespace ZX.Editor
{
    internal sealed class ControlScript : UserControl
    {
        /// <summary>
        /// Concrete ZXAction types found by reflection; their order matches the combo items, so
        /// comboActions.SelectedIndex indexes this list both when adding and when showing a
        /// description.
        /// </summary>
        private List<Type> types;

        /// <summary>
        /// Holds a fresh empty script until LoadScript replaces it.
        /// </summary>
        private ZXScript script = new ZXScript();

        private IContainer components;
        private Label labelPropertiesHelp;
        private Label labelActionsHelp;
        private Button buttonRemove;
        private Button buttonAdd;
        private Label labelProperties;
        private Label labelActions;
        private ZXPropertyGrid propertyGrid;
        private ComboBox comboActions;
        private Button buttonUp;
        private Button buttonDown;
        private ToolTip toolTip;
        private BufferedTreeView treeView;
        private Button buttonInto;
        private Label labelDescription;
        private Button buttonOut;

        /// <summary>
        /// The setter only stores the script; LoadScript also rebuilds the nodes.
        /// </summary>
        [XmlIgnore]
        [DXVision.Serialization.ExcludeFromSerialization]
        [Browsable(false)]
        internal ZXScript Script
        {
            get
            {
                return script;
            }
            set
            {
                script = value;
            }
        }


        /// <summary>
        /// Reads the action tagged on the selected node. Setting finds the node holding that exact
        /// action by reference, selects it and shows its action in the grid. Setting the action
        /// already selected returns early, except that null with nothing selected still clears the
        /// grid. An action with no node leaves the tree unselected and the grid empty.
        /// </summary>
        [XmlIgnore]
        [DXVision.Serialization.ExcludeFromSerializationAttribute]
        [Browsable(false)]
        private ZXAction SelectedAction
        {
            get
            {
                return treeView.SelectedNode?.Tag as ZXAction;
            }
            set
            {
                if(value == treeView.SelectedNode?.Tag)
                {
                    if (value == null)
                        propertyGrid.SelectedObject = null;
                    return;
                }

                if (value == null)
                {
                    treeView.SelectedNode = null;
                    propertyGrid.SelectedObject = null;
                }
                else
                {
                    treeView.SelectedNode = GetNodeByTag(value);
                    propertyGrid.SelectedObject= treeView.SelectedNode?.Tag as ZXAction;

                    UpdateToolbuttons();
                }
            }
        }



        public ControlScript()
        {
            InitializeComponent();

            // Abstract types are dropped because buttonAdd_Click builds each entry with
            // Activator.CreateInstance, which needs a concrete type with a parameterless
            // constructor.
            types = Assembly.GetExecutingAssembly().GetTypes().Where(x=>x.Is<ZXAction>() && !x.IsAbstract).ToList();

            // A type without DisplayNameAttribute still gets a (null) entry, so combo indices stay
            // aligned with types.
            comboActions.DataSource = types.Select(x => x.GetCustomAttribute< DisplayNameAttribute>()?.DisplayName).ToList();

            FMain.HookEditorEvents(this);
        }


        /// <summary>
        /// Clearing and rebuilding the nodes means an action selected in the old script no longer
        /// has a node.
        /// </summary>
        public void LoadScript(ZXScript script)
        {
            this.Script = script;

            RebuildTreeView();
        }


        private void ColorizeButton(Button button)
        {
            // The flat buttons set their own BackColor, so this tint is what marks a disabled one.
            button.BackColor = button.Enabled ? Color.White : Color.LightGray;
        }

        private void UpdateToolbuttons()
        {
            buttonInto.Enabled = SelectedAction != null;
            buttonRemove.Enabled = SelectedAction != null;

            // Up and Down follow IsTheFirstAction and IsTheLastAction within the action's current
            // parent.
            buttonUp.Enabled = SelectedAction != null && !SelectedAction.IsTheFirstAction;
            buttonDown.Enabled = SelectedAction != null && !SelectedAction.IsTheLastAction;
            // Into is enabled only next to a sibling that passes HasChildrenActions, overriding the
            // plain non-null check made above.
            buttonInto.Enabled = (SelectedAction?.PreviousAction?.HasChildrenActions()??false) || (SelectedAction?.NextAction?.HasChildrenActions()??false);
            // Example: a child of a top-level container passes, since its parent passes
            // HasChildrenActions and that container's parent is the root; a top-level action's
            // parent is the root itself.
            buttonOut.Enabled = SelectedAction != null && ((SelectedAction.ParentAction?.HasChildrenActions()??false) && SelectedAction.ParentAction.ParentAction != null);

            // Colours are set after every Enabled flag has its final value.
            ColorizeButton(buttonInto);
            ColorizeButton(buttonRemove);
            ColorizeButton(buttonDown);
            ColorizeButton(buttonUp);
            ColorizeButton(buttonOut);
        }

        /// <summary>
        /// Rewrites the text of every existing node from ToString and refreshes the buttons,
        /// without adding or removing nodes; every action in Script.AllActions needs a node first,
        /// so callers insert the node before calling this.
        /// </summary>
        private void UpdateTreeView()
        {
            treeView.BeginUpdate();

            UpdateToolbuttons();

            foreach ( var action in Script.AllActions)
            {
                GetNodeByTag(action).Text = action.ToString();
            }

            propertyGrid.Visible = true;

            treeView.EndUpdate();
        }

        /// <summary>
        /// Discards all nodes and builds them again from Script.Actions. After the clear nothing is
        /// selected, so a non-empty script then selects its first top-level action.
        /// </summary>
        private void RebuildTreeView()
        {
            treeView.BeginUpdate();

            treeView.Nodes.Clear();

            BuildTreeView(Script.Actions, treeView.Nodes);
            
            UpdateTreeView();

            treeView.ExpandAll();

            if (SelectedAction == null && !Script.IsEmpty)
                SelectedAction = Script.Actions.First();

            propertyGrid.ExpandAllMaxLevels = 3;
            propertyGrid.SelectedObject = SelectedAction;

            treeView.EndUpdate();
        }

        private TreeNode BuildTreeNode(ZXAction action)
        {
            return new TreeNode(action.ToString())
            {
                Tag = action,
            };
        }

        /// <summary>
        /// Adds one node per action, depth first, so each node's children keep the order of
        /// action.Actions; UpdateTag relies on that order.
        /// </summary>
        private void BuildTreeView(IEnumerable<ZXAction> actions, TreeNodeCollection nodes)
        {
            foreach (var action in actions)
            {
                var node = BuildTreeNode(action);
                nodes.Add(node);
                BuildTreeView(action.Actions, node.Nodes);
            }
        }

        /// <summary>
        /// Yields the node before its descendants (pre-order).
        /// </summary>
        private IEnumerable<TreeNode> GetNodesOf(TreeNode node)
        {
            yield return node;

            foreach ( TreeNode child in node.Nodes)
            {
                foreach ( TreeNode descendant in GetNodesOf(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Walks every top-level node and its subtree, so each GetNodeByTag call is a full
        /// traversal; UpdateTreeView makes one per action.
        /// </summary>
        private IEnumerable<TreeNode> AllNodes
        {
            get
            {
                foreach ( TreeNode root in treeView.Nodes)
                {
                    foreach ( TreeNode node in GetNodesOf(root))
                    {
                        yield return node;
                    }
                }
            }
        }

        /// <summary>
        /// Compares Tag by reference, so a cloned action never matches the node of the action it
        /// came from.
        /// </summary>
        private TreeNode GetNodeByTag(ZXAction action)
        {
            return AllNodes.FirstOrDefault(x => x.Tag == action);
        }


        /// <summary>
        /// Tree indent follows screen DPI over 72: at 96 DPI the scale is about 1.33 and Indent
        /// becomes (int)(1.333 × 18) = 24.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var graphics = this.CreateGraphics();
            float scale = graphics.DpiX / 72;
            graphics.Dispose();

            treeView.Indent = (int) (scale * 18);


            // Shrinks tree and grid so their bottoms fit the client area, keeping their top
            // positions.
            if(treeView.Bottom>this.ClientSize.Height)
                treeView.Height = this.ClientSize.Height - treeView.Location.Y;


            if( propertyGrid.Bottom>this.ClientSize.Height)
                propertyGrid.Height = this.ClientSize.Height - propertyGrid.Location.Y;

            FMain.EnableDoubleBuffer(this);
            FMain.EnableDoubleBuffer(propertyGrid);
            FMain.EnableDoubleBuffer(treeView);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The combo index picks the type; the new action is attached to the script only in the
            // branches below.
            var action = (ZXAction)Activator.CreateInstance(types[comboActions.SelectedIndex]);

            var node = BuildTreeNode(action);
            var selectedNode = treeView.SelectedNode;

            // With nothing selected, the action goes at the end of the root's children and of the
            // top-level nodes.
            if (selectedNode == null)
            {
                Script.RootAction.AddChild(action);
                treeView.Nodes.Add(node);
            }
            else
            {
                // A selected action that passes HasChildrenActions takes the new action as its last
                // child; any other selection gets it as the next sibling in the same parent.
                if (SelectedAction.HasChildrenActions())
                {
                    SelectedAction.AddChild(action);
                    selectedNode.Nodes.Add(node);
                }
                else
                {
                    // The node goes right after the selected one in whichever collection holds it,
                    // and the action goes into the selected action's parent at that same index:
                    // with the selection at index 2, both get index 3.
                    if (selectedNode.Parent != null)
                    {
                        selectedNode.Parent.Nodes.Insert(selectedNode.Index + 1, node);
                    }
                    else
                    {
                        treeView.Nodes.Insert(selectedNode.Index + 1, node);
                    }

                    SelectedAction.ParentAction.InsertChild(selectedNode.Index + 1, action);
                }
            }

            // The node is already in the tree, as UpdateTreeView needs; selecting last shows the
            // new action in the grid.
            treeView.ExpandAll();
            UpdateTreeView();
            SelectedAction = action;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (SelectedAction == null) return;

            // The neighbour to select is taken before removal: the next visible node, or the
            // previous one when the removed node is last.
            var node = treeView.SelectedNode.NextVisibleNode;
            if (node == null) node = treeView.SelectedNode.PrevVisibleNode;

            // The action leaves its parent and the node leaves the tree; removing a node also
            // removes its subtree.
            SelectedAction.ParentAction.RemoveChild(SelectedAction);
            treeView.SelectedNode.Remove();

            UpdateTreeView();

            if (node != null)
                SelectedAction = node.Tag as ZXAction;
            else
                SelectedAction = null;
        }

        private void comboActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the DescriptionAttribute text, falling back to the display name.
            labelDescription.Text = types[comboActions.SelectedIndex].GetCustomAttribute<DescriptionAttribute>()?.Description;
            if (labelDescription.Text == null)
                labelDescription.Text = types[comboActions.SelectedIndex].GetCustomAttribute<DisplayNameAttribute>()?.DisplayName;
        }

        /// <summary>
        /// Node texts come from ToString, so a property edit can change the label; the tree is
        /// refreshed after each change.
        /// </summary>
        private void propertyGrid_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
            propertyGrid.Refresh();
            UpdateTreeView();
        }

        /// <summary>
        /// Swaps the action with its previous sibling in both the node collection and the parent's
        /// action list: at index 3 it is removed and reinserted at 2. Without a previous sibling
        /// nothing moves, but selection and view are still refreshed.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (SelectedAction == null) return;
            var node = treeView.SelectedNode;
            var parentNode = node.Parent;
            var index = node.Index;
            var action = SelectedAction;
            var parentAction = action.ParentAction;

            // The first top-level action has nowhere to go.
            if (index == 0 && parentAction == Script.RootAction) return;

            if (action.PreviousAction != null)
            {
                var siblingNodes = parentNode == null ? treeView.Nodes : parentNode.Nodes;

                siblingNodes.Remove(node);
                siblingNodes.Insert(index - 1, node);

                parentAction.RemoveChild(action);
                parentAction.InsertChild(index - 1, action);
            }


            SelectedAction = action;
            UpdateTreeView();
        }

        /// <summary>
        /// Mirror of buttonUp_Click: at index 3 the action and node move to 4, and the last
        /// top-level action stays put.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (SelectedAction == null) return;
            var node = treeView.SelectedNode;
            var parentNode = node.Parent;
            var index = node.Index;
            var action = SelectedAction;
            var parentAction = action.ParentAction;

            if (action.IsTheLastAction && parentAction == Script.RootAction) return;

            if (action.NextAction != null)
            {
                var siblingNodes = parentNode == null ? treeView.Nodes : parentNode.Nodes;
                siblingNodes.Remove(node);
                siblingNodes.Insert(index + 1, node);

                parentAction.RemoveChild(action);
                parentAction.InsertChild(index + 1, action);
            }

            SelectedAction = action;

            UpdateTreeView();
        }

        /// <summary>
        /// Bound to buttonInto. Moves the action into a neighbouring sibling that passes
        /// HasChildrenActions, preferring the previous one, where it becomes the last child;
        /// otherwise the next one, where it becomes the first child. Either way it stays next to
        /// its old position on screen.
        /// </summary>
        private void buttonUpOut_Click(object sender, EventArgs e)
        {
            if (SelectedAction == null) return;
            var node = treeView.SelectedNode;
            var action = SelectedAction;

            if (action.PreviousAction?.HasChildrenActions() ?? false)
            {
                var previousNode = node.PrevNode;
                node.Remove();
                previousNode.Nodes.Add(node);
                // Captured while the action is still in its parent, before RemoveChild detaches
                // it.
                var previousAction = action.PreviousAction;
                action.ParentAction.RemoveChild(action);
                previousAction.AddChild(action);
            }
            else if(action.NextAction?.HasChildrenActions() ?? false)
            {
                var nextNode = node.NextNode;
                node.Remove();
                nextNode.Nodes.Insert(0,node);
                var nextAction = action.NextAction;
                action.ParentAction.RemoveChild(action);
                nextAction.InsertChild(0,action);
            }

            SelectedAction = action;

            UpdateTreeView();
        }

        /// <summary>
        /// Lifts the action to its grandparent, just before or after its former parent depending on
        /// which half of the parent it was in. Example: parent at index 1 with 4 children; child
        /// index 0 or 1 lands at 1 (before the parent), index 2 or 3 lands at 2 (after it).
        /// </summary>
        private void buttonOut_Click(object sender, EventArgs e)
        {
            if (SelectedAction == null) return;
            var node = treeView.SelectedNode;
            var parentNode = node.Parent;
            var index = node.Index;
            var action = SelectedAction;
            var parentAction = action.ParentAction;

            // Lifting out needs a parent that passes HasChildrenActions and that itself has a parent,
            // the same rule that enables the out button.
            if (parentAction?.HasChildrenActions()==false)return;
            if (parentAction?.ParentAction == null) return;

            var insertIndex = parentNode.Index;
            if (index>= parentAction.Actions.Count()/2)
                insertIndex++;

            node.Remove();
            (parentNode.Parent?.Nodes ?? treeView.Nodes).Insert(insertIndex, node);

            // The grandparent gets the action at the same index the node took, keeping both orders
            // matched.
            parentAction.RemoveChild(action);
            parentAction.ParentAction.InsertChild(insertIndex, action);

            SelectedAction = action;

            UpdateTreeView();
        }

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid changes only when an action is selected or the script is empty; with a
        /// non-empty script and no selection it keeps its last object.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(SelectedAction!=null || Script.IsEmpty)
            {
                if (propertyGrid.SelectedObject != SelectedAction)
                    propertyGrid.SelectedObject = SelectedAction;
            }

            UpdateToolbuttons();
        }

        /// <summary>
        /// Static, so a copy taken in one ControlScript can be pasted into another. Only references
        /// are kept; cloning happens at paste time, so edits made after Ctrl+C show up in the
        /// pasted copy.
        /// </summary>
        static ZXAction clipAction;
        static TreeNode clipNode;

        /// <summary>
        /// Delete and Backspace go through the remove handler; Ctrl+C records the selected action
        /// and its node; Ctrl+V pastes a clone of them.
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode==Keys.Back)
            { 
                e.Handled = true;
                e.SuppressKeyPress = true;
                buttonRemove_Click(sender, e);
            }
            else if(e.KeyCode == Keys.C && e.Control)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                clipAction = SelectedAction;
                clipNode = GetNodeByTag(clipAction);
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                if (clipAction!=null && clipNode!=null)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;

                    if (clipNode == null || clipAction == null) return;

                    // The node subtree and the action are copied separately; UpdateTag then points
                    // each cloned node at its cloned action instead of the originals.
                    var clonedNode = (TreeNode)clipNode.Clone();
                    var clonedAction = (ZXAction)SharpSerializer.Clone(clipAction);


                    UpdateTag(clonedNode, clonedAction);
                    

                    // The paste goes right after the selected node in its own parent collection,
                    // and into the selected action's parent at that same index.
                    // With nothing selected, the paste goes at the end of the top level.
                    if (treeView.SelectedNode == null)
                    {
                        treeView.Nodes.Add(clonedNode);
                        Script.RootAction.AddChild(clonedAction);
                    }
                    else
                    {
                        var siblingNodes = treeView.SelectedNode.Parent == null ? treeView.Nodes : treeView.SelectedNode.Parent.Nodes;
                        var index = treeView.SelectedNode.Index+1;
                        siblingNodes.Insert(index,clonedNode);
                        SelectedAction.ParentAction.InsertChild(index,clonedAction);
                    }

                    UpdateTreeView();
                    SelectedAction = clonedAction;
                }
            }
        }

        /// <summary>
        /// Pairs the i-th child node with the i-th child action, recursively; both trees need the
        /// same shape and order, as BuildTreeView and the node clone give.
        /// </summary>
        private void UpdateTag(TreeNode node, ZXAction action)
        {
            node.Tag = action;
            var i = 0;
            foreach ( TreeNode child in node.Nodes)
            {
                UpdateTag(child, action.Actions.ToList()[i]);
                i++;
            }
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlScript));
            this.labelPropertiesHelp = new Label();
            this.labelActionsHelp = new Label();
            this.buttonRemove = new Button();
            this.buttonAdd = new Button();
            this.labelProperties = new Label();
            this.labelActions = new Label();
            this.propertyGrid = new ZXPropertyGrid();
            this.comboActions = new ComboBox();
            this.buttonUp = new Button();
            this.buttonDown = new Button();
            this.toolTip = new ToolTip(this.components);
            this.buttonInto = new Button();
            this.buttonOut = new Button();
            this.treeView = new BufferedTreeView();
            this.labelDescription = new Label();
            ((ISupportInitialize)this.propertyGrid).BeginInit();
            this.SuspendLayout();
            // 
            // labelPropertiesHelp
            // 
            this.labelPropertiesHelp.BackColor = SystemColors.Info;
            this.labelPropertiesHelp.BorderStyle = BorderStyle.FixedSingle;
            this.labelPropertiesHelp.Font = new Font(StringTable.Lookup(-474389916), 8.1F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelPropertiesHelp.ForeColor = SystemColors.MenuHighlight;
            this.labelPropertiesHelp.Location = new Point(970, 56);
            this.labelPropertiesHelp.Name = StringTable.Lookup(-474390013);
            this.labelPropertiesHelp.Size = new Size(50, 50);
            this.labelPropertiesHelp.TabIndex = 29;
            this.labelPropertiesHelp.Text = StringTable.Lookup(-474389958);
            this.labelPropertiesHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.labelPropertiesHelp, StringTable.Lookup(-474389982));
            // 
            // labelActionsHelp
            // 
            this.labelActionsHelp.BackColor = SystemColors.Info;
            this.labelActionsHelp.BorderStyle = BorderStyle.FixedSingle;
            this.labelActionsHelp.ForeColor = SystemColors.MenuHighlight;
            this.labelActionsHelp.Location = new Point(17, 0);
            this.labelActionsHelp.Name = StringTable.Lookup(-474389587);
            this.labelActionsHelp.Size = new Size(50, 50);
            this.labelActionsHelp.TabIndex = 28;
            this.labelActionsHelp.Text = StringTable.Lookup(-474389958);
            this.labelActionsHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.labelActionsHelp, resources.GetString(StringTable.Lookup(-474389693)));
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackColor = Color.White;
            this.buttonRemove.FlatAppearance.BorderColor = Color.Maroon;
            this.buttonRemove.FlatAppearance.BorderSize = 2;
            this.buttonRemove.FlatStyle = FlatStyle.Flat;
            this.buttonRemove.ForeColor = Color.Black;
            this.buttonRemove.Location = new Point(892, 258);
            this.buttonRemove.Margin = new Padding(3, 4, 3, 4);
            this.buttonRemove.Name = StringTable.Lookup(-474389639);
            this.buttonRemove.Size = new Size(60, 52);
            this.buttonRemove.TabIndex = 27;
            this.buttonRemove.Text = StringTable.Lookup(-474389854);
            this.toolTip.SetToolTip(this.buttonRemove, StringTable.Lookup(-474389656));
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = Color.White;
            this.buttonAdd.FlatAppearance.BorderColor = Color.FromArgb(0, 192, 0);
            this.buttonAdd.FlatAppearance.BorderSize = 2;
            this.buttonAdd.FlatStyle = FlatStyle.Flat;
            this.buttonAdd.ForeColor = Color.Black;
            this.buttonAdd.Location = new Point(824, 56);
            this.buttonAdd.Margin = new Padding(0);
            this.buttonAdd.Name = StringTable.Lookup(-474389749);
            this.buttonAdd.Size = new Size(58, 52);
            this.buttonAdd.TabIndex = 26;
            this.buttonAdd.Text = StringTable.Lookup(-474389705);
            this.toolTip.SetToolTip(this.buttonAdd, StringTable.Lookup(-474389697));
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // labelProperties
            // 
            this.labelProperties.BackColor = Color.Transparent;
            this.labelProperties.Font = new Font(StringTable.Lookup(-474389916), 8.1F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelProperties.Location = new Point(1030, 54);
            this.labelProperties.Name = StringTable.Lookup(-474390288);
            this.labelProperties.Size = new Size(474, 54);
            this.labelProperties.TabIndex = 25;
            this.labelProperties.Text = StringTable.Lookup(-474390296);
            this.labelProperties.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelActions
            // 
            this.labelActions.BackColor = Color.Transparent;
            this.labelActions.Font = new Font(StringTable.Lookup(-474389916), 8.1F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelActions.Location = new Point(73, -3);
            this.labelActions.Name = StringTable.Lookup(-474390400);
            this.labelActions.Size = new Size(167, 56);
            this.labelActions.TabIndex = 24;
            this.labelActions.Text = StringTable.Lookup(-474390348);
            this.labelActions.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.propertyGrid.BackColor = Color.White;
            this.propertyGrid.BorderStyle = BorderStyle.FixedSingle;
            this.propertyGrid.CommentsBackColor = Color.LightYellow;
            this.propertyGrid.CommentsForeColor = Color.Black;
            this.propertyGrid.CommentsVisibility = true;
            this.propertyGrid.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
            this.propertyGrid.ForeColor = Color.Black;
            this.propertyGrid.GridBackColor = Color.White;
            this.propertyGrid.HideCategoriesMode = VisualHint.SmartPropertyGrid.PropertyGrid.HideCategoriesModes.HideAll;
            this.propertyGrid.LazyLoading = true;
            this.propertyGrid.Location = new Point(970, 116);
            this.propertyGrid.Margin = new Padding(3, 4, 3, 4);
            this.propertyGrid.Name = StringTable.Lookup(-474390362);
            this.propertyGrid.PropertyLabelBackColor = Color.FromArgb(240, 240, 240);
            this.propertyGrid.PropertyValueBackColor = Color.White;
            this.propertyGrid.ShowAdditionalIndentation = true;
            this.propertyGrid.Size = new Size(877, 468);
            this.propertyGrid.TabIndex = 23;
            this.propertyGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnLabelsAndValues;
            this.propertyGrid.ValueNotValidBehaviorMode = VisualHint.SmartPropertyGrid.PropertyGrid.ValueNotValidBehaviorModes.IgnoreAndRestore;
            this.propertyGrid.PropertyChanged += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyChangedEventHandler(this.propertyGrid_PropertyChanged);
            // 
            // comboActions
            // 
            this.comboActions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboActions.FormattingEnabled = true;
            this.comboActions.Location = new Point(17, 62);
            this.comboActions.Name = StringTable.Lookup(-474390442);
            this.comboActions.Size = new Size(793, 39);
            this.comboActions.TabIndex = 30;
            this.comboActions.SelectedIndexChanged += new EventHandler(this.comboActions_SelectedIndexChanged);
            // 
            // buttonUp
            // 
            this.buttonUp.BackColor = Color.White;
            this.buttonUp.FlatAppearance.BorderColor = Color.Black;
            this.buttonUp.FlatAppearance.BorderSize = 2;
            this.buttonUp.FlatStyle = FlatStyle.Flat;
            this.buttonUp.ForeColor = Color.Black;
            this.buttonUp.Location = new Point(892, 318);
            this.buttonUp.Margin = new Padding(0);
            this.buttonUp.Name = StringTable.Lookup(-474390453);
            this.buttonUp.Size = new Size(58, 52);
            this.buttonUp.TabIndex = 31;
            this.buttonUp.Text = StringTable.Lookup(-474390410);
            this.toolTip.SetToolTip(this.buttonUp, StringTable.Lookup(-474390401));
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.BackColor = Color.White;
            this.buttonDown.FlatAppearance.BorderColor = Color.Black;
            this.buttonDown.FlatAppearance.BorderSize = 2;
            this.buttonDown.FlatStyle = FlatStyle.Flat;
            this.buttonDown.ForeColor = Color.Black;
            this.buttonDown.Location = new Point(892, 375);
            this.buttonDown.Margin = new Padding(0);
            this.buttonDown.Name = StringTable.Lookup(-474390527);
            this.buttonDown.Size = new Size(58, 52);
            this.buttonDown.TabIndex = 32;
            this.buttonDown.Text = StringTable.Lookup(-474390478);
            this.toolTip.SetToolTip(this.buttonDown, StringTable.Lookup(-474390469));
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new EventHandler(this.buttonDown_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000000;
            this.toolTip.InitialDelay = 0;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.UseAnimation = false;
            this.toolTip.UseFading = false;
            // 
            // buttonInto
            // 
            this.buttonInto.BackColor = Color.White;
            this.buttonInto.FlatAppearance.BorderColor = Color.Black;
            this.buttonInto.FlatAppearance.BorderSize = 2;
            this.buttonInto.FlatStyle = FlatStyle.Flat;
            this.buttonInto.ForeColor = Color.Black;
            this.buttonInto.Location = new Point(892, 436);
            this.buttonInto.Margin = new Padding(0);
            this.buttonInto.Name = StringTable.Lookup(-474390077);
            this.buttonInto.Size = new Size(58, 52);
            this.buttonInto.TabIndex = 34;
            this.buttonInto.Text = StringTable.Lookup(-474390031);
            this.toolTip.SetToolTip(this.buttonInto, StringTable.Lookup(-474390018));
            this.buttonInto.UseVisualStyleBackColor = false;
            this.buttonInto.Click += new EventHandler(this.buttonUpOut_Click);
            // 
            // buttonOut
            // 
            this.buttonOut.BackColor = Color.White;
            this.buttonOut.FlatAppearance.BorderColor = Color.Black;
            this.buttonOut.FlatAppearance.BorderSize = 2;
            this.buttonOut.FlatStyle = FlatStyle.Flat;
            this.buttonOut.ForeColor = Color.Black;
            this.buttonOut.Location = new Point(892, 494);
            this.buttonOut.Margin = new Padding(0);
            this.buttonOut.Name = StringTable.Lookup(-474390108);
            this.buttonOut.Size = new Size(58, 52);
            this.buttonOut.TabIndex = 36;
            this.buttonOut.Text = StringTable.Lookup(-474390187);
            this.toolTip.SetToolTip(this.buttonOut, StringTable.Lookup(-474390206));
            this.buttonOut.UseVisualStyleBackColor = false;
            this.buttonOut.Click += new EventHandler(this.buttonOut_Click);
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.Location = new Point(17, 258);
            this.treeView.Name = StringTable.Lookup(-474390242);
            this.treeView.Size = new Size(864, 326);
            this.treeView.TabIndex = 33;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.DragDrop += new DragEventHandler(this.treeView_DragDrop);
            this.treeView.DragEnter += new DragEventHandler(this.treeView_DragEnter);
            this.treeView.KeyDown += new KeyEventHandler(this.treeView_KeyDown);
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = SystemColors.ControlLight;
            this.labelDescription.BorderStyle = BorderStyle.FixedSingle;
            this.labelDescription.Location = new Point(17, 114);
            this.labelDescription.Name = StringTable.Lookup(-474390262);
            this.labelDescription.Size = new Size(864, 139);
            this.labelDescription.TabIndex = 35;
            this.labelDescription.Text = StringTable.Lookup(-474390262);
            // 
            // ControlScript
            // 
            this.AutoScaleDimensions = new SizeF(16F, 31F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonOut);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonInto);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.comboActions);
            this.Controls.Add(this.labelPropertiesHelp);
            this.Controls.Add(this.labelActionsHelp);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.labelProperties);
            this.Controls.Add(this.labelActions);
            this.Controls.Add(this.propertyGrid);
            this.DoubleBuffered = true;
            this.Name = StringTable.Lookup(-474390240);
            this.Size = new Size(1878, 611);
            ((ISupportInitialize)this.propertyGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
