/*
 * An attack tower that adds rotating-building and shot-effect components to the inherited defaults
 * and lets players set its target priority.
 */
using DXVision;

using System;
using System.Collections.Generic;

using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Entities
{
	internal sealed class Executor : AttackTower
	{
		public Executor()
		{ }

		public override List<Type> DefaultComponents
		{
			get
			{
				List<Type> list = base.DefaultComponents;

				list.Add(typeof(CRotatingBuilding));
				list.Add(typeof(CShotEffect));

				return list;
			}
		}

		public override bool CanSetTargetPriority => true;
	}
}
