/*
 * A QuarryBase subclass that adds nothing beyond its public constructor.
 */
using DXVision;
using ZX.Components;
using ZX.Commands;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
    internal sealed class AdvancedQuarry : QuarryBase
    {
        
        public AdvancedQuarry()
        {            
        }
       
    }
}
