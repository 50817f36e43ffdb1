/*
 * Supplies the structure list behind the empire defence contract slots: every structure template
 * costing more than zero empire points, sorted by Order. The list is cached in a static field
 * shared by all slot instances, so slot N maps to entry N-1.
 */
using System.Collections.Generic;
using System.Linq;
using ZX.Entities;
using DXVision;

namespace ZX.Commands
{
    internal sealed class ContractEmpireDefense : ContractEmpireResource
    {
        #region Fields
        private static List<DXEntityTemplate> availableTemplates;
        #endregion

        #region Static methods
        public static void BuildAvailableTemplates()
        {
            // A null default params makes the cost test false, so such structures never appear in
            // the list.
            availableTemplates = (from a in GameMain.GetInstance().EntitiesOfTemplates.OfType<Structure>()
                   where a.GetDefaultParams()?.EmpirePointsCost > 0 orderby a.GetDefaultParams().Order
                   select a.Template).ToList();
        }
        #endregion

        #region Lifecycle
        public ContractEmpireDefense()
        {
        }
        public ContractEmpireDefense(int a) : base(a)
        {
        }
        #endregion

        #region Properties
        public override List<DXEntityTemplate> AvailableEntityTemplates
        {
            get
            {
                // Built on first access only; rebuilding the list needs an explicit call to
                // BuildAvailableTemplates.
                if (availableTemplates == null)
                    BuildAvailableTemplates();
                return availableTemplates;
            }
        }

        public override ZXCommand CustomCategory
        {
            get
            {
                return FindFirstCommand<CommandCategoryEmpireStructures>();
            }
        }
        #endregion
    }
}
