/*
 * Abstract base entity that appends the CCommandable component to the inherited default component
 * list for every class derived from it.
 */
using DXVision;
using DXVision.Serialization;

using System;
using System.Collections.Generic;
using System.ComponentModel;

using ZX.Components;

namespace ZX.Entities
{
	internal abstract class CommandableEntity : ZXEntity
	{
		#region Public Original Methods

		protected CommandableEntity()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// This list is built on each get, so it is kept out of serialization and hidden from the
		/// property browser.
		/// </summary>
		[ExcludeFromSerialization]
		[Browsable(false)]
		public override List<Type> DefaultComponents
		{
			get
			{
				List<Type> vListComponents = base.DefaultComponents;
				vListComponents.Add(typeof(CCommandable));

				return vListComponents;
			}
		}

		#endregion
	}
}
