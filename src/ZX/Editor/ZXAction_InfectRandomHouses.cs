/*
 * Scripted action that infects up to NDwellings randomly chosen dwellings that are not yet
 * infected, damages each one, and then finishes immediately.
 */
using DXVision;
using System.ComponentModel;
using System.Linq;
using ZX.Components;
using ZX.Entities;

namespace ZX.Editor
{
    [DisplayName(" ▶ Infect Random Dwellings"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("It infects a number of colonist dwellings chosen randomly.")]
    sealed class ZXAction_InfectRandomHouses : ZXAction
    {
        ushort nDwellings = 1;

        public ZXAction_InfectRandomHouses() : base()
        {
        }

        #region  Properties

        [Category("Infection")]
        [DisplayName("Number of Dwellings")]
        [Description("Number of dwellings to be infected. They are chosen randomly.")]
        public ushort NDwellings { get => nDwellings; set => nDwellings = value; }

        #endregion


        protected override void ExecuteCore(System.Action onFinished)
        {
            // Candidates are gathered once, before the loop, and dwellings that are already
            // infected are excluded.
            var dwellings = DXGame.Current.EntitiesOfType<Dwelling>().Where(e => !e.Infected).ToList();
            for (int i = 0; i < NDwellings; i++)
            {
                // The loop stops early when more dwellings are requested than are available. For
                // example, NDwellings 5 with 2 clean dwellings infects those 2.
                if(dwellings.Count == 0)
                {
                    break;
                }
                var chosenDwelling = dwellings.RandomElement();
                chosenDwelling.AddComponent<CInfected>();
                // Damage is a quarter of the dwelling's default Life, truncated to int. For
                // example, a Life of 350 gives 87.
                chosenDwelling.GetLife().TryApplyDamage((int)(chosenDwelling.GetDefaultParams().Life * 0.25f), false, ZXDamageType.None);
                // Removing the pick keeps the same dwelling from being chosen twice.
                dwellings.Remove(chosenDwelling);
            }
            onFinished?.Invoke();
        }
        public override string ToString()
        {
            return " Infect " + NDwellings + " random dwellings";
        }
    }
}
