/*
 * Holds map conditions read from a definitions table. Each row becomes a condition with an id,
 * column values auto-read into properties, a parsed list of parameter modifiers and a localized
 * name. All conditions sit in one static dictionary keyed by id. GetConditions fills it on first
 * use, and LoadConditions rebuilds it from scratch each time it is called. ParseConditions turns a
 * comma- or semicolon-separated id list into conditions through that dictionary, and
 * ApplyWeatherEffect adds a snow or rain entity to the scene for a weather type.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZX
{
    internal sealed class ZXMapCondition
    {
        /// <summary>
        /// Null until LoadConditions runs; GetConditions relies on that null to trigger the first
        /// load.
        /// </summary>
        public static Dictionary<string, ZXMapCondition> Conditions;

        private string id;
        private string name;
        private List<ZXParameterModificator> mods;
        private ZXWeatherEffectType weatherEffect;

        public ZXMapCondition()
        {
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<ZXParameterModificator> Mods
        {
            get { return mods; }
            set { mods = value; }
        }

        public ZXWeatherEffectType WeatherEffect
        {
            get { return weatherEffect; }
            set { weatherEffect = value; }
        }

        public static Dictionary<string, ZXMapCondition> GetConditions()
        {
            if (Conditions == null)
            {
                LoadConditions();
            }
            return Conditions;
        }

        public static void LoadConditions()
        {
            // A fresh dictionary replaces any earlier one, so calling this again drops every
            // previously loaded condition instead of merging.
            Conditions = new Dictionary<string, ZXMapCondition>();
            DXTable table = GameMain.GetInstance().TableManagerDefinitions[StringTable.Lookup(-474441574)];
            // Index of the modifiers column, resolved once so each row's raw cell can be read
            // directly inside the loop.
            int modsColumn = table.Cols[StringTable.Lookup(-474380175)];
            foreach (KeyValuePair<string, string[]> KeyValuePair in table.Rows)
            {
                ZXMapCondition condition = new ZXMapCondition();
                condition.ID = KeyValuePair.Key;
                // Copies matching columns of this row into the object's properties. Mods and Name
                // are assigned after this call, so those two always come from the explicit code
                // below.
                GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols(StringTable.Lookup(-474441574), condition, KeyValuePair.Key, false, string.Empty);
                condition.Mods = ZXParameterModificator.ParseList(KeyValuePair.Value[modsColumn]);
                condition.Name = GameMain.Localize(StringTable.Lookup(-474441586) + condition.ID);
                Conditions.Add(condition.ID, condition);
            }
        }

        public static void ApplyWeatherEffect(ZXWeatherEffectType WeatherEffect)
        {
            if (WeatherEffect == ZXWeatherEffectType.Snowy)
            {
                // The entity covers a 2000 by 2000 area running from -1000 to 1000 on each axis,
                // tilted to angle 320. Rain below uses the same area with angle 15, and any other
                // weather type adds nothing.
                DXEntity snowEntity = TemplateCatalog.TemplateGroup17.GetTemplate17004().CreateInstance(null);
                snowEntity.Area = new RectangleF(-1000, -1000, 2000, 2000);
                snowEntity.Angle = 320;
                snowEntity.AddToScene(null);
            }
            if (WeatherEffect == ZXWeatherEffectType.Rainy)
            {
                DXEntity rainEntity = TemplateCatalog.TemplateGroup17.GetTemplate17001().CreateInstance(null);
                rainEntity.Area = new RectangleF(-1000, -1000, 2000, 2000);
                rainEntity.Angle = 15;
                rainEntity.AddToScene(null);
            }
        }

        public static IEnumerable<ZXMapCondition> ParseConditions(string Text)
        {
            // Each id is trimmed before the lookup, so "a, b" yields conditions a and b. The
            // Select is lazy, so GetConditions and the lookups run only when the result is
            // enumerated. An id missing from the dictionary then makes the indexer throw
            // KeyNotFoundException.
            return Text.Split(true, ',', ';').Select(conditionId => GetConditions()[conditionId.Trim()]);
        }

        public string FullText
        {
            // The name is followed by the modifiers' descriptions joined with a separator, and
            // that list is wrapped between an opening and a closing lookup string.
            get { return Name + StringTable.Lookup(-474412778) + Mods.ToFullString(mod => mod.Description, StringTable.Lookup(-474403722), string.Empty, string.Empty) + StringTable.Lookup(-474403729); }
        }
    }
}
