/*
 * Pickable item whose description lists, under a translated "Locomotive" heading, the default
 * names of every public template unit that can carry objects. The unit list is a static cache
 * built on first use from the game's template entities. Each item then builds its own description
 * string once and reuses it.
 */
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    abstract class TransportableItem : PickableItem
    {
        static List<Unit> _AllUnits;
        string _Description;

        static List<Unit> AllUnits()
        {
            if (_AllUnits == null)
            {
                // Built only when still null, so templates added later are not picked up. Distinct
                // removes repeated references.
                _AllUnits = DXGame.Current.EntitiesOfTemplates
                                  .OfType<Unit>()
                                  .Where(a => a.Template.PublicUse && a.GetDefaultParams()?.CanCarryObjects == true)
                                  .Distinct()
                                  .ToList();
            }

            return _AllUnits;
        }

        protected TransportableItem()
        {
        }

        public override string Description
        {
            get
            {
                if (_Description == null)
                {
                    // Example result: the base text, a newline, the translated heading, a newline,
                    // then "A, B." with names joined by ", ".
                    _Description = base.Description + $"{System.Environment.NewLine}{ZXEntity.Translate("Locomotive")}{System.Environment.NewLine}" +
                                   AllUnits().Select(a =>
                                   {
                                       return a.GetDefaultParams()?.Name;
                                   })
                                   .ToFullString(", ", string.Empty, string.Empty) + ".";
                }

                return _Description;
            }
        }
    }
}
