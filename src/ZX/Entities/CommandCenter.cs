/*
 * A building that adds a rotating engine component and offers twelve bonus-creation commands, plus
 * one custom command when the current level defines one. Each scene update it shows one of two
 * sets of clip layers, chosen by TelescopeEnabled, and it points the engine at the matching
 * sprite. While the telescope is on and the building is finished outside the designer, it also
 * sets the level's ShowFullMap flag. Enabled follows whether its life is alive, both in
 * RefreshEnabledState and periodically in OnUpdate.
 */
using DXVision;

using System;
using System.Collections.Generic;
using System.Drawing;

using ZX.Commands;
using ZX.GameSystems;

namespace ZX.Entities
{
	internal sealed class CommandCenter : Building
	{
		/// <summary>
		/// Static, so every command center shares this one object; OnSceneAdded sets the same
		/// absolute 10000 by 10000 area and radial visibility each time an instance enters the
		/// scene.
		/// </summary>
		private static DXObject visionArea = new DXObject(StringTable.Lookup(-474372508), Color.Transparent);

		#region Inicial

		public CommandCenter()
		{
		}

		#endregion

		#region Public Properties

		private bool telescopeEnabled;
		public bool TelescopeEnabled
		{
			get => telescopeEnabled;
			set => telescopeEnabled = value;
		}

		public override List<Type> DefaultComponents
		{
			get
			{
				List<Type> vListComponents = base.DefaultComponents;
				// OnSceneAdded reads this component back and caches it in rotatingEngine.
				vListComponents.Add(typeof(Components.CRotatingEngine));

				return vListComponents;
			}
		}

		#endregion

		#region Public Methods

		public override DXProjectImage GetProjectImage() => ImageCatalog.ImageLookup2.ImageGalleryById65();

		public override List<ZXCommand> GetExtraCommands()
		{
			// The arguments run from 1 to 12, one command per value.
			List<ZXCommand> vList = new List<ZXCommand>()
			{
				new EntityBonusCreation(1),
				new EntityBonusCreation(2),
				new EntityBonusCreation(3),
				new EntityBonusCreation(4),
				new EntityBonusCreation(5),
				new EntityBonusCreation(6),
				new EntityBonusCreation(7),
				new EntityBonusCreation(8),
				new EntityBonusCreation(9),
				new EntityBonusCreation(10),
				new EntityBonusCreation(11),
				new EntityBonusCreation(12)
			};

			// The null-conditional chain means a missing level extension, a missing custom command
			// or a blank ID all add nothing.
			if (!string.IsNullOrWhiteSpace(ZXLevelExtension.GetCurrent()?.CustomCommandCenterCommand?.ID))
				vList.Add(new ZXCustomCommand(ZXLevelExtension.GetCurrent()?.CustomCommandCenterCommand));

			return vList;
		}

		public override bool CanSupplyResources => true;

		public override void RefreshEnabledState()
		{
			// Only life decides Enabled here; the base refresh is not called.
			Enabled = GetLife().IsAlive;
		}

		#endregion

		#region Scene

		protected override void OnSceneAdded()
		{
			base.OnSceneAdded();

			visionArea.State.AreaStyle = DXObjectState.TAreaStyle.Absolute;
			visionArea.Area = new RectangleF(0, 0, 10000, 10000);
			visionArea.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Radial;
			// rotatingEngine stays null until this runs, and OnUpdateSceneObject takes its first
			// branch while it is null.
			rotatingEngine = GetComponent<Components.CRotatingEngine>();
		}

		private Components.CRotatingEngine rotatingEngine;
		protected override void OnUpdateSceneObject()
		{
			base.OnUpdateSceneObject();
			// Named layers are looked up only on project clips; any other scene object is left as
			// it is.
			if (!(SceneObject is DXObject_ProjectClip vClip))
				return;

			// Without an engine the layers match the telescope-off set, but no sprite is rebound.
			if (rotatingEngine == null)
			{
				vClip[StringTable.Lookup(-474387381)].Visible = true;
				vClip[StringTable.Lookup(-474372588)].Visible = false;
				vClip[StringTable.Lookup(-474372594)].Visible = false;
				vClip[StringTable.Lookup(-474372576)].Visible = false;
			}
			else
			{
				if (TelescopeEnabled)
				{
					vClip[StringTable.Lookup(-474387381)].Visible = false;
					vClip[StringTable.Lookup(-474372588)].Visible = true;
					vClip[StringTable.Lookup(-474372594)].Visible = true;
					// The fourth layer stays hidden while the building is under construction.
					vClip[StringTable.Lookup(-474372576)].Visible = !IsBeingBuilt;

					if (!IsBeingBuilt && !DXGame.IsInDesigner)
						ZXLevelState.GetCurrent().ShowFullMap = true;

					// The sprite is rebound only when the name actually changes, so steady updates
					// do not rebind every time.
					if (rotatingEngine.EngineName != StringTable.Lookup(-474372576))
					{
						rotatingEngine.EngineName = StringTable.Lookup(-474372576);
						rotatingEngine.BindEngineSprite();
					}
				}
				else
				{
					vClip[StringTable.Lookup(-474387381)].Visible = true;
					vClip[StringTable.Lookup(-474372588)].Visible = false;
					vClip[StringTable.Lookup(-474372594)].Visible = false;
					vClip[StringTable.Lookup(-474372576)].Visible = false;

					if (rotatingEngine.EngineName != StringTable.Lookup(-474387381))
					{
						rotatingEngine.EngineName = StringTable.Lookup(-474387381);
						rotatingEngine.BindEngineSprite();
					}
				}
			}
		}

		#endregion

		#region Update

		protected override void OnUpdate()
		{
			base.OnUpdate();

			// Re-derives Enabled from life whenever IsIAFrameModule(300) holds, so the flag tracks
			// destruction between explicit refreshes.
			if (IsIAFrameModule(300))
				Enabled = GetLife().IsAlive;
		}

		#endregion
	}
}
