/*
 * Holds the eight resource amounts an entity needs or costs, built from an entity's default
 * parameters and shown in the editor property grid. Amounts are addressed by a fixed index from 0
 * to 7 (Workers, Food, Energy, Wood, Stone, Iron, Oil, Gold), and GetResourceNames, GetByIndex,
 * Values and the two pair enumerations all rely on that same order. Subtraction clamps at zero,
 * and ScaleBy changes only the five material resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using Steamworks;
using DXVision;
using ZX.Editor;
using ZX.Entities;

namespace ZX
{
	[TypeConverter(typeof(ValueTypeTypeConverter))]
	internal struct ZXResourcesCost
	{
		/// <summary>
		/// Localized names cached by the first GetResourceNames call; entry i names the amount
		/// GetByIndex(i) returns.
		/// </summary>
		private static String[] resourceNames;

		/// <summary>
		/// Browsable(false) hides it from the property grid, as it does Food and Energy, so only
		/// the five material amounts are editable there.
		/// </summary>
		[DisplayName("Workers")]
		[Browsable(false)]
		[Description("Number of Workers units")]
		public int Workers
		{
			get;
			set;
		}

		[Browsable(false)]
		[DisplayName("Food")]
		[Description("Number of Food Units")]
		public int Food
		{
			get;
			set;
		}

		[DisplayName("Energy")]
		[Browsable(false)]
		[Description("Number of Energy Units")]
		public int Energy
		{
			get;
			set;
		}

		[Description("Number of Wood Units")]
		[DisplayName("Wood")]
		public int Wood
		{
			get;
			set;
		}

		[Description("Number of Stone Units")]
		[DisplayName("Stone")]
		public int Stone
		{
			get;
			set;
		}

		[Description("Number of Iron Units")]
		[DisplayName("Iron")]
		public int Iron
		{
			get;
			set;
		}

		[DisplayName("Oil")]
		[Description("Number of Oil Units")]
		public int Oil
		{
			get;
			set;
		}

		[Description("Number of Gold Units")]
		[DisplayName("Gold")]
		public int Gold
		{
			get;
			set;
		}

        /// <summary>
        /// Looks up the defaults for an entity type; outside a debugger any failure yields an
        /// all-zero cost, while under a debugger the exception propagates.
        /// </summary>
        public static ZXResourcesCost FromType(Type entityType)
        {
            try
            {
                return FromDefaultParams(GameMain.GetInstance().GetEntityDefaultsByType(entityType));
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
                return default(ZXResourcesCost);
            }
        }
        #region Global logics

        /// <summary>
        /// A null entity yields an all-zero cost rather than throwing.
        /// </summary>
        public static ZXResourcesCost FromEntity(ZXEntity entity)
        {
            if (entity == null)
                return default(ZXResourcesCost);
            return FromDefaultParams(entity.GetDefaultParams());
        }

        /// <summary>
        /// Copies the five material costs through an int cast and takes Food, Workers and Energy
        /// from the needed amounts.
        /// </summary>
        public static ZXResourcesCost FromDefaultParams(ZXEntityDefaultParams entity)
        {
            return new ZXResourcesCost()
                {
                    Wood = (int)entity.WoodCost,
                    Stone = (int)entity.StoneCost,
                    Iron = (int)entity.IronCost,
                    Oil = (int)entity.OilCost,
                    Gold = (int)entity.GoldCost,
                    Food = entity.FoodNeeded,
                    Workers = entity.WorkersNeeded,
                    Energy = entity.EnergyNeeded
                };
        }

        #endregion

        #region Aritmetica

        /// <summary>
        /// Subtracts field by field and clamps each result at zero, so 5 Wood minus 8 Wood gives 0,
        /// never a negative amount.
        /// </summary>
        public static ZXResourcesCost operator -(ZXResourcesCost a, ZXResourcesCost b)
        {
            return new ZXResourcesCost()
                {
                    Wood = Math.Max(0, a.Wood - b.Wood),
                    Stone = Math.Max(0, a.Stone - b.Stone),
                    Iron = Math.Max(0, a.Iron - b.Iron),
                    Oil = Math.Max(0, a.Oil - b.Oil),
                    Gold = Math.Max(0, a.Gold - b.Gold),
                    Energy = Math.Max(0, a.Energy - b.Energy),
                    Food = Math.Max(0, a.Food - b.Food),
                    Workers = Math.Max(0, a.Workers - b.Workers)
                };
        }

        /// <summary>
        /// Scales Wood, Stone, Iron, Oil and Gold in place and leaves Workers, Food and Energy as
        /// they are. Math.Round rounds halves to even, so factor 0.5 on 5 Wood gives 2.5 and then
        /// 2. Being a struct method, calling it on a copy leaves the original unchanged.
        /// </summary>
        public void ScaleBy(float factor)
        {
            Wood = (int)Math.Round(factor * Wood);
            Stone = (int)Math.Round(factor * Stone);
            Iron = (int)Math.Round(factor * Iron);
            Oil = (int)Math.Round(factor * Oil);
            Gold = (int)Math.Round(factor * Gold);
        }

        #endregion

        #region Logics

        /// <summary>
        /// Lists each nonzero amount on its own line in index order; the final Trim drops the
        /// trailing newline left when Gold is zero, so Workers 2 and Wood 10 give two lines, and an
        /// empty cost gives an empty string.
        /// </summary>
        public override String ToString()
        {
            var result = new StringBuilder();
            if (Workers != 0)
                result.AppendFormat(
                    "Workers {0}\n",
                    Workers);

            if (Food != 0)
                result.AppendFormat(
                    "Food {0}\n",
                    Food);

            if (Energy != 0)
                result.AppendFormat(
                    "Energy {0}\n",
                    Energy);

            if (Wood != 0)
                result.AppendFormat(
                    "Wood {0}\n",
                    Wood);

            if (Stone != 0)
                result.AppendFormat(
                    "Stone {0}\n",
                    Stone);

            if (Iron != 0)
                result.AppendFormat(
                    "Iron {0}\n",
                    Iron);

            if (Oil != 0)
                result.AppendFormat(
                    "Oil {0}\n",
                    Oil);

            if (Gold != 0)
                result.AppendFormat(
                    "Gold {0}",
                    Gold);

            return result.ToString().Trim('\n');
        }

        private static String Localize(String text)
        {
            return GameMain.Localize(text);
        }

        /// <summary>
        /// Built once and reused, so the names stay in the language active at the first call.
        /// </summary>
        public static String[] GetResourceNames()
        {
            return resourceNames ?? (resourceNames
                              = new[]
                                  {
                                      Localize("Workers"),
                                      Localize("Food"),
                                      Localize("Energy"),
                                      Localize("Wood"),
                                      Localize("Stone"),
                                      Localize("Iron"),
                                      Localize("Oil"),
                                      Localize("Gold")
                                  });
        }

        /// <summary>
        /// Any index outside 0 to 7 returns 0 instead of throwing.
        /// </summary>
        public int GetByIndex(int idx)
        {
            switch (idx)
            {
                case 0:
                    return Workers;

                case 1:
                    return Food;

                case 2:
                    return Energy;

                case 3:
                    return Wood;

                case 4:
                    return Stone;

                case 5:
                    return Iron;

                case 6:
                    return Oil;

                case 7:
                    return Gold;

                default:
                    return 0;
            }
        }

        [Browsable(false)]
        public IEnumerable<int> Values
        {
            // Yields the eight amounts in index order, bounded by the length of the name array.
            get
            {
                for (int i = 0; i < GetResourceNames().Length; i++)
                    yield return GetByIndex(i);
            }
        }

        [Browsable(false)]
        public IEnumerable<StringValueInt> ResourcesWithValue
        {
            get
            {
                // idx starts at -1 and is incremented before the zero check, so it stays aligned
                // with each value's index even when zeros are skipped.
                int idx = -1;
                foreach (var i in Values)
                {
                    idx++;
                    if (i != 0)
                        yield return new StringValueInt(GetResourceNames()[idx], i);
                }
            }
        }

        [Browsable(false)]
        public IEnumerable<StringValueInt> AllResources
        {
            get
            {
                // Same pairing as ResourcesWithValue, but zero amounts are kept, giving all eight
                // entries.
                int idx = -1;
                foreach (var i in Values)
                {
                    idx++;
                    yield return new StringValueInt(GetResourceNames()[idx], i);
                }
            }
        }

        [Browsable(false)]
        public Boolean IsEmpty
        {
            get
            {
                // True only when all eight amounts are zero; negative amounts count as non-empty.
                return Energy == 0 && Food == 0 && Workers == 0 && Wood == 0 && Stone == 0 && Iron == 0 && Gold == 0 && Oil == 0;
            }
        }

        #endregion
	}
}
