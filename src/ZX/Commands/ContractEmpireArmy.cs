/*
 * Supplies the unit list behind the empire army contract slots: every unit template with a
 * positive empire point cost, sorted by Order. The list is cached in one static field that all
 * slot instances share, so slot N of ContractEmpireResource reads entry N-1.
 */
using System.Collections.Generic;
using System.Linq;
using ZX.Entities;
using DXVision;

namespace ZX.Commands
{
    internal sealed class ContractEmpireArmy : ContractEmpireResource
    {
        #region Fields
        private static List<DXEntityTemplate> availableTemplates;
        #endregion

        #region Static methods
        public static void BuildAvailableTemplates()
        {
            // Templates whose default params are null drop out, because the lifted comparison with
            // null yields false.
            availableTemplates = (from a in GameMain.GetInstance().EntitiesOfTemplates.OfType<Unit>()
                   where a.GetDefaultParams()?.EmpirePointsCost > 0
                   orderby a.GetDefaultParams().Order
                   select a.Template).ToList();
        }
        #endregion

        #region Lifecycle
        public ContractEmpireArmy()
        {
        }
        public ContractEmpireArmy(int a) : base(a)
        {
        }
        #endregion

        #region Properties
        public override List<DXEntityTemplate> AvailableEntityTemplates
        {
            get
            {
                // Built lazily on first access; later calls reuse the list until
                // BuildAvailableTemplates is called again.
                if (availableTemplates == null)
                    BuildAvailableTemplates();
                return availableTemplates;
            }
        }

        public override ZXCommand CustomCategory
        {
            get
            {
                return FindFirstCommand<CommandCategoryEmpireArmy>();
            }
        }
        #endregion
    }
}
