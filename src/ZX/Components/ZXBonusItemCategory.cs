/*
 * Builds a lazily filled table of bonus-item categories from the campaign tables, and uses it to
 * hand out empire and research points across a level's bonus items. DistributeBonusItems works in
 * three stages. It first resets every bonus item that has a free neighbouring cell. It then gives
 * items of zero-weight categories a fixed amount. Finally delInitEntities spreads what is left of
 * each budget by weighted random choice. Each category's flags decide which point types it offers,
 * and the helper methods turn a point type into the raw token strings that ZXComponentMessage
 * later matches and strips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;

namespace ZX.Components
{
    internal sealed class ZXBonusItemCategory
    {
        public ZXBonusItemCategory() { }

        /// <summary>
        /// Created on the first GetCategories call and keyed by category type, with None never
        /// added.
        /// </summary>
        private static Dictionary<ZXBonusItemCategoryType, ZXBonusItemCategory> mDictionary;
        public static Dictionary<ZXBonusItemCategoryType, ZXBonusItemCategory> GetCategories()
        {
            if (mDictionary == null)
                delInit();
            return mDictionary;
        }
        /// <summary>
        /// Assigns mDictionary before the loop, so the GetCategories call inside it returns the new
        /// dictionary instead of calling back into delInit. Each category gets its type first, then
        /// is handed with the type name to the campaign table manager's AutoReadPropertiesInCols
        /// for the "Category" table.
        /// </summary>
        private static void delInit()
        {
            mDictionary = new Dictionary<ZXBonusItemCategoryType, ZXBonusItemCategory>();
            foreach (ZXBonusItemCategoryType iType in DXHelper_Enum.GetValues<ZXBonusItemCategoryType>())
            {
                if (iType == ZXBonusItemCategoryType.None)
                    continue;
                var iCategory = new ZXBonusItemCategory();
                iCategory.CategoryType = iType;
                GameMain.GetInstance().TableManagerCampaign.AutoReadPropertiesInCols("Category", iCategory, iType.ToString());
                GetCategories().Add(iType, iCategory);
            }
        }

        /// <summary>
        /// Candidates are entities with a CBonusItem whose cell has at least one neighbour point
        /// that DXWorldGrid reports available. Points given to fixed categories come out of the two
        /// budgets, clamped at zero: with 10 empire points and a zero-weight empire category worth
        /// 4, 6 are left for random spreading.
        /// </summary>
        public static void DistributeBonusItems(DXLevel pLevel, int pEmpirePoints, int pResearchPoints)
        {
            var iPositions = pLevel.Entities
                .Where(x => x.HasComponent<CBonusItem>() && DXExtensions_Rectangle.GetNeighbourPoints(x.Cell, true).Any(y => DXWorldGrid.IsCellAvailable(y)))
                .Select(x => x.GetComponent<CBonusItem>()).ToList();

            // Every candidate is cleared first so assignments from an earlier call do not carry
            // over; items that already hold items only get the pick cursor.
            foreach (CBonusItem iItem in iPositions)
            {
                iItem.BonusPicked = false;
                iItem.BonusPointType = ZXBonusPointType.None;
                iItem.NPoints = 0;
                if (iItem.HasItems)
                    iItem.Entity.AddComponent<CInteractiveObject>().GetTemplateConfiguration().CursorType = ZXTypeOfCursor.Pick;
            }

            // Item holders take no points, so they leave the pool before any assignment.
            iPositions.RemoveAll(x => x.HasItems);

            // A weight of 0 marks a category as fixed: each of its items in the pool is assigned
            // here, outside the weighted draw.
            var iCategories = GetCategories().Values.Where(x => x.Weight == 0).Select(y => y.CategoryType).ToList();

            // ToList snapshots the matches because the loop removes from iPositions. First picks
            // Empire when a category enables both types, since PointTypes yields Empire first; a
            // zero-weight category enabling neither type makes First throw.
            foreach (CBonusItem iItem in iPositions.Where(x => iCategories.Contains(x.GetTemplateConfiguration().CategoryType)).ToList())
            {
                var iCategory = GetCategories()[iItem.GetTemplateConfiguration().CategoryType];
                var iBonusItem = iCategory.PointTypes.First();
                iItem.BonusPointType = iBonusItem;
                iItem.BonusPicked = false;
                iItem.Entity.AddComponent<CInteractiveObject>().GetTemplateConfiguration().CursorType = ZXTypeOfCursor.Pick;
                iItem.NPoints = iCategory.NPoints;
                if (iBonusItem == ZXBonusPointType.Empire)
                    pEmpirePoints = Math.Max(0, pEmpirePoints - iCategory.NPoints);
                if (iBonusItem == ZXBonusPointType.Research)
                    pResearchPoints = Math.Max(0, pResearchPoints - iCategory.NPoints);
                iPositions.Remove(iItem);
            }

            // Empire is spread before Research, and delInitEntities removes each item it assigns
            // from iPositions, so the research pass only sees items still unassigned.
            delInitEntities(ZXBonusPointType.Empire, pEmpirePoints, iPositions);
            delInitEntities(ZXBonusPointType.Research, pResearchPoints, iPositions);

        }

        /// <summary>
        /// Hands out pPoints of one type in chunks of at most a category's NPoints. For example, 7
        /// points over categories worth 5 give one item 5 and the next item 2. If the candidates
        /// run out first, the remainder is left unassigned.
        /// </summary>
        private static void delInitEntities(ZXBonusPointType pPointT, int pPoints, List<CBonusItem> pPositions)
        {
            if (pPoints == 0)
                return;

            var iPositions = pPositions.ToList();
            // Keeps only unassigned items whose category is set and offers this point type.
            iPositions.RemoveAll(x => x.BonusPointType != ZXBonusPointType.None || x.GetTemplateConfiguration().CategoryType == ZXBonusItemCategoryType.None || !x.GetTemplateConfiguration().Category.PointTypes.Contains(pPointT));
            // Copy of the full eligible set, used to refill the pool when the weighted pick yields
            // null.
            var iEligible = iPositions.ToList();

            while (true)
            {
                if (iPositions.Count == 0)
                    return;

                // Draws one remaining item, weighted by its category's Weight.
                var iItem = iPositions.RandomElementWithWeights(iPositions.Select(y => y.GetTemplateConfiguration().Category.Weight));
                if (iItem == null)
                {
                    if (pPoints > 0)
                    {
                        iPositions = iEligible.ToList();
                        continue;
                    }
                    else
                        throw new Exception("BonusItemCategoryDelInitEntitiesNoItemFound");
                }

                iItem.BonusPointType = pPointT;
                iItem.BonusPicked = false;
                iItem.Entity.AddComponent<CInteractiveObject>().GetTemplateConfiguration().CursorType = ZXTypeOfCursor.Pick;
                var iCategory = iItem.GetTemplateConfiguration().Category;
                // Min keeps the last chunk from exceeding the remaining budget; NPoints was reset
                // to 0 in DistributeBonusItems, so after += it equals the chunk.
                var iPoints = Math.Min(iCategory.NPoints, pPoints);
                iItem.NPoints += iPoints;
                pPoints -= iPoints;
                iPositions.Remove(iItem);
                // Removing the item from the caller's list stops the later point type from reusing
                // it.
                pPositions.Remove(iItem);
                if (pPoints <= 0)
                    break;
            }
        }

        private ZXBonusItemCategoryType mCategoryType;
        public ZXBonusItemCategoryType CategoryType { get { return mCategoryType; } set { mCategoryType = value; } }

        /// <summary>
        /// 0 selects fixed assignment in DistributeBonusItems; other values act as relative weights
        /// in the random draw.
        /// </summary>
        private int mWeight;
        public int Weight { get { return mWeight; } set { mWeight = value; } }

        /// <summary>
        /// Points one item of this category gives, and the chunk size used by delInitEntities.
        /// </summary>
        private int mNPoints;
        public int NPoints { get { return mNPoints; } set { mNPoints = value; } }

        private bool mCanGiveEmpirePoints;
        public bool CanGiveEmpirePoints { get { return mCanGiveEmpirePoints; } set { mCanGiveEmpirePoints = value; } }

        private bool mCanGiveResearchPoints;
        public bool CanGiveResearchPoints { get { return mCanGiveResearchPoints; } set { mCanGiveResearchPoints = value; } }

        private bool mIsPickable;
        public bool IsPickable { get { return mIsPickable; } set { mIsPickable = value; } }

        /// <summary>
        /// Yields Empire before Research; the sequence is empty when neither flag is set.
        /// </summary>
        public IEnumerable<ZXBonusPointType> PointTypes
        {
            get
            {
                if (CanGiveEmpirePoints)
                    yield return ZXBonusPointType.Empire;
                if (CanGiveResearchPoints)
                    yield return ZXBonusPointType.Research;
            }
        }

        /// <summary>
        /// Returns raw tokens rather than localized text; ZXComponentMessage searches for these
        /// exact strings and strips them.
        /// </summary>
        public static string GetPointTypeName(ZXBonusPointType pPointT)
        {
            if (pPointT == ZXBonusPointType.Empire)
                return "#AddEmpire";
            if (pPointT == ZXBonusPointType.Research)
                return "#AddResearchPoints";
            return "";
        }

        /// <summary>
        /// With NPoints 5 and Empire this gives "+5 #AddEmpire".
        /// </summary>
        public string GetPointsDescription(ZXBonusPointType pPointT)
        {
            return string.Format("+{0} {1}", NPoints, GetPointTypeName(pPointT));
        }

        /// <summary>
        /// Adds to the current mission's taken counters; any other point type changes nothing.
        /// </summary>
        public void AddPointsTaken(ZXBonusPointType pPointT, int pPoints)
        {
            if (pPointT == ZXBonusPointType.Empire)
            {
                ZXMissionState.GetCurrentMissionState().EmpirePointsTaken += pPoints;
            }
            else if (pPointT == ZXBonusPointType.Research)
            {
                ZXMissionState.GetCurrentMissionState().ResearchPointsTaken += pPoints;
            }
        }
    }
}
