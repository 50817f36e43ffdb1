/*
 * Each instance describes one research entry read from a campaign table, and BuildTree arranges
 * all of them into a tree using a layout grid. The constructor reads one table row by id and fills
 * in the modifiers, the train bonuses, the extra starting entities and the localized text.
 * BuildTree adds each research once to the static ResearchById registry and sets its Parent from
 * its grid position, from arrow marks or from an explicit "parent.id" cell. Requisites, Children
 * and Entities are derived from ResearchById and the ID strings, so BuildTree must fill the
 * registry before Requisites is first read; that list is cached on first access. Help produces a
 * tooltip from all of these values together with the current campaign state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using System.Drawing;
using ZX.Commands;
using ZX.Entities;

namespace ZX
{
    /// <summary>
    /// One node of the research tree; its Parent, Row and Column come from BuildTree, and
    /// everything else comes from the row of the research table that has the same id.
    /// </summary>
    internal sealed class ZXResearch
    {
        /// <summary>
        /// ID and Name both start as the raw id, so an id with no table row still has a usable
        /// name; the early return then leaves every other member at its default, such as Cost 100
        /// and empty lists.
        /// </summary>
        public ZXResearch(string id)
        {
            ID = id;
            Name = id;
            if(!GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474443075)].Rows.ContainsKey(id))
            {
                return;
            }
            // The table manager receives this object and the row id; if Name is empty after this
            // call it falls back to ID.
            GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols(StringTable.Lookup(-474443075), this, id, false, string.Empty);
            if (string.IsNullOrEmpty(Name))
            {
                Name = ID;
            }

            // Mods is replaced by the list parsed from one column of the same row; the table
            // lookups here and below use the raw id argument, even though the stored ID has its
            // spaces removed on the next line.
            Mods = ZXParameterModificator.ParseList(GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474443075)][id, StringTable.Lookup(-474380175)]);
            ID = DXVision.DXExtensions_String.RemoveCharacters(ID, ' ');
            var trainBonuses = GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474443075)][id, StringTable.Lookup(-474443091)];
            if (!string.IsNullOrWhiteSpace(trainBonuses))
            {
                // Spaces are stripped and the text is split on commas and semicolons; each token
                // is NAME or NAME(count), so "X(3)" splits on the parentheses into "X" and "3" and
                // gives count 3, while a bare "X" keeps count 1.
                foreach (var token in DXVision.DXExtensions_String.Split(DXVision.DXExtensions_String.RemoveCharacters(trainBonuses, ' '), true, new char[] { ',', ';' }))
                {
                    var split = DXVision.DXExtensions_String.Split(token, true, new char[] { '(', ')' });
                    if (split.Length != 0)
                    {
                        int count = 1;
                        if (split.Length > 1)
                        {
                            // int.Parse throws a FormatException if the text between the
                            // parentheses is not an integer.
                            count = int.Parse(split[1]);
                        }
                        // Only the upper-cased name is compared with the five fixed keys, so the
                        // keys match whatever case the table uses; if a key appears twice, the
                        // later token overwrites the earlier value.
                        if (split[0].ToUpper() == StringTable.Lookup(-474443198))
                        {
                            TrainBonusGold = count;
                        }
                        else if (split[0].ToUpper() == StringTable.Lookup(-474443191))
                        {
                            TrainBonusWood = count;
                        }
                        else if (split[0].ToUpper() == StringTable.Lookup(-474443148))
                        {
                            TrainBonusStone = count;
                        }
                        else if (split[0].ToUpper() == StringTable.Lookup(-474443168))
                        {
                            TrainBonusIron = count;
                        }
                        else if (split[0].ToUpper() == StringTable.Lookup(-474443153))
                        {
                            TrainBonusOil = count;
                        }
                        else
                        {
                            // Any name that matches no resource key is treated as an entity
                            // template name in its original case; its count is not stored, and a
                            // later template token replaces an earlier one.
                            TrainBonusTemplate = DXVision.DXProject.Current.EntityTemplateFromName(split[0]);
                        }
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(IDExtraEntitiesOnStart))
            {
                // Names separated by commas, semicolons or spaces are resolved to templates in
                // order, and the list replaces the empty default.
                ExtraEntitiesOnStart = DXVision.DXExtensions_String.Split(IDExtraEntitiesOnStart, true, new char[] { ',', ';', ' ' }).Select(a => DXVision.DXProject.Current.EntityTemplateFromName(a)).ToList();
            }

            // The localized lookups overwrite the Name and Description read from the table; each
            // key is a fixed prefix followed by the raw id.
            Name = GameMain.FindLocalizedText(StringTable.Lookup(-474443243) + id, true);
            Description = GameMain.FindLocalizedText(StringTable.Lookup(-474443259) + id, false);
        }

        /// <summary>
        /// Registry shared by all instances; BuildTree fills it, and Requisites, Children and the
        /// explicit-parent and neighbour lookups in BuildTree read it.
        /// </summary>
        public static Dictionary<string, ZXResearch> ResearchById = new Dictionary<string, ZXResearch>();

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// The default of 100 stays in place when the table row does not set it; Help compares it
        /// against the campaign's ResearchPoints.
        /// </summary>
        public int Cost { get; set; } = 100;
        public string IDParent { get; set; }
        public string IDRequisites { get; set; }
        public string IDEntities { get; set; }
        /// <summary>
        /// Row and Column are the zero-based grid position assigned by BuildTree when the research
        /// is first created.
        /// </summary>
        public int Row { get; set; }
        public int Column { get; set; }
        public bool Special { get; set; }
        public int TrainBonusGold { get; set; }
        public int TrainBonusWood { get; set; }
        public int TrainBonusStone { get; set; }
        public int TrainBonusIron { get; set; }
        public int TrainBonusOil { get; set; }
        public DXEntityTemplate TrainBonusTemplate { get; set; }
        public string IDExtraEntitiesOnStart { get; set; }
        public int ExtraEmpirePoints { get; set; }
        public string IDCommandGranted { get; set; }
        /// <summary>
        /// Looked up again by name on every access; a blank IDCommandGranted gives null without any
        /// lookup.
        /// </summary>
        public ZXCommand CommandGranted
        {
            get
            {
                if(string.IsNullOrWhiteSpace(IDCommandGranted))
                {
                    return null;
                }
                return GameMain.GetInstance().FindCommandByName(IDCommandGranted);
            }
        }
        /// <summary>
        /// Both renderers are shared across all instances and are created together the first time a
        /// tooltip is built, so checking headerRenderer alone is enough.
        /// </summary>
        static DXTextRenderer headerRenderer = null;
        static DXTextRenderer bodyRenderer = null;
        public ZXDynamicHelp Help
        {
            get
            {
                // Each access wraps a new delegate; the text is built inside the delegate, so
                // Name, the bonuses and the campaign state are read each time it is invoked, not
                // when Help is read.
                return new ZXDynamicHelp(() =>
                {
                    if (headerRenderer == null)
                    {
                        headerRenderer = (DXTextRenderer)GameProjects.TextRenderers.GetTextRenderer26().Clone();
                        headerRenderer.Scale(0.9f);
                        bodyRenderer = (DXTextRenderer)GameProjects.TextRenderers.GetTextRenderer23().Clone();
                        bodyRenderer.Scale(0.9f);
                    }

                    // Sizes are multiples of DXScene.Unit: 18 units for header lines and 11 for
                    // body lines.
                    float headerSize = DXScene.Unit * 18;
                    float bodySize = DXScene.Unit * 11;
                    var help = new ZXHelp();
                    // Unlike the cached pair, the title renderer is cloned and scaled to 0.8 again
                    // on every build.
                    var titleRenderer = (DXTextRenderer)GameProjects.TextRenderers.GetTextRenderer43().Clone();
                    titleRenderer.Scale(0.8f);
                    help.RichTexts.Add(new DXRichText(titleRenderer, Name, Color.White, headerSize));
                    if (!string.IsNullOrWhiteSpace(Description))
                    {
                        help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474387215) + Description, Color.Wheat, bodySize));
                    }

                    // Trees built by BuildTree have rows 0 to 9, so only entries in the last row
                    // get TopCenter alignment.
                    if (Row >= 9)
                    {
                        help.Alignment = ZXAlignment.TopCenter;
                    }
                    else
                    {
                        help.Alignment = ZXAlignment.BottomCenter;
                    }
                    // One heading line is followed by one line for each bonus above zero; zero or
                    // negative bonuses add nothing.
                    if (TrainBonusGold > 0 || TrainBonusWood > 0 || TrainBonusIron > 0 || TrainBonusStone > 0 || TrainBonusOil > 0)
                    {
                        help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474442783)), Color.Wheat, bodySize));
                        if (TrainBonusGold > 0)
                        {
                            help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474387315)) + StringTable.Lookup(-474366455) + TrainBonusGold + StringTable.Lookup(-474412778) + GameMain.Localize(StringTable.Lookup(-474442878)) + StringTable.Lookup(-474403729), Color.GreenYellow, headerSize));
                        }
                        if (TrainBonusWood > 0)
                        {
                            help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474387207)) + StringTable.Lookup(-474366455) + TrainBonusWood + StringTable.Lookup(-474412778) + GameMain.Localize(StringTable.Lookup(-474442878)) + StringTable.Lookup(-474403729), Color.GreenYellow, headerSize));
                        }
                        if (TrainBonusStone > 0)
                        {
                            help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474387220)) + StringTable.Lookup(-474366455) + TrainBonusStone + StringTable.Lookup(-474412778) + GameMain.Localize(StringTable.Lookup(-474442878)) + StringTable.Lookup(-474403729), Color.GreenYellow, headerSize));
                        }
                        if (TrainBonusIron > 0)
                        {
                            help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474387304)) + StringTable.Lookup(-474366455) + TrainBonusIron + StringTable.Lookup(-474412778) + GameMain.Localize(StringTable.Lookup(-474442878)) + StringTable.Lookup(-474403729), Color.GreenYellow, headerSize));
                        }
                        if (TrainBonusOil > 0)
                        {
                            help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474387321)) + StringTable.Lookup(-474366455) + TrainBonusOil + StringTable.Lookup(-474412778) + GameMain.Localize(StringTable.Lookup(-474442878)) + StringTable.Lookup(-474403729), Color.GreenYellow, headerSize));
                        }
                    }
                    if(TrainBonusTemplate != null)
                    {
                        help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474442867)), Color.Wheat, bodySize));
                        // The template's name and description come from its Entity cast to
                        // ZXEntity.
                        help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + (TrainBonusTemplate.Entity as ZXEntity).GetDisplayName(), Color.GreenYellow, headerSize));
                        help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474387215) + (TrainBonusTemplate.Entity as ZXEntity).GetDisplayDescription(), Color.Wheat, bodySize));
                    }
                    if (Mods.Count > 0)
                    {
                        // The heading is added whenever Mods is non-empty, even if every modifier
                        // below is skipped.
                        help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474442838)) + StringTable.Lookup(-474368637), Color.GreenYellow, headerSize));
                        foreach (var mod in Mods)
                        {
                            // A modifier is skipped when its TemplateName contains the looked-up
                            // text; a null TemplateName makes the test false, so that modifier is
                            // listed.
                            if (mod.TemplateName?.Contains(StringTable.Lookup(-474432991)) ?? false)
                            {
                                continue;
                            }
                            help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474442919) + mod.Description, Color.Wheat, (int)bodySize));
                        }
                    }
                    // Each stored Type is turned back into an entity instance; the first matching
                    // test among Unit, Wonder, Building and Structure picks the label, and
                    // anything else shows its default name only.
                    foreach (var entityType in Entities)
                    {
                        var entity = GameMain.GetInstance().GetEntityFromType(entityType) as ZXEntity;
                        var prefix = string.Empty;
                        if (entity is Unit)
                        {
                            prefix = GameMain.Localize(StringTable.Lookup(-474442934)) + StringTable.Lookup(-474414566) + entity.GetDefaultParams().Name;
                        }
                        else if (entity is Wonder)
                        {
                            prefix = GameMain.Localize(StringTable.Lookup(-474394432)) + StringTable.Lookup(-474414566) + entity.GetDefaultParams().Name;
                        }
                        else if (entity is Building)
                        {
                            prefix = GameMain.Localize(StringTable.Lookup(-474442892)) + StringTable.Lookup(-474414566) + entity.GetDefaultParams().Name;
                        }
                        else if (entity is Structure)
                        {
                            prefix = GameMain.Localize(StringTable.Lookup(-474442902)) + StringTable.Lookup(-474414566) + entity.GetDefaultParams().Name;
                        }
                        else
                        {
                            prefix = entity.GetDefaultParams().Name;
                        }
                        help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + prefix ?? string.Empty, Color.GreenYellow, headerSize));
                        help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474442983) + entity.GetDefaultParams().Description ?? string.Empty, Color.Wheat, bodySize));
                        // The cost line is added only when the entity reports a non-blank
                        // CostDescriptionLine.
                        if (!string.IsNullOrWhiteSpace(entity.CostDescriptionLine))
                        {
                            help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474443002) + entity.CostDescriptionLine ?? string.Empty, Color.LightYellow, headerSize));
                        }
                    }
                    // Each extra starting entity gets its own heading, chosen by whether its
                    // Entity is a Unit, a Building or something else, followed by its display
                    // name.
                    if (ExtraEntitiesOnStart.Count > 0)
                    {
                        foreach (var template in ExtraEntitiesOnStart)
                        {
                            if (template.Entity is Unit)
                            {
                                help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474442959)), Color.GreenYellow, headerSize));
                                help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474442919) + (template.Entity as ZXEntity).GetDisplayName(), Color.Wheat, bodySize));
                            }
                            else if (template.Entity is Building)
                            {
                                help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474442968)), Color.GreenYellow, headerSize));
                                help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474442919) + (template.Entity as ZXEntity).GetDisplayName(), Color.Wheat, bodySize));
                            }
                            else
                            {
                                help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474443577)), Color.GreenYellow, headerSize));
                                help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474442919) + (template.Entity as ZXEntity).GetDisplayName(), Color.Wheat, bodySize));
                            }
                        }
                    }
                    // Extra empire points are shown only when positive.
                    if (ExtraEmpirePoints > 0)
                    {
                        help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474443549)) + StringTable.Lookup(-474366464) + ExtraEmpirePoints.ToString(), Color.GreenYellow, headerSize));
                    }
                    // The requirements section appears only while this research is still locked in
                    // the current campaign state.
                    if (!ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(ID))
                    {
                        bool requisitesMet = Requisites.All(a => ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(a.ID));
                        // Example: with Cost 100 and 80 ResearchPoints, hasEmpirePoints is false
                        // and the cost line below is drawn in Tomato.
                        var hasEmpirePoints = ZXCampaignState.CurrentCampaignState().ResearchPoints >= Cost;
                        var canResearch = requisitesMet && hasEmpirePoints;
                        // Met requirements use YellowGreen at half saturation, and unmet ones use
                        // Tomato.
                        var color = DXExtensions_Color.SetSaturation(Color.YellowGreen, 0.5f);
                        var red = Color.Tomato;
                        help.RichTexts.Add(new DXRichText(headerRenderer, StringTable.Lookup(-474387215) + GameMain.Localize(StringTable.Lookup(-474443626)) + StringTable.Lookup(-474368637), canResearch ? Color.White : Color.White, headerSize));
                        // Each requisite gets one line, colored according to whether it is already
                        // unlocked.
                        foreach (var parent in Requisites)
                        {
                            if (ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(parent.ID))
                            {
                                help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474443643) + parent.Name ?? string.Empty, color, bodySize));
                            }
                            else
                            {
                                help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474443594) + parent.Name ?? string.Empty, red, bodySize));
                            }
                        }
                        if (hasEmpirePoints)
                        {
                            help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474443643) + GameMain.Localize(StringTable.Lookup(-474443613)) + StringTable.Lookup(-474414566) + Cost ?? string.Empty, color, bodySize));
                        }
                        else
                        {
                            help.RichTexts.Add(new DXRichText(bodyRenderer, StringTable.Lookup(-474443594) + GameMain.Localize(StringTable.Lookup(-474443613)) + StringTable.Lookup(-474414566) + Cost ?? string.Empty, red, bodySize));
                        }
                    }
                    // TrimStart affects only the first entry, the title line, and removes any
                    // leading whitespace from it.
                    if (help.RichTexts.Count > 0)
                    {
                        help.RichTexts[0].Text = help.RichTexts[0].Text.TrimStart();
                    }
                    help.ExtraWidth = DXScene.Unit * 20;
                    return help;
                });
            }
        }

        /// <summary>
        /// Joins Column, Row, ID and Name with fixed separators between them.
        /// </summary>
        public override string ToString()
        {
            return StringTable.Lookup(-474443232) + Column.ToString() + StringTable.Lookup(-474403722) + Row.ToString() + StringTable.Lookup(-474443224) + ID + StringTable.Lookup(-474412778) + Name + StringTable.Lookup(-474403729);
        }

        /// <summary>
        /// Defaults to an empty list so Help can test Count without a null check.
        /// </summary>
        public List<DXEntityTemplate> ExtraEntitiesOnStart { get; set; } = new List<DXEntityTemplate>();
        public List<ZXParameterModificator> Mods { get; set; } = new List<ZXParameterModificator>();
        public ZXResearch Parent { get; set; }
        /// <summary>
        /// Built once and cached in requisites: each id in IDRequisites, split on spaces, commas
        /// and semicolons, is looked up in ResearchById, which throws KeyNotFoundException for an
        /// id that is not registered yet. Parent is then added if it is not already in the list,
        /// and nulls are removed. Example: "A,B" with Parent C gives [A, B, C], and with Parent A
        /// gives [A, B]. A later change to Parent is not reflected once the list is cached.
        /// </summary>
        public List<ZXResearch> Requisites
        {
            get
            {
                if (requisites == null)
                {
                    if (IDRequisites == null)
                    {
                        requisites = new List<ZXResearch>(1);
                    }
                    else
                    {
                        requisites = DXVision.DXExtensions_String.Split(IDRequisites, true, new char[] { ' ', ',', ';' }).Select(a => ResearchById[a]).ToList();
                    }
                    requisites.AddIfNotPresent(Parent);
                    requisites.RemoveAll(a => a == null);
                }
                return requisites;
            }
        }
        /// <summary>
        /// Scans the whole registry on every access to find entries whose Parent is this exact
        /// object.
        /// </summary>
        public IEnumerable<ZXResearch> Children
        {
            get
            {
                return ResearchById.Values.Where(IsChild);
            }
        }
        public bool HasChildren
        {
            get
            {
                return Children.Any();
            }
        }
        /// <summary>
        /// True when at least one child sits in the same grid row as this entry.
        /// </summary>
        public bool HasChildrenSameRow
        {
            get
            {
                return Children.Any(a => a.Row == Row);
            }
        }
        /// <summary>
        /// Built once and cached in entityTypes: each id is resolved to an entity instance and only
        /// its runtime Type is kept; Help turns each Type back into an instance through
        /// GetEntityFromType.
        /// </summary>
        public List<Type> Entities
        {
            get
            {
                if (entityTypes == null)
                {
                    if (IDEntities == null)
                    {
                        entityTypes = new List<Type>();
                    }
                    else
                    {
                        entityTypes = DXVision.DXExtensions_String.Split(IDEntities, true, new char[] { ' ', ',', ';' }).Select(a => GameMain.GetInstance().GetEntityFromType(a).GetType()).ToList();
                    }
                }
                return entityTypes;
            }
        }
        public DXProjectImage ProjectImage
        {
            get
            {
                // Image priority: first granted entity, then any resource train bonus (all five
                // share one image), then the first modifier, then a default image.
                if (Entities.Count > 0)
                {
                    // The portrait comes from the instance that GameMain returns for the first
                    // granted type.
                    return (GameMain.GetInstance().GetEntityFromType(Entities.First()) as ZXEntity).GetPortraitImage();
                }
                else if (TrainBonusGold > 0)
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269();
                }
                else if (TrainBonusWood > 0)
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269();
                }
                else if (TrainBonusStone > 0)
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269();
                }
                else if (TrainBonusIron > 0)
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269();
                }
                else if (TrainBonusOil > 0)
                {
                    return ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269();
                }
                // The first element of Mods that is a ZXParameterModificator supplies the image;
                // if there is none, the default image is used.
                if (CollectionHelper.FirstOfType<ZXParameterModificator>(Mods) is ZXParameterModificator mod)
                {
                    return mod.ProjectImage;
                }
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage6096801790250671043();
            }
        }

        List<ZXResearch> requisites;
        List<Type> entityTypes;


        /// <summary>
        /// Reads the layout table and registers one research per distinct id, then sets its Parent.
        /// Cells are visited column by column, so every entry in column k-1 and every earlier row
        /// of column k is already registered when a cell is read; the neighbour and explicit-parent
        /// lookups depend on this order. A research in column 0 is a root. Otherwise the parent is
        /// set, in this order, by an explicit parent, by a first-character mark, or by the nearest
        /// entry in the previous column.
        /// </summary>
        public static void BuildTree()
        {
            var table = GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474442799)];
            // Only the first 10 rows and 20 columns of the table are read; any further cells are
            // ignored.
            var rows = 10;
            var columns = 20;
            // The layout table is read as a 20-column by 10-row grid; table cells are keyed by
            // 1-based strings, so layout[i - 1, j - 1] shifts them to 0-based and layout[k, l] is
            // indexed [column, row].
            var layout = new string[columns, rows];
            for (var i = 1; i <= columns; i++)
            {
                for (var j = 1; j <= rows; j++)
                {
                    // The table indexer takes the row key first and the column key second, both as
                    // 1-based strings.
                    layout[i - 1, j - 1] = table[j.ToString(), i.ToString()];
                }
            }
            for (var k = 0; k < columns; k++)
            {
                for (var l = 0; l < rows; l++)
                {
                    var cell = layout[k, l];
                    if (string.IsNullOrEmpty(cell))
                    {
                        continue;
                    }
                    // Line breaks, tabs and spaces are removed, so a cell containing only
                    // whitespace is skipped as empty.
                    cell = DXVision.DXExtensions_String.RemoveCharacters(cell, '\n', '\t', '\r', ' ');
                    if (cell.Length == 0)
                    {
                        continue;
                    }
                    // The three flags test only the first character; RemoveCharacters then strips
                    // the same three arrow marks from anywhere in the cell to leave the id.
                    var linksAbove = cell[0] == 9650;
                    var linksBelow = cell[0] == 9660;
                    var linksLeft = cell[0] == 9664;
                    var id = DXVision.DXExtensions_String.RemoveCharacters(cell, '▲', '▼', '◀');
                    string idParent = null;
                    // An explicit "parent.id" cell overrides the grid rules; parts[1] is taken
                    // from the cell before marker removal, so a marker written before the parent
                    // name stays in idParent.
                    if (cell.Contains('.'))
                    {
                        var parts = cell.Split('.');
                        idParent = parts[0];
                        id = parts[1];
                    }
                    // A research is created only the first time its id appears, so a repeated id
                    // keeps its first Row and Column while its Parent is recomputed from the later
                    // cell's position.
                    if (!ResearchById.TryGetValue(id, out ZXResearch research))
                    {
                        research = new ZXResearch(id);
                        research.Column = k;
                        research.Row = l;
                        ResearchById.Add(id, research);
                    }
                    // Every entry in column 0 is a root; any mark or explicit parent in that
                    // column is ignored.
                    if (k == 0)
                    {
                        research.Parent = null;
                        continue;
                    }
                    if (idParent != null)
                    {
                        // The explicit parent must already be registered, so it has to sit in an
                        // earlier column or an earlier row of the same column; otherwise the
                        // lookup throws KeyNotFoundException.
                        research.Parent = ResearchById[idParent];
                        continue;
                    }
                    // below is the nearest entry in the previous column with a greater row, and
                    // above is the nearest with a smaller row. Example: for l = 4 with
                    // previous-column entries in rows 1, 3 and 6, above is row 3 and below is row
                    // 6.
                    var below = ResearchById.Values.Where(a => a.Column == k - 1 && a.Row > l).OrderBy(a => a.Row - l).FirstOrDefault();
                    var above = ResearchById.Values.Where(a => a.Column == k - 1 && a.Row < l).OrderBy(a => l - a.Row).FirstOrDefault();
                    if (linksAbove)
                    {
                        research.Parent = above ?? throw new Exception(StringTable.Lookup(-474442812) + id);
                    }
                    else if (linksBelow)
                    {
                        research.Parent = below ?? throw new Exception(StringTable.Lookup(-474442812) + id);
                    }
                    else if (linksLeft)
                    {
                        // The left mark picks the nearest entry in the same row from any earlier
                        // column, not just column k-1; First throws InvalidOperationException if
                        // there is none.
                        research.Parent = ResearchById.Values.Where(a => a.Column < k && a.Row == l).OrderBy(a => k - a.Column).First();
                    }
                    else
                    {
                        // Without a mark, the same row in the previous column is preferred, then
                        // below, then above. Example: for l = 4 with entries only in rows 3 and 6,
                        // row 6 is chosen; with no entries in that column at all, an exception is
                        // thrown.
                        research.Parent = ResearchById.Values.FirstOrDefault(a => a.Column == k - 1 && a.Row == l);
                        if (research.Parent == null)
                        {
                            research.Parent = below;
                            if (research.Parent == null)
                            {
                                research.Parent = above;
                                if (research.Parent == null)
                                {
                                    throw new Exception(StringTable.Lookup(-474442812) + id);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the template bonus is granted here, always with a count of 1; the resource bonuses
        /// are not applied by this method.
        /// </summary>
        public void GrantTrainBonus()
        {
            if (TrainBonusTemplate != null)
            {
                ZXLevelState.GetCurrent().AddAvailableEntity(TrainBonusTemplate, 1);
            }
        }

        /// <summary>
        /// Uses reference equality on Parent; Children passes this method as its filter.
        /// </summary>
        private bool IsChild(ZXResearch z)
        {
            return z.Parent == this;
        }
    }
}
