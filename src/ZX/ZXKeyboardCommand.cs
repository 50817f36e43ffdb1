/*
 * Keyboard actions numbered implicitly from None at 0 to CommandRepair at 47, so inserting a
 * member shifts every later value.
 */
namespace ZX
{
	public enum ZXKeyboardCommand
	{
		None,
		CameraUp,
		CameraDown,
		CameraLeft,
		CameraRight,
		CameraZoomIn,
		CameraZoomOut,
		CommandCenter,
		RepairAll,
		ShowMajors,
		ShowLifeMeters,
		FlatMode,
		SelectArmy,
		ShowGUI,
		DisplayEnergyMap,
		Pause,
		GameMenu,
		/// <summary>
		/// SelectionGroup1 through SelectionGroup8 take 17 to 24 in sequence.
		/// </summary>
		SelectionGroup1,
		SelectionGroup2,
		SelectionGroup3,
		SelectionGroup4,
		SelectionGroup5,
		SelectionGroup6,
		SelectionGroup7,
		SelectionGroup8,
		/// <summary>
		/// These entries, at 25 to 32, share neither the order nor the numbers of
		/// ZXCommandCategory.
		/// </summary>
		CategoryBonus,
		CategoryDeffense,
		CategoryColonists,
		CategoryWonders,
		CategoryEnergy,
		CategoryIndustry,
		CategoryMillitary,
		CategoryResources,
		CommandPatrol,
		CommandAttack,
		CommandStop,
		CommandTravel,
		CommandHold,
		CommandChase,
		CommandThrowGrenade,
		CommandUseItem_MediKit,
		CommandPlaceCarriedObject,
		CommandUpgrade,
		CommandSetRallyPoint,
		CommandPauseProduction,
		CommandDestroy,
		CommandUndoBuilding,
		CommandRepair
	}
}
