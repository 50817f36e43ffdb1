/*
 * Turns game enum values and numbers into localized text for the interface, mostly by comparing
 * the value against each known case and passing a localization key through T, with unmatched
 * values falling back to the enum name or throwing. Alongside that it fills objects from key/value
 * text by reflection, builds deferred help entries for command categories, formats signs, percents
 * and Roman numerals, and cuts an image-bearing object into nine child slices. Nearly every method
 * is independent and stateless. The exception is the area-name lookup, which stores two table
 * column indices in static fields on first use and reuses them on every later call.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;

using System.Text;
using System.Drawing;
using System.Linq;
using System.Reflection;

using DXVision;

using ZX;
using ZX.Commands;

/// <summary>
/// Text conversion helpers for the game interface
/// </summary>
public static class TextHelper
{
	/// <summary>
	/// Column index into the area-name table for the current language, or English when that
	/// language has no column. -1 means not yet resolved; once set, nothing in this class resets
	/// it.
	/// </summary>
	private static int cachedCol = -1;
	/// <summary>
	/// Column index of the English area names, passed alongside cachedCol so the row reader also
	/// has the English text.
	/// </summary>
	private static int cachedColFinal = -1;

	/// <summary>
	/// Every localized string in this class goes through here to GameMain.Localize, so keys and
	/// their lookup stay in one place.
	/// </summary>
	private static string T(string s)
	{
		return GameMain.Localize(s);
	}

	/// <summary>
	/// Generic parse from <see cref="string"/>
	/// </summary>
	public static T ParseProperties<T>(string input) where T : new()
	{
		// A fresh instance is returned even for empty input, so callers always get an object with
		// default property values rather than null.
		var result = new T();
		if (string.IsNullOrEmpty(input)) return result;

		PropertyInfo prop;
		Enum e = null;
		// Entries are separated by commas or semicolons, so "Count=3;Label:hi" gives the two
		// entries "Count=3" and "Label:hi".
		foreach (var item in DXVision.DXExtensions_String.Split(input, true, ',', ';'))
		{
			// Name and value may be separated by a space, colon or equals sign; only the first two
			// pieces are used, so any further pieces are dropped.
			var split = DXVision.DXExtensions_String.Split(item.Trim(), true, ' ', ':', '=');
			// An entry with no separator has no value and is skipped without error.
			if (split.Length < 2) continue;

			string name = split[0];
			string value = split[1];

			// The name is matched case-insensitively against public instance properties, so
			// "count" still sets Count; unknown names are skipped.
			prop = typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (prop == null) continue;

			// Each type check is independent; a value that fails to parse leaves the property at
			// its default instead of throwing, and types not listed here, such as bool, are never
			// set.
			if (prop.PropertyType == typeof(string)) prop.SetValue(result, value);
			if (prop.PropertyType == typeof(int) && int.TryParse(value, out int i)) prop.SetValue(result, i);
			if (prop.PropertyType == typeof(long) && long.TryParse(value, out long l)) prop.SetValue(result, l);
			if (prop.PropertyType == typeof(short) && short.TryParse(value, out short s)) prop.SetValue(result, s);
			if (prop.PropertyType == typeof(float) && float.TryParse(value, out float f)) prop.SetValue(result, f);
			if (prop.PropertyType == typeof(double) && double.TryParse(value, out double d)) prop.SetValue(result, d);
			// The enum variable is declared outside the loop and reused for every entry, receiving
			// the parsed value by reference.
			if (prop.PropertyType.IsEnum && DXHelper_Enum.TryParse(value, prop.PropertyType, true, ref e)) prop.SetValue(result, e);
		}

		return result;
	}

	internal static ZXDynamicHelp CreateCategoryHelp(ZXCommandCategory type, ZXHelpPlace place)
	{
		// The help text is built inside the delegate, so localization runs when the delegate is
		// invoked, not when this method is called.
		return new ZXDynamicHelp(() =>
		{
			// Each branch calls string.Format with no arguments, so the localized text must not
			// contain format placeholders. Any category not matched here, Wonders included, falls
			// through to the Wonders help.
			if (type == ZXCommandCategory.Bonus) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_BONUS")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryBonus };
			else if (type == ZXCommandCategory.Colonists) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_COLONIST")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryColonists };
			else if (type == ZXCommandCategory.Deffense) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_DEFFENSE")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryDeffense };
			else if (type == ZXCommandCategory.Industry) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_INDUSTRY")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryIndustry };
			else if (type == ZXCommandCategory.Resources) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_RESOURCE")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryResources };
			else if (type == ZXCommandCategory.Military) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_MILITARY")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryMillitary };
			else if (type == ZXCommandCategory.Energy) return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_ENERGY")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryEnergy };
			else return new ZXHelp(ToDisplayName(type), string.Format(T("$ZX_IHECATEGORY_WONDER")), null, null, null, null) { Place = place, KeyboardCommand = ZXKeyboardCommand.CategoryWonders };
		});
	}

	/// <summary>
	/// Convert from ZXCommandCategory to keyboard command
	/// </summary>
	public static ZXKeyboardCommand ToKeyboardCommand(ZXCommandCategory type)
	{
		// Military maps to CategoryMillitary; the enum names are used exactly as declared.
		if (type == ZXCommandCategory.Bonus) return ZXKeyboardCommand.CategoryBonus;
		if (type == ZXCommandCategory.Deffense) return ZXKeyboardCommand.CategoryDeffense;
		if (type == ZXCommandCategory.Colonists) return ZXKeyboardCommand.CategoryColonists;
		if (type == ZXCommandCategory.Energy) return ZXKeyboardCommand.CategoryEnergy;
		if (type == ZXCommandCategory.Industry) return ZXKeyboardCommand.CategoryIndustry;
		if (type == ZXCommandCategory.Military) return ZXKeyboardCommand.CategoryMillitary;
		if (type == ZXCommandCategory.Resources) return ZXKeyboardCommand.CategoryResources;
		if (type == ZXCommandCategory.Wonders) return ZXKeyboardCommand.CategoryWonders;
		// Any category without a branch here throws, so a new category needs a case added here.
		throw new Exception("Unknown category: " + type);
	}

	/// <summary>
	/// Convert from command category to string
	/// </summary>
	public static string ToDisplayName(ZXCommandCategory type)
	{
		if (type == ZXCommandCategory.Bonus) return T("$ZX_IHECATEGORY_BONUS");
		if (type == ZXCommandCategory.Colonists) return T("$ZX_IHECATEGORY_COLONIST");
		if (type == ZXCommandCategory.Deffense) return T("$ZX_IHECATEGORY_DEFFENSE");
		if (type == ZXCommandCategory.Energy) return T("$ZX_IHECATEGORY_ENERGY");
		if (type == ZXCommandCategory.Industry) return T("$ZX_IHECATEGORY_INDUSTRY");
		if (type == ZXCommandCategory.Military) return T("$ZX_IHECATEGORY_MILITARY");
		if (type == ZXCommandCategory.Resources) return T("$ZX_IHECATEGORY_RESOURCE");
		if (type == ZXCommandCategory.Wonders) return T("$ZX_IHECATEGORY_WONDER");
		return type.ToString();
	}

	/// <summary>
	/// Convert from keyboard command to string
	/// </summary>
	public static string ToDisplayName(ZXKeyboardCommand type)
	{
		string s = type.ToString();
		// Every category command uses the same pattern: the category keyboard label, a string from
		// the string table, then the category's own display name from the overload above.
		if (type == ZXKeyboardCommand.CategoryBonus) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Bonus);
		if (type == ZXKeyboardCommand.CategoryColonists) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Colonists);
		if (type == ZXKeyboardCommand.CategoryDeffense) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Deffense);
		if (type == ZXKeyboardCommand.CategoryEnergy) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Energy);
		if (type == ZXKeyboardCommand.CategoryIndustry) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Industry);
		if (type == ZXKeyboardCommand.CategoryMillitary) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Military);
		if (type == ZXKeyboardCommand.CategoryResources) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Resources);
		if (type == ZXKeyboardCommand.CategoryWonders) return T("$ZX_IHE_KEYBOARD_CATEGORY_") + StringTable.Lookup(-474414566) + ToDisplayName(ZXCommandCategory.Wonders);

		if (type == ZXKeyboardCommand.CommandCenter) return T("$ZX_IHE_KEYBOARD_CENTER_C");
		if (type == ZXKeyboardCommand.ShowMajors) return T("$ZX_IHE_KEYBOARD_SHOW_MAJOR");
		if (type == ZXKeyboardCommand.Pause) return T("$ZX_IHE_KEYBOARD_PAUSE");
		if (type == ZXKeyboardCommand.RepairAll) return T("$ZX_IHE_KEYBOARD_REPAIR_ALL");
		if (type == ZXKeyboardCommand.GameMenu) return T("$ZX_IHE_KEYBOARD_MENU");
		if (type == ZXKeyboardCommand.DisplayEnergyMap) return T("$ZX_IHE_KEYBOARD_ENERGY_MAP");
		// Commands whose name contains "Group_" describe a command group; the rest of the name is
		// used to find that command.
		if (s.Contains("Group_")) 
		{
			var key = s.Replace("Group_", string.Empty);
			var group = GameMain.GetInstance().FindCommandByName(key);
			// When no command matches, the raw enum name is shown instead of a title.
			return T("Group_") + StringTable.Lookup(-474414566) + (group == null ? s : group.GetTitle(null));
		}
		if (s.Contains("UnitType_")) 
		{
			// The text after "UnitType_" must be a number, for example UnitType_3 gives 3;
			// int.Parse throws if it is not.
			int i = int.Parse(s.Replace("UnitType_", string.Empty));
			return string.Format(T("$ZX_IHE_KEYBOARD_HOTKEY"), i);
		}
		
		// Other commands build their key from the enum name, so KeyboardCommand X looks up
		// "$ZX_IHE_KEYBOARD_X"; null or whitespace text falls back to the enum name.
		string ss = T("$ZX_IHE_KEYBOARD_" + type.ToString());
		if (string.IsNullOrWhiteSpace(ss)) return type.ToString();
		return ss;
	}
	
	
	/// <summary>
	/// Convert from DXKeys to string
	/// </summary>
	public static string ToDisplayName(DXKeys v)
	{
		// None maps to an empty string so an unbound key shows nothing.
		if (v == DXKeys.None) return string.Empty;
		if (v == DXKeys.Space) return T("$ZX_IHE_KEYS_SPACE");
		if (v == DXKeys.Escape) return T("$ZX_IHE_KEYS_ESCAPE");
		if (v == DXKeys.Enter) return T("$ZX_IHE_KEYS_ENTER");
		if (v == DXKeys.Back) return T("$ZX_IHE_KEYS_BACK");
		if (v == DXKeys.Delete) return T("$XXX_KEY_DELETE");
		if (v == DXKeys.Control) return T("$ZX_IHE_KEYS_TILDE");
		if (v == DXKeys.Tab) return T("$XXX_KEY_TAB");
		// The keypad and main-row variants of minus and plus each share one symbol.
		if (v == DXKeys.Subtract || v == DXKeys.OemMinus) return "-";
		if (v == DXKeys.Add || v == DXKeys.Oemplus) return "+";
		return v.ToString();
	}
	
	/// <summary>
	/// Convert from DXQuality2Type to string
	/// </summary>
	public static string ToDisplayName(DXQuality2Type v)
	{
		if (v == DXQuality2Type.Disable) return T("$ZX_IHE_QUALITY_2_DISABLE");
		if (v == DXQuality2Type.Bilinear) return T("$ZX_IHE_QUALITY_2_BILINEAR");
		return v.ToString();
	}
	
	/// <summary>
	/// Convert from DXQuality3Type to string
	/// </summary>
	public static string ToDisplayName(DXQuality3Type v)
	{
		// The quality and atlas overloads reuse the same QUALITY_2 keys, so values from different
		// enums can show the same text, for example DXQuality4Type.Low and DXQuality3Type.Disable.
		if (v == DXQuality3Type.Disable) return T("$ZX_IHE_QUALITY_2_DISABLE");
		if (v == DXQuality3Type.Bilinear) return T("$ZX_IHE_QUALITY_2_BILINEAR");
		if (v == DXQuality3Type.Trilinear) return T("$ZX_IHE_QUALITY_2_TRILINEAR");
		return v.ToString();
	}


	/// <summary>
	/// Convert from DXAtlasQualityType to string
	/// </summary>
	public static string ToDisplayName(DXAtlasQualityType v)
	{
		if (v == DXAtlasQualityType.Disable) return T("$ZX_IHE_QUALITY_2_DISABLE");
		if (v == DXAtlasQualityType.High) return T("$ZX_IHE_QUALITY_2_BILINEAR");
		if (v == DXAtlasQualityType.Ultra) return T("$ZX_IHE_QUALITY_2_TRILINEAR");
		return v.ToString();
	}
	
	/// <summary>
	/// Convert from DXQuality4Type to string
	/// </summary>
	public static string ToDisplayName(DXQuality4Type v)
	{
		if (v == DXQuality4Type.Low) return T("$ZX_IHE_QUALITY_2_DISABLE");
		if (v == DXQuality4Type.Medium) return T("$ZX_IHE_QUALITY_2_BILINEAR");
		if (v == DXQuality4Type.High) return T("$ZX_IHE_QUALITY_2_TRILINEAR");
		if (v == DXQuality4Type.VeryHigh) return T("$ZX_IHE_QUALITY_4_VERYHIGH");
		return v.ToString();
	}

	/// <summary>
	/// Convert from ZXScreenCaptureSizeType to string
	/// </summary>
	public static string ToDisplayName(ZXScreenCaptureSizeType v)
	{
		// The enum's numeric value fills the placeholder, so the shown size is whatever number
		// each member is declared with.
		return string.Format(T("$ZX_IHE_CAPTURE_SIZE"), (int) v);
	}

	/// <summary>
	/// Convert from ZXResourceActivityType to string
	/// </summary>
	public static string ToDisplayName(ZXResourceActivityType v)
	{
		if (v == ZXResourceActivityType.Farming) return T("$ZX_IHE_ACTIVITY_FARMING");
		if (v == ZXResourceActivityType.Fishing) return T("$ZX_IHE_ACTIVITY_FISHING");
		if (v == ZXResourceActivityType.Hunting) return T("$ZX_IHE_ACTIVITY_HUNTING");
		if (v == ZXResourceActivityType.Mining) return T("$ZX_IHE_ACTIVITY_MINING");
		if (v == ZXResourceActivityType.OilExtraction) return T("$ZX_IHE_ACTIVITY_OILEXTRACTION");
		if (v == ZXResourceActivityType.WoodCutting) return T("$ZX_IHE_ACTIVITY_WOODCUTTING");
		return v.ToString();
	}
		
	/// <summary>
	/// Convert from ZXDifficultyMode to string
	/// </summary>
	public static string ToDisplayName(ZXDifficultyMode v)
	{
		return v.ToString();
	}

	/// <summary>
	/// Convert from ZXKeyboardLayoutType to string
	/// </summary>
	public static string ToDisplayName(ZXKeyboardLayoutType v)
	{
		if (v == ZXKeyboardLayoutType.Standard) return T("$ZX_IHE_KEYBOARD_NORMAL");
		if (v == ZXKeyboardLayoutType.CameraWASD) return T("$ZX_IHE_KEYBOARD_CAMERAWASD");
		return v.ToString();
	}

	/// <summary>
	/// Convert from value to string with '+' sign
	/// </summary>
	public static string FormatPositiveSigned(int v)
	{
		// Zero and negative values keep their own form: 5 gives "+5", 0 gives "0", -3 gives "-3".
		if (v <= 0) return v.ToString();
		return "+" + v;
	}

	/// <summary>
	/// Convert from value to string with '+' sign, empty for zero
	/// </summary>
	public static string FormatSignedOrEmpty(int v)
	{
		// Same as FormatPositiveSigned except zero gives an empty string; after this check the
		// next test only catches negatives.
		if (v == 0)  return string.Empty;
		if (v <= 0) return v.ToString();
		return "+" + v;
	}
	
	/// <summary>
	/// Convert from ZXParameterOperator to string
	/// </summary>
	public static string ToDisplayName(ZXParameterOperator v)
	{
		switch(v)
		{
			case ZXParameterOperator.Add: return "+";
			case ZXParameterOperator.Divide: return "/";
			case ZXParameterOperator.Equal: return "=";
			case ZXParameterOperator.Multiply: return "*";
			case ZXParameterOperator.Substract: return "-";
			default: throw new Exception("Unknown factor operator: " + v);
		}
	}
	
	/// <summary>
	/// Convert from float to string with percent sign
	/// </summary>
	public static string FormatPercent(float value)
	{
		// The fraction is scaled to whole percent with Math.Round's default to-even rounding, so
		// 0.125 gives 12 and 0.375 gives 38.
		return string.Format(T("$ZX_DX_PERCENT"), (int)Math.Round(value * 100f));
	}

	/// <summary>
	/// Convert from float to string with plus and percent sign
	/// </summary>
	public static string FormatPercentSigned(float value)
	{
		// Exactly zero returns a bare "0" with no percent sign; a tiny positive value such as
		// 0.001 still takes the plus branch and shows as plus zero percent.
		if (value == 0) return "0";
		if (value > 0) return string.Format(T("$ZX_DX_PLUSPERCENT"), (int)Math.Round(value * 100f));
		return string.Format(T("$ZX_DX_PERCENT"), (int)Math.Round(value * 100f));
	}
	
	/// <summary>
	/// Convert from string to string with spaces between each char a + b = c
	/// </summary>
	public static string SpaceOutCharacters(string s)
	{
		StringBuilder sb = new StringBuilder();

		// Each character is followed by a space, so "abc" first becomes "a b c " with one trailing
		// space.
		foreach(var a in s)
		{
			sb.Append(a);
			sb.Append(' ');
		}
		// The trailing space sits at index s.Length * 2 - 1, 5 for "abc", and is removed to give
		// "a b c"; the guard skips this for empty input.
		if (sb.Length > 0) sb.Remove(s.Length * 2 - 1,1);
		return sb.ToString();
	}
	
	/// <summary>
	/// Convert from area name to localized area name string
	/// </summary>
	public static string LookupTableValue(string areaName)
	{
		// Known area names map to fixed keys first; the two survivor areas use their own name as
		// the key.
		if (areaName == "AREA_Alien_Transmitter") return T("$ZX_CGAME_TRANSMIT");
		if (areaName == "AREA_Underground_Mushroom") return T("$ZX_CGAME_MUSHROOMS");
		if (areaName == "AREA_WreckShip") return T("$ZX_CGAME_WRECKSHIP");
		if (areaName == "AREA_Pirate_Outpost") return T("$ZX_CGAME_PIRATEBASE");
		if (areaName == "AREA_Derelict_Station") return T("$ZX_CGAME_ISLAND_INFECT");
		if (areaName == "AREA_CrashedShip") return T("$ZX_CGAME_CRASHEDSHIP");
		if (areaName == "AREA_Survivors_Camp") return T("AREA_Survivors_Camp");
		if (areaName == "AREA_Trapped_Survivors") return T("AREA_Trapped_Survivors");
		// A name equal to this string-table entry is localized directly instead of being read from
		// the table.
		if (areaName == StringTable.Lookup(-474440328)) return T(areaName);
		// The area-name table is fetched by a name taken from the string table.
		var binTable = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474434798)];
		// Column indices are resolved only on the first table lookup; English is read first so it
		// can serve as the fallback column.
		if (cachedCol < 0) {
			cachedColFinal = binTable.Cols["English_AreaName"];
			// The current language name is used as the column key; when the table has no such
			// column, the English column is used for both indices.
			if (!binTable.Cols.TryGetValue("" + GameMain.CurrentLanguageName, out cachedCol)) {
				cachedCol = cachedColFinal;
			}
		}

		string[] row = null;
		// The row is fetched only to check that the area exists; a missing name is logged and
		// returned unchanged so the interface still shows something.
		if (!binTable.Rows.TryGetValue(areaName, out row)) {
			DXHelper_Console.Debug_WriteLine("Area name not found: " + areaName);
			return areaName;
		}
		// Both the language column and the English column are passed, so the row reader has both
		// texts for the area.
		return GameMain.GetTextFromRow(binTable, areaName, cachedCol, cachedColFinal);
	}

	internal static string ToDisplayName(ZXModFileCustomLevel.TDifficulty v)
	{
		// The difficulty's enum name itself is the localization key.
		return T(v.ToString());
	}
	
	/// <summary>
	/// Convert from ZXTargetPriorityType to string
	/// </summary>
	public static string ToTargetPriorityLabel(ZXTargetPriorityType v)
	{
		// These labels come from a different key set than ToDisplayName for the same enum; both
		// overloads throw for any value other than Nearest or Strongest.
		if (v == ZXTargetPriorityType.Nearest) return T("$ZX_IHE_POWER_ATTACK_STANDEN");
		if (v == ZXTargetPriorityType.Strongest) return T("$ZX_IHE_POWER_ATTACK_AGGRIES");
		throw new Exception("Unknown attack toogle mode: " + v.ToString());
	}

	/// <summary>
	/// Convert from ZXTargetPriorityType to string
	/// </summary>
	public static string ToDisplayName(ZXTargetPriorityType v)
	{
		if (v == ZXTargetPriorityType.Nearest) return T("$ZX_IHE_POWER_ATTACK_CLOSEST");
		if (v == ZXTargetPriorityType.Strongest) return T("$ZX_IHE_POWER_ATTACK_STRONGEST");
		throw new Exception("Unknown attack toogle mode: " + v.ToString());
	}

	/// <summary>
	/// Convert from int to roman numeral
	/// </summary>
	public static string ToRoman(int number)
	{
		// Zero gives an empty string; it is also how each recursive step ends once the remainder
		// reaches zero.
		if (number == 0) return string.Empty;
		// Only 1 to 3999 can be written; negatives and larger values throw.
		if ((number < 0) || (number > 3999)) throw new ArgumentOutOfRangeException("Insert value betwheen 1 and 3999");
		if (number < 1) return string.Empty;            
		// Each step takes the largest symbol or subtractive pair that fits and recurses on the
		// rest: 1994 gives M, then CM for 994, XC for 94 and IV for 4, making "MCMXCIV".
		if (number >= 1000) return "M" + ToRoman(number - 1000);       
		if (number >= 900) return "CM" + ToRoman(number - 900);
		if (number >= 500) return "D" + ToRoman(number - 500);       
		if (number >= 400) return "CD" + ToRoman(number - 400);       
		if (number >= 100) return "C" + ToRoman(number - 100);      
		if (number >= 90) return "XC" + ToRoman(number - 90);
		if (number >= 50) return "L" + ToRoman(number - 50);       
		if (number >= 40) return "XL" + ToRoman(number - 40);
		if (number >= 10) return "X" + ToRoman(number - 10);     
		if (number >= 9) return "IX" + ToRoman(number - 9);
		if (number >= 5) return "V" + ToRoman(number - 5);         
		if (number >= 4) return "IV" + ToRoman(number - 4);
		if (number >= 1) return "I" + ToRoman(number - 1);
		throw new ArgumentOutOfRangeException("something bad happened");
	}

	internal static object SelectLabel(int difficulty)
	{
		// Returns the unlocalized key, not display text: 1 or below picks the accessible key,
		// anything higher the brutal key.
		if (difficulty <= 1) return "$ZX_IHE_CAMPAIGN_DIFFICULTY_ACCESIBLE";
		return "$ZX_IHE_CAMPAIGN_DIFFICULTY_BRUTAL";
	}
	
	/// <summary>
	/// Convert from ZXCampaignDifficultyType to string
	/// </summary>
	internal static string ToDisplayName(ZXCampaignDifficultyType v)
	{
		if (v == ZXCampaignDifficultyType.Easy) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_EASY");
		if (v == ZXCampaignDifficultyType.Accesible) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_ACCESIBLE"); 
		if (v == ZXCampaignDifficultyType.Challenging) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_CHALLENGING");
		if (v == ZXCampaignDifficultyType.Hard) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_HARD");
		if (v == ZXCampaignDifficultyType.Brutal) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_BRUTAL");
		// Nightmare is shown with the EXTREME key.
		if (v == ZXCampaignDifficultyType.Nightmare) return T("$ZX_IHE_CAMPAIGN_DIFFICULTY_EXTREME");
		return v.ToString();
	}

	/// <summary>
	/// Moves a slice taken from the image's origin to the same place in the source area, so a
	/// slice at (10, 20) of an area at (100, 0) comes out at (110, 20). The rectangle is a struct,
	/// so the caller's copy is not changed and the shifted copy is returned.
	/// </summary>
	private static RectangleF Shift(this RectangleF r, RectangleF source)
	{
		r.Offset(source.X, source.Y);
		return r;
	}

	internal static void SplitIntoNineSlices(DXObject area, float x, float y)
	{
		DXObject o;
		// Without a source rectangle the whole image is used, so the object must have an Image;
		// once this method has run, the Image has been cleared.
		var image = area.ImageArea ?? new RectangleF(0,0,area.Image.Width, area.Image.Height);

		// x and y are the fractions of width and height given to the centre slice, and the rest is
		// split equally between the two edges. With a 100 by 60 image and 0.5 each, the corners
		// are 25 by 15 and the centre is 50 by 30. The area uses the same fractions of its own
		// size, so the corners scale with the area.
		var x0 = image.Width * (1f - x) / 2f;
		var y0 = image.Height * (1f - y) / 2f;
		var x1 = image.Width * x;
		var y1 = image.Height * y;

		// AREA
		var x0Area = area.Width * (1f - x) / 2f;
		var y0Area = area.Height * (1f - y) / 2f;
		var x1Area = area.Width * x;
		var y1Area = area.Height * y;

		o = null;
		
		// The nine slices are added as the top row, then the bottom row, then the middle row, each
		// row running left, centre, right.
		o = new DXObject(area.Image) {
			Area = new RectangleF(0, 0, x0Area, y0Area),
			ImageArea = new RectangleF(0, 0, x0, y0).Shift(image)
		};
		area.AddObject(o);

		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area, 0, x1Area, y0Area),
			ImageArea = new RectangleF(x0, 0, x1, y0).Shift(image)
		};
		area.AddObject(o);
		
		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area + x1Area, 0, x0Area, y0Area),
			ImageArea = new RectangleF(x0 + x1, 0, x0, y0).Shift(image)
		};
		area.AddObject(o);
		
		// Bottom-row slices start at the top margin plus the centre height, which with the example
		// numbers is 15 + 30 = 45 in the image.
		o = new DXObject(area.Image) {
			Area = new RectangleF(0, y0Area + y1Area, x0Area, y0Area),
			ImageArea = new RectangleF(0, y0 + y1, x0, y0).Shift(image)
		};
		area.AddObject(o);
		
		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area, y0Area + y1Area, x1Area, y0Area),
			ImageArea = new RectangleF(x0, y0 + y1, x1, y0).Shift(image)
		};
		area.AddObject(o);
		
		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area + x1Area, y0Area + y1Area, x0Area, y0Area),
			ImageArea = new RectangleF(x0 + x1, y0 + y1, x0, y0).Shift(image)
		};
		area.AddObject(o);
		
		// The middle row spans the centre height, taking the stretchable part of the image between
		// the top and bottom edges.
		o = new DXObject(area.Image) {
			Area = new RectangleF(0, y0Area, x0Area, y1Area),
			ImageArea = new RectangleF(0, y0, x0, y1).Shift(image)
		};
		area.AddObject(o);
		
		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area, y0Area, x1Area, y1Area),
			ImageArea = new RectangleF(x0, y0, x1, y1).Shift(image)
		};
		area.AddObject(o);
		
		o = new DXObject(area.Image) {
			Area = new RectangleF(x0Area + x1Area, y0Area, x0Area, y1Area),
			ImageArea = new RectangleF(x0 + x1, y0, x0, y1).Shift(image)
		};
		area.AddObject(o);

		// The image is cleared only after every slice has been built from it, so the area itself
		// no longer carries the image; the nine children now hold it.
		area.Image = null;
	}
	
	internal static string PadBetween(int width, string left, string right, char fill)
	{
		// Width is only the initial capacity. With width 10, "HP", "42" and '.', the result is
		// "HP......42".
		StringBuilder sb = new StringBuilder(width);

		sb.Append(left);
		// The fill count is the total width minus both texts, so the result is exactly
		// width characters wide when the texts fit. When they are already wider, the loop
		// runs zero times and the two texts are joined directly.
		for (int i = 0; i < width - right.Length - left.Length; i++) {
			sb.Append(fill);
		}
		sb.Append(right);
		return sb.ToString();
	}
}
