/*
 * Attaches a fixed floating-point busy loop to an entity so that it runs on one chosen update
 * path. On attach, TypeOfWorlLoad, which defaults to Logic, decides whether the loop hooks the
 * parallel scene-object update, the start of the physics update, or the logic update event. Each
 * call runs 1000 iterations, accumulating into sum.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DXVision;
using System.ComponentModel;

namespace ZX.Components
{
	internal sealed class CDebugWorkLoad : ZXComponent
	{
		public enum TWorkLoad
		{
            Drawing,
			Physics,
			Logic
		}

		#region Template
		public sealed class TTemplateConfiguration : DXTemplateConfiguration
		{
		}
		public TTemplateConfiguration GetTemplateConfiguration()
		{
			return (this.TemplateConfiguration as TTemplateConfiguration);
		}
		#endregion

		#region Specific
		public CDebugWorkLoad()
		{
			this.TypeOfWorlLoad = TWorkLoad.Logic;
		}

		private float sum = 0;

		#endregion

		#region Implementation of EntityComponent

		public override string Description
		{
			get
			{
				return StringTable.Lookup(-474407871);
			}
		}
		public override DXTypeOfComponentAvailability Availability
		{
			get
			{
				return DXTypeOfComponentAvailability.Both;
			}
		}

		#endregion

		public TWorkLoad TypeOfWorlLoad { get; set; }

		#region Overridables

		/// <summary>
		/// The workload kind is read only here, so changing TypeOfWorlLoad after attach does not
		/// move the subscription.
		/// </summary>
		protected override void OnEntityAttached()
		{
			if(this.TypeOfWorlLoad == TWorkLoad.Drawing)
			{
				this.Entity.EventOnUpdateSceneObjectParallel += new Action(TaskWithArgsParallelThread);
			}
			if (this.TypeOfWorlLoad == TWorkLoad.Physics)
			{
				this.Entity.EventOnStartUpdatePhysics += new Action(TaskWithArgs_PhysicsThread);
			}
			if (this.TypeOfWorlLoad == TWorkLoad.Logic)
			{
				this.Entity.EventOnUpdate += new Action(TaskWithArgs);
			}
		}

		private void TaskWithArgs()
		{
			this.Task();
		}

		private void TaskWithArgs_PhysicsThread()
		{
			this.Task();
		}

		private void TaskWithArgsParallelThread()
		{
			this.Task();
		}


		public void ReservedHook()
		{

		}

		private void Task()
		{
			for (int i = 0; i < 1000; i++)
			{
				// Each result feeds back into sum across calls, so under float rules the value can
				// grow to infinity or NaN.
				sum += sum * i - i * i * sum * 0.3f + 0.1f + sum / 0.58f + i;
			}
		}
		#endregion
	}
}
