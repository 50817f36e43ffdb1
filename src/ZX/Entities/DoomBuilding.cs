/*
 * Abstract base for zombie-team buildings that carry an infection nest component and a fixed
 * collision category. Subclasses build their drop lists on destruction and pass them to
 * SetPickableQuantities, which sets how much each pickup holds.
 */
using DXVision;

using System.Collections.Generic;

using ZX.Components;

namespace ZX.Entities
{
	internal abstract class DoomBuilding : ZXEntity
	{

		#region Inicial

		/// <summary>
		/// The team is fixed at construction, so every subclass instance starts on the zombie side.
		/// </summary>
		public DoomBuilding() => Team = ZXTeamType.Zombie;

		#endregion

		#region Public Properties

		public override List<System.Type> DefaultComponents
		{
			get
			{
				List<System.Type> vList = base.DefaultComponents;
				vList.Add(typeof(CInfectionNest));

				return vList;
			}
		}

		public override uint BodyCategoryMask => 2097153u;

		public override uint BodyCollisionMask => uint.MaxValue;

		#endregion

		#region Methods
		/// <summary>
		/// Gold pickups get 1000 and wood, stone, iron and oil pickups get 20. Any other entity in
		/// the list keeps its quantity.
		/// </summary>
		protected void SetPickableQuantities(List<DXEntity> vEntities)
		{
			foreach (DXEntity vEntity in vEntities)
			{
				if (vEntity is PickableGold)
					(vEntity as PickableItem).Quantity = 1000;

				if (vEntity is PickableWood || vEntity is PickableStone || vEntity is PickableIron || vEntity is PickableOil)
					(vEntity as PickableItem).Quantity = 20;

			}
		}
		#endregion
	}
}
