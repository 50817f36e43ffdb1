/*
 * Models the research advances listed in the "Research" definitions table, kept in the static All
 * dictionary and linked into a tree by parent IDs. ReadAll builds one instance per row, and the
 * constructor reads that row's columns and parses its "Mods" column into parameter modifiers.
 * Parent and Requisites resolve IDs through All on first read and cache them, so they depend on
 * ReadAll having filled All. Class walks up to the root of the tree, and Help combines the
 * description, the modifier descriptions and any unlock requirement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;

namespace ZX
{
    class ZXResearchAdvance
    {
        ZXResearchAdvance _Parent;
        List<ZXResearchAdvance> _Requisites;
        ZXResearchAdvance _Class;

        public string ID { get; set; }
        public int Order { get; set; }
        public int Cost { get; set; }
        public bool IsDefault { get; set; }
        public string IDParent { get; set; }
        public string IDRequisites { get; set; }
        public string IDEntities { get; set; }
        public int MinClassLevel { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Joins the descriptions of the modifiers, one per line.
        /// </summary>
        public string ModsDescription => Mods.Select(m => m.Description).ToFullString("\n", "", "");
        public ZXDynamicHelp Help => new ZXDynamicHelp(() =>
        {
            var help = new ZXHelp();
            help.Title = Name;
            help.Description = Description;
            help.ExtraDescription = ModsDescription;
            // The error text is set only while the current campaign state reports this research as
            // locked.
            if (!ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(ID))
            {
                var error = ZXCampaignState.CurrentCampaignState().GetRequierementsToUnlockResearch(ID);
                help.Error = error;
            }

            help.Alignment = ZXAlignment.TopRight;
            return help;
        });
        public List<ZXParameterModificator> Mods { get; set; } = new List<ZXParameterModificator>();

        public ZXResearchAdvance Parent
        {
            get
            {
                if (IDParent == null) return null;
                if(_Parent == null) _Parent = All[IDParent];
                return _Parent;
            }
        }
        public List<ZXResearchAdvance> Requisites
        {
            get
            {
                if (_Requisites == null)
                {
                    if(IDRequisites == null) _Requisites = new List<ZXResearchAdvance>();
                    else _Requisites = IDRequisites.Split(true, ' ', ',', ';').Select(a => All[a]).ToList();
                }
                return _Requisites;
            }
        }
        public IEnumerable<ZXResearchAdvance> Children => All.Values.Where(r => r.Parent == this);


        /// <summary>
        /// For example, if C has parent B and B has the root A as its parent, then C.Class and
        /// B.Class both yield A.
        /// </summary>
        public ZXResearchAdvance Class
        {
            get
            {
                if (_Class == null)
                {
                    // Walks Parent up to the root advance, which is its own class.
                    if (Parent == null) return this;
                    return Parent.Class;
                }
                else return _Class;
                    
            }
        }



        public static Dictionary<string, ZXResearchAdvance> All = new Dictionary<string, ZXResearchAdvance>();

        public static void ReadAll()
        {
            foreach(var id in GameMain.GetInstance().TableManagerDefinitions["Research"].Rows.Keys)
            {
                // A repeated ID makes Add throw, so ReadAll can fill All only once unless All is
                // cleared first.
                All.Add(id, new ZXResearchAdvance(id));
            }
        }

        public ZXResearchAdvance(string id)
        {
            GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols("Research", this, id);
            // Only a null Name triggers the fallback to ID; an empty string is kept as it is.
            if (this.Name == null) this.Name = ID;
            // Replaces the empty list from the property initializer with the modifiers parsed from
            // this row's "Mods" cell.
            Mods = ZXParameterModificator.ParseList(GameMain.GetInstance().TableManagerDefinitions["Research"][id, "Mods"]);
        }
    }
}
