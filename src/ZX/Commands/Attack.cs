/*
 * Attack command with a red target indicator: the target may be an entity or a position but never
 * the executer itself, it runs until finished, and it can be aimed on the minimap. Executing it
 * voices the order and writes the target into the executer's rally point path in attack mode.
 * Completion or cancellation clears that path again.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<Attack> ]
	/// </summary>
	sealed class Attack : ZXCommand
	{
		// :: Constructor ::

		public Attack()
		{
		}

		// :: Properties ::

		public override ZXCommandTargetIndicatorColor TargetIndicatorColor { get { return ZXCommandTargetIndicatorColor.Red; } }
		public override bool KeepTargetingWhileKeyPressed { get { return true; } }
		public override bool AvailableOnSelfAsTarget { get { return false; } }

		public override string GetDescription(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474412125)); }

		public override string GetTitle(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474412197)); }

		public override ZXTypeOfCommandTarget TargetType { get { return ZXTypeOfCommandTarget.EntityOrPosition; } }
		public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.UntilFinish; } }
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget cmdTargetGiven)
		{
			base.OnExecute(entExecuter, cmdTargetGiven);
			SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, entExecuter.GetDefaultParams().SoundsOnCommandAttack);

			CRallyPoint cRally = entExecuter.GetComponent<CRallyPoint>();
			// Holding Shift while the path is already in attack mode appends a waypoint; otherwise
			// the old route is dropped. The executer must have a CRallyPoint here, unlike the
			// null-checked clears below.
			if (!DXInputState.Current.IsKeyPressed(DXKeys.Shift, false) || cRally.Mode != CRallyPoint.TMode.Attack)
				cRally.Path.Clear();
			cRally.Mode = CRallyPoint.TMode.Attack;
			// With exactly one waypoint left from an earlier shift click, the current position is
			// added first, so one point becomes three after this call, while a fresh route holds
			// only the target.
			if (cRally.Path.Count == 1)
				cRally.AddPoint(entExecuter.Position, 0);
			cRally.AddPoint(cmdTargetGiven.TargetPosition, -1);
		}

		/// <summary>
		/// The null-conditional lets executers without a rally point still complete.
		/// </summary>
		protected override void CompleteExecution(ZXEntity entExecuter) { base.CompleteExecution(entExecuter); entExecuter.GetComponent<CRallyPoint>()?.ClearPath(); }
		protected override void CancelBuild(ZXEntity entExecuter) { base.CancelBuild(entExecuter); entExecuter.GetComponent<CRallyPoint>()?.ClearPath(); }

		public override int Order { get { return 6; } }
		public override ZXKeyboardCommand KeyboardCommand { get { return ZXKeyboardCommand.CommandAttack; } }

		public override bool CanTargetOnMiniMap { get { return true; } }
		public override bool CanExecute(ZXEntity entExecuter) { return true; }
		public override bool CanStart(ZXEntity entExecuter) { return true; }

		public override int PanelPosition { get { return 6; } }

		public override string GetTargetHint(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474412209)); }
		public override DXProjectImage GetMinimapImage(ZXEntity entity) { return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage23(); }
	}
}
