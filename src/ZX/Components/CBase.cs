/*
 * Server-only component that hooks an empty Update method onto the entity's update event when
 * attached, so apart from its description and availability it adds no behaviour.
 */
using DXVision;
using static System.Math;
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using ZX.Entities;
using ZX.Behaviours;

namespace ZX.Components
{
    sealed class CBase : ZXComponent
    {
        public override string Description
        {
            get { return StringTable.Lookup(-474407871); }
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.OnlyServer; }
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {

        }

        // TemplateConfiguration
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += Update;
        }

        /// <summary>
        /// Left empty, yet every entity update still invokes it once the component is attached.
        /// </summary>
        public void Update()
        {
        }
    }
}
