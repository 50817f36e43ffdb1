/*
 * Represents one research advancement loaded from the campaign's Advancements table, with all
 * instances kept in a static registry keyed by ID. LoadAll fills the registry, and Parent,
 * Requisites, Children and Class resolve IDs through it, so they work only after LoadAll has run.
 * Parent and Requisites are resolved on first access and cached, and the tree is walked upward
 * through Parent and downward by scanning the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms;
using DXVision;

namespace ZX
{
    internal sealed class ZXScienceAdvancement
    {
        public ZXScienceAdvancement(String id)
        {
            // Fills this object's properties from the Advancements row for id; Name falls back to
            // ID when it is still null after the read.
            GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols("Advancements", this, id, false, String.Empty);
			if (Name == null)
				Name = ID;
            // Modifiers come from column 2 of the Advancement Modifiers row with the same id.
            Mods = ZXParameterModificator.ParseList(GameMain.GetInstance().TableManagerCampaign["Advancement Modifiers"][id, 2]);
        }

        #region Fields

        private String id;
        private Int32 order;
        private Int32 cost;
        private Boolean isDefault;
        private String idParent;
        private String idRequisites;
        private String idEntities;
        private Int32 minClassLevel;
        private List<ZXParameterModificator> mods = new List<ZXParameterModificator>();
        private String name;
        private String description;

        #endregion

        #region Properties

		/// <summary>
		/// Filled by LoadAll; every ID lookup below throws KeyNotFoundException for an ID missing
		/// from it.
		/// </summary>
		public static Dictionary<String, ZXScienceAdvancement> registry
			= new Dictionary<String, ZXScienceAdvancement>();

        public String ID
        {
            get { return id; }
            set { id = value; }
        }

        public Int32 Order
        {
            get { return order; }
            set { order = value; }
        }

        public Int32 Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        public Boolean IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public String IDParent
        {
            get { return idParent; }
            set { idParent = value; }
        }

        public String IDRequisites
        {
            get { return idRequisites; }
            set { idRequisites = value; }
        }

        public String IDEntities
        {
            get { return idEntities; }
            set { idEntities = value; }
        }

        public Int32 MinClassLevel
        {
            get { return minClassLevel; }
            set { minClassLevel = value; }
        }

        public List<ZXParameterModificator> Mods
        {
            get { return mods; }
            set { mods = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public String ModsDescription
        {
            get 
            {
                return Mods
                    .Select(a => a.Description)
                    .ToFullString("\n", String.Empty, String.Empty);
            }
        }

        public ZXDynamicHelp Help
        {
            // Passes GetHelp as a delegate, so the help text is built from current values when
            // requested.
            get { return new ZXDynamicHelp(GetHelp); }
        }

		private ZXScienceAdvancement parent;

        public ZXScienceAdvancement Parent
        {
            get 
            {
                // A null IDParent marks a root; otherwise the registry lookup runs once and its
                // result is cached.
                if (IDParent == null)
                    return null;
                if (parent == null)
                    parent = registry[IDParent];
                return parent;
            }
        }

		private List<ZXScienceAdvancement> requisites;

		public List<ZXScienceAdvancement> Requisites
		{
			get 
			{
				if (requisites == null)
				{
					// IDs may be separated by spaces, semicolons or commas; the resulting list is
					// cached, so later registry changes are not reflected.
					if (IDRequisites == null)
						requisites = new List<ZXScienceAdvancement>();
					else
						requisites = IDRequisites
							.Split(true, ' ', ';', ',')
							.Select(idDep => registry[idDep])
							.ToList();
				}
				return requisites;
			}
		}

        public IEnumerable<ZXScienceAdvancement> Children
        {
            // Scans the whole registry on each access, comparing each entry's Parent by reference
            // with this.
            get { return registry.Values
                .Where(IsChildrenPredicate); }
        }

		private ZXScienceAdvancement classAdvancement;

        public ZXScienceAdvancement Class
        {
            get 
            {
				// While the cached field is unset, walks Parent links up to the topmost ancestor
				// and returns it, or returns this when there is no parent.
				if (classAdvancement == null)
				{
                    if (Parent == null)
                        return this;
                    return Parent.Class;
				}
				return classAdvancement;
			}
        }

        #endregion

        #region Global logics

        /// <summary>
        /// Adds one advancement per table row; Dictionary.Add throws on a repeated ID, so a second
        /// call fails.
        /// </summary>
        public static void LoadAll()
        {
            foreach (var i in GameMain.GetInstance().TableManagerCampaign["Advancements"].Rows.Keys)
                registry.Add(i, new ZXScienceAdvancement(i));
        }

        #endregion

        #region Logics

        private ZXHelp GetHelp()
        {
            return new ZXHelp()
                {
                    Title = Name,
                    Description = Description,
                    ExtraDescription = ModsDescription,
                    Alignment = ZXAlignment.BottomLeft,
                };
        }

        private Boolean IsChildrenPredicate(ZXScienceAdvancement a)
        {
            return a.Parent == this;
        }

        #endregion
    }
}
