/*
 * Models the engineering advances listed in the "Advances" definitions table and links them into a
 * tree. ReadAll creates one instance per table row and stores it in the static All dictionary,
 * keyed by ID. Parent, Requisites and Entities keep only ID strings until they are first read,
 * then resolve them through All or GameMain and cache the result, so they must be read only after
 * ReadAll has finished. Help and Image present an advance through its first linked entity when
 * there is one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX
{
    class ZXEngineeringAdvance
    {
        ZXEngineeringAdvance _Parent;
        List<ZXEngineeringAdvance> _Requisites;
        List<Type> _Entities;

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        public int Cost { get; set; }
        public string IDParent { get; set; }
        public string IDRequisites { get; set; }
        public string IDEntities { get; set; }

        /// <summary>
        /// Each run of the lambda builds a new ZXHelp and asks the current campaign state for an
        /// unlock error. If the first linked entity resolves to a ZXEntity, the table name and
        /// description are then replaced by that entity's default parameters.
        /// </summary>
        public ZXDynamicHelp Help => new ZXDynamicHelp(() =>
        {
            var help = new ZXHelp();
            help.Title = Name;
            help.Description = Description;
            if (!ZXCampaignState.CurrentCampaignState().IsEngineeringAdvanceUnlocked(ID))
            {
                var error = ZXCampaignState.CurrentCampaignState().GetRequierementsToUnlockEngineeringAdvance(ID);
                help.Error = error;
            }

            help.Alignment = ZXAlignment.TopRight;

            var firstEntity = Entities.FirstOrDefault();
            if(firstEntity != null)
            {
                var entity = GameMain.GetInstance().GetEntityFromType(firstEntity) as ZXEntity;
                if (entity != null)
                {
                    help.Title = entity.GetDefaultParams().Name;
                    help.Description = entity.GetDefaultParams().Description;
                    help.ExtraDescription = entity.FeaturesDescription;
                }
            }

            return help;
        });
        public DXProjectImage Image
        {
            get
            {
                // With no linked entities there is no portrait, so null is returned.
                if (Entities.Count == 0) return null;
                return (GameMain.GetInstance().GetEntityFromType(Entities[0]) as ZXEntity).GetPortraitImage();
            }
        }

        public ZXEngineeringAdvance Parent
        {
            get
            {
                if (IDParent == null) return null;
                // The parent is resolved through All once and then cached. An IDParent that is
                // missing from All makes the dictionary indexer throw.
                if (_Parent == null) _Parent = All[IDParent];
                return _Parent;
            }
        }
        public List<ZXEngineeringAdvance> Requisites
        {
            get
            {
                if (_Requisites == null)
                {
                    if (IDRequisites == null) _Requisites = new List<ZXEngineeringAdvance>();
                    else _Requisites = IDRequisites.Split(true, ' ', ',', ';').Select(a => All[a]).ToList();
                }
                return _Requisites;
            }
        }
        /// <summary>
        /// Scans every advance on each call and matches each one by reference against its resolved
        /// Parent.
        /// </summary>
        public IEnumerable<ZXEngineeringAdvance> Children => All.Values.Where(r => r.Parent == this);
        public List<Type> Entities
        {
            get
            {
                if (_Entities == null)
                {
                    if (IDEntities == null) _Entities = new List<Type>();
                    else _Entities = IDEntities.Split(true, ' ', ',', ';')
                       .Select(e => GameMain.GetInstance().GetEntityFromType(e).GetType()).ToList();
                }
                return _Entities;
            }
        }

        public static Dictionary<string, ZXEngineeringAdvance> All = new Dictionary<string, ZXEngineeringAdvance>();

        public static void ReadAll()
        {
            foreach (var id in GameMain.GetInstance().TableManagerDefinitions["Advances"].Rows.Keys)
            {
                // Add throws on a repeated ID, so calling ReadAll a second time without clearing
                // All fails on the first row.
                All.Add(id, new ZXEngineeringAdvance(id));
            }
        }

        public ZXEngineeringAdvance(string id)
        {
            GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols("Advances", this, id);
            // The constructor never assigns ID from its parameter, so this fallback uses the ID
            // that the table read placed in the property.
            if (string.IsNullOrEmpty(this.Name)) this.Name = ID;            
        }
    }
}
