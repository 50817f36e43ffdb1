/*
 * Describes a hero perk read from the campaign tables: its type, level, grid position, default
 * flag, parameter modifiers and an optional restriction to certain hero unit types. LoadAll
 * rebuilds the static perksById dictionary from one table. For each row it parses the modifier
 * column and resolves the restriction IDs to entity types. IsAvailableForCurrentHero checks the
 * current campaign hero's type against those types, and Help builds a tooltip from the perk's
 * name, level and modifier descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DXVision;

namespace ZX
{
    // Hero Perk - created for improving gameplay by receiving bonuses after successful levels done (bonuses called Perks of the Hero)
    internal sealed class ZXHeroPerk
    {
        // Various types of hero perks
        public enum TypeOfPerk
        {
            Aim,
            Strength,
            Speed,
            AttackSpeed,
            LoadSpeed,
            Silent,
            Armor,
            AttackRadius,
            AttackRange,

        }

        // ID of the perk type
        private String                          m_ID;
        // List of modifications
        private List<ZXParameterModificator>    m_Mods = new List<ZXParameterModificator>();
        // Columns in table
        private int                             m_Row = 1;
        /// <summary>
        /// Row and Col both start at 1 unless the table sets them.
        /// </summary>
        private int                             m_Col = 1;
        // Level for hero
        private int                             m_Level;
        // Type of perk
        private TypeOfPerk                      m_PerkType;
        // Is it default perk?
        private bool                            m_Default;
        // Is perk restricted to any unit ID type? If restricted, Perk can be applied only if current hero has the same type
        private String                          m_IDRestrictedTo;
        // Unit types resolved from the restriction IDs
        private List<Type>                      m_IDRestrictedToTypes = new List<Type>();

        public String                           ID                  { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// The localization key is a fixed table prefix followed by the enum member name, such as
        /// AttackSpeed.
        /// </summary>
        public string                           Name                { get { return GameMain.Localize(StringTable.Lookup(-474440938) + PerkType.ToString()); } }
        public List<ZXParameterModificator>     Mods                { get { return m_Mods; } set { m_Mods = value; } }
        public int                              Row                 { get { return m_Row; } set { m_Row = value; } }
        public int                              Col                 { get { return m_Col; } set { m_Col = value; } }
        public int                              Level               { get { return m_Level; } set { m_Level = value; } }
        public TypeOfPerk                       PerkType            { get { return m_PerkType; } set { m_PerkType = value; } }

        public System.Drawing.Point GetPoint()
        {
            return new System.Drawing.Point(Row, Col);
        }

        public void SetPoint(System.Drawing.Point point)
        {
            Row = point.Y;
            Col = point.X;
        }

        public bool                             Default             { get { return m_Default; } set { m_Default = value; } }
        public String                           IDRestrictedTo      { get { return m_IDRestrictedTo; } set { m_IDRestrictedTo = value; } }

        /// <summary>
        /// False when there is no current campaign state or no hero, because the ?. chain then
        /// yields null and the list only holds GetType results, which are never null. Otherwise the
        /// hero's exact runtime type must be in the list, so a subclass of a listed type does not
        /// match.
        /// </summary>
        public bool                             IsAvailableForCurrentHero
            => m_IDRestrictedToTypes.Contains(ZXCampaignState.CurrentCampaignState()?.GetHeroEntity()?.GetType());

        // Help for this class
        public ZXHelp Help
        {
            get
            {
                // Builds a new ZXHelp on every read instead of taking one from the pool.
                var help = new ZXHelp();
                help.Alignment = ZXAlignment.BottomCenter;
                help.Title = Name + StringTable.Lookup(-474387228) + TextHelper.ToRoman(Level);
                foreach (var item in Mods)
                    if (item.ShowDescription) help.ExtraTitle += StringTable.Lookup(-474440954) + item.Description + StringTable.Lookup(-474387215);

                // ExtraTitle starts null, and += treats null as empty. If no modifier has
                // ShowDescription set, ExtraTitle stays null, and the ?. keeps it null through the
                // Trim.
                help.ExtraTitle = help.ExtraTitle?.Trim();

                return help;
            }
        }

        // All hero perks by ID
        public static Dictionary<String, ZXHeroPerk> perksById = new Dictionary<string, ZXHeroPerk>();
        public static void LoadAll()
        {
            // Replaces the old dictionary with a new one, so a second call drops earlier perks. If
            // a row fails partway through, only the rows before it are present.
            perksById = new Dictionary<string, ZXHeroPerk>();

            // Index of the modifier column, looked up once and used for every row.
            int colMods = GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474440858)].Cols[StringTable.Lookup(-474380175)];

            foreach (var item in GameMain.GetInstance().TableManagerCampaign[StringTable.Lookup(-474440858)].Rows)
            {
                var perk = new ZXHeroPerk();
                // Hands the perk and the row key to the table manager. After this call, ID and
                // IDRestrictedTo are read from the perk, and Mods is overwritten with the parsed
                // modifier column.
                GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols(StringTable.Lookup(-474440858), perk, item.Key, false, string.Empty);
                perk.Mods = ZXParameterModificator.ParseList(item.Value[colMods]);
                // Dictionary.Add throws on a repeated ID, which stops the load at that row.
                perksById.Add(perk.ID, perk);

                // Each ID separated by a comma or semicolon is turned into the runtime type of the
                // entity that GetEntityFromType returns for it, so two IDs give two types.
                perk.m_IDRestrictedToTypes = perk.IDRestrictedTo.Split(true, new[] { ',', ';' }).Select(id => GameMain.GetInstance().GetEntityFromType(id).GetType()).ToList();
            }
        }
    }
}
