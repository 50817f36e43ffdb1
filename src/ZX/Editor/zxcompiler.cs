/*
 * Evaluates script code against the public static properties and methods of
 * ZXCodeVariablesAndFunctions, which it finds through reflection and caches in static fields on
 * first use. Names resolve to a property value, to the name itself if it is a valid symbol, or to
 * a level variable. Calls are matched by name and argument count, and their arguments are
 * evaluated recursively through Evaluate. The shared checkOnly flag makes ResolveSymbol and
 * InvokeFunction return default-constructed values instead of reading or invoking anything, so the
 * WithDefaults entry points can check code without running it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DXVision;
using VisualHint.SmartPropertyGrid;
using ZX.Commands;
using ZX.GameSystems;

namespace ZX.Editor
{	
	internal sealed partial class ZXCompiler
	{			
		//============================================================			
		//CONSTRUCTORS
		//============================================================
		public ZXCompiler() { }
					
		//============================================================		
		//STATIC METHODS AND PROPERTIES
		//============================================================
		
		private static List<string> operators = new List<string>{
			StringTable.Lookup(-474371044), StringTable.Lookup(-474404976), StringTable.Lookup(-474371068), StringTable.Lookup(-474371060),
			StringTable.Lookup(-474371019), StringTable.Lookup(-474371038), StringTable.Lookup(-474371029), StringTable.Lookup(-474370605),
			StringTable.Lookup(-474389705), StringTable.Lookup(-474389854), StringTable.Lookup(-474404968), StringTable.Lookup(-474370597)};				
		
		public static Type VariablesAndFunctionsType = typeof(ZXCodeVariablesAndFunctions);
		private static List<PropertyInfo> properties = null;
		private static List<MethodInfo> methods = null;
		/// <summary>
		/// Static and shared by every evaluation; only the two WithDefaults wrappers set it, and
		/// their finally blocks clear it again.
		/// </summary>
		private static bool checkOnly = false;
		/// <summary>
		/// Inside string literals InvokeFunction swaps parentheses and commas for these placeholder
		/// characters, so splitting a call on '(', ')' and ',' cannot cut a literal apart.
		/// </summary>
		private static Dictionary<char, char> escapeMap = new Dictionary<char, char>{{		
			'(', '☀' }, {
			')', '☃' }, {
			',', '☆' }				
		};
		
		/// <summary>
		/// The inverse of escapeMap; string arguments are put back through it before they are
		/// evaluated.
		/// </summary>
		private static Dictionary<char, char> unescapeMap = escapeMap.ToDictionary(pair => pair.Value, pair => pair.Key);
							
		/// <summary>
		/// The finally block resets the flag even when Execute throws, so a failed check does not
		/// leave later evaluations in default mode.
		/// </summary>
		public static void ExecuteWithDefaults(string code) {
			checkOnly = true;
			try { Execute(code); }
			finally { checkOnly = false; }
		}
		
		public static void EvaluateWithDefaults(string code) {
			checkOnly = true;
			try { Evaluate(code); }
			finally { checkOnly = false; }
		}
				
		/// <summary>
		/// Null or whitespace text yields an empty string. Each pass takes the first expression
		/// between the two delimiter strings, evaluates it and replaces that first delimited
		/// occurrence with the formatted value. The loop ends once FinderGetText returns null. An
		/// evaluation error returns an error string built from the text and the exception message
		/// instead of throwing.
		/// </summary>
		public static string EvaluateEmbeddedExpressions(string text) {
			if (string.IsNullOrWhiteSpace(text)) return string.Empty;
			
			text = GameMain.GetRandomLine(text);
			text = text.Replace(StringTable.Lookup(-474371465), StringTable.Lookup(-474387215)).Replace(StringTable.Lookup(-474371460), StringTable.Lookup(-474371483));
			while (true) {
				string expression = text.FinderGetText(StringTable.Lookup(-474371475), StringTable.Lookup(-474371563));
				if (expression == null) break;
				
				try {
					object value = Evaluate(expression);
					text = text.ReplaceFirst(StringTable.Lookup(-474371475) + expression + StringTable.Lookup(-474371563), FormatValue(value));
				} catch (Exception ex) { return StringTable.Lookup(-474371555) + text + StringTable.Lookup(-474371534) + ex.Message; }
			}
			return GameMain.UnescapeText(text);
		}
		
		/// <summary>
		/// Null becomes empty text, and a boxed true or false becomes a localized word;
		/// Equals(true) matches only a boxed bool.
		/// </summary>
		private static string FormatValue(object value) {
			if (value == null) return string.Empty;
			if (value.Equals(true)) return GameMain.Localize(StringTable.Lookup(-474371525));
			if (value.Equals(false)) return GameMain.Localize(StringTable.Lookup(-474371551));
			return value.ToString();
		}
		
		/// <summary>
		/// Outside double-quoted literals this drops spaces, tabs and line breaks and collapses a
		/// doubled &amp;, | or = to one character; inside literals it turns ';' into ','. Trace: a
		/// &amp;&amp; b == 1 becomes a&amp;b=1. Because previous also records skipped whitespace,
		/// &amp; &amp; gives &amp;&amp;.
		/// </summary>
		private static string CompactCode(string code) {
			if (code == null) return null;
						
			var result = new StringBuilder(code.Length);
			bool inString = false;		
			char previous = ' ';
			foreach (var current in code) {
				if (current == '"') {
					inString = !inString;
					result.Append(current);
				}
				else {
					if (inString || current != ' ' && current != '\t' && current != '\n' && current != '\r') {
						if (inString || current != previous || current != '&')
							if (inString || current != previous || current != '|')
								if (inString || current != previous || current != '=')
									if (inString && current == ';') result.Append(',');
									else result.Append(current);
					}
				}						
				previous = current;
			}
			return result.ToString();
		}
		
		/// <summary>
		/// Lookup order: a property whose name matches case-insensitively, then a name that
		/// IsValidSymbol accepts (returned as the string itself), then a level variable. In check
		/// mode a property gives a new instance of its type and a variable gives its declared
		/// initial value. The exception is thrown only in check mode, for a name the level does not
		/// define.
		/// </summary>
		private static object ResolveSymbol(string name) {
			if (properties == null) properties = VariablesAndFunctionsType.GetProperties(BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public).ToList();
			
			var property = properties.FirstOrDefault(p => p.Name.ToUpper() == name.ToUpper());
			if (property != null)
			{
				if (checkOnly) return Activator.CreateInstance(property.PropertyType);
				return property.GetValue(null);
			}
			
			if (ZXCodeVariablesAndFunctions.IsValidSymbol(name)) return name;
			
			if (checkOnly) {
				if (ZXLevelExtension.GetCurrent().FindUserVariable(name) != null) return ZXLevelExtension.GetCurrent().FindUserVariable(name).InitialValue;
			}
			else {
				// Returns null when there is no current level state.
				return ZXLevelState.GetCurrent()?.GetVariableState(name);
			}
			
			throw new Exception(StringTable.Lookup(-474371538) + name);
		}
		
		private static string EscapeSeparators(string text) {
			StringBuilder result = new StringBuilder();
			
			foreach (var c in text) {
				if (escapeMap.TryGetValue(c, out char replacement)) result.Append(replacement);
				else result.Append(c);
			}
			return result.ToString();
		}
		
		private static string UnescapeSeparators(string text) {
			StringBuilder result = new StringBuilder();
			foreach (var c in text) {
				if (unescapeMap.TryGetValue(c, out char replacement)) result.Append(replacement);
				else result.Append(c);
			}
			return result.ToString();
		}

		/// <summary>
		/// First, each string literal's content goes through EvaluateEmbeddedExpressions and then
		/// EscapeSeparators, so its separators survive the split. parts[0] is the function name and
		/// the remaining parts are argument texts, so the argument count is parts.Length - 1. The
		/// method used is the first one whose name matches case-insensitively and whose parameter
		/// count equals that count.
		/// </summary>
		private static object InvokeFunction(string code) {
			if (methods == null) methods = VariablesAndFunctionsType.GetMethods(BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public).ToList();
			
			//Handle strings			
			if (code.Contains('"')) {
				bool inString = false;
				var result = new StringBuilder();
				var literal = new StringBuilder();
				foreach (var c in code) {
					if (c == '"') {
						if (!inString) {
							inString = true;
						}
						else {							
							inString = false;
							var evaluated = EvaluateEmbeddedExpressions(literal.ToString());
							literal.Clear();
							
							result.Append('"');
							result.Append(EscapeSeparators(evaluated));
							result.Append('"');
						}
					}
					else {
						if (inString) literal.Append(c);
						else result.Append(c);
					}
				}			
								
				code = result.ToString();
			}
			
			string[] parts = code.Split(true, '(', ')', ',');
			if (parts.Length == 0) throw new Exception(StringTable.Lookup(-474371085) + code);
			int length = parts.Length - 1;
			var candidates = methods.Where(r => r.Name.ToUpper() == parts[0].ToUpper()).ToList();
			if (candidates.Count == 0) throw new Exception(StringTable.Lookup(-474371095) + code);
			var method = candidates.FirstOrDefault(s => s.GetParameters().Length == length);
			if (method == null) throw new Exception(StringTable.Lookup(-474371196) + code + StringTable.Lookup(-474403713));
			
			var parameters = method.GetParameters();
			object[] arguments = new object[length];
			for (int i = 0; i < parameters.Length; i++)
			{				
				// StringID parameters get the raw argument text, string parameters get the
				// unescaped text evaluated, and any other parameter gets the text evaluated.
				// Arguments are evaluated in check mode too, so nested expressions are checked as
				// well.
				if (parameters[i].ParameterType == typeof(StringID))
					arguments[i] = (StringID)parts[i + 1];
				else if (parameters[i].ParameterType == typeof(string))
					arguments[i] = Evaluate(UnescapeSeparators(parts[i + 1]));
				else
					arguments[i] = Evaluate(parts[i + 1]);
			}
						
			// Check mode gives null for a void method and a default-constructed object otherwise.
			// Any exception from the call is replaced by a generic message that contains the code,
			// and the original exception is dropped.
			try {
				if (checkOnly) {
					if (method.ReturnType == typeof(void)) return null;
					return Activator.CreateInstance(method.ReturnType);
				}
				else {
					return method.Invoke(null, arguments);
				}
			} catch { throw new Exception(StringTable.Lookup(-474371237) + code); }
		}
		
		/// <summary>
		/// Same check as EvaluateInt, but it keeps the value boxed as object.
		/// </summary>
		private static object EvaluateNumber(string code) {
			var value = Evaluate(code);
			if (!IsInt(value)) throw new Exception(StringTable.Lookup(-474371201) + code);
			return value;
		}
		
		public static int EvaluateInt(string code) {
			var value = Evaluate(code);
			// Only an exact System.Int32 passes; other numeric types are rejected.
			if (!IsInt(value)) throw new Exception(StringTable.Lookup(-474371201) + code);
			return (int)value;
		}
		
		private static bool EvaluateBool(string code) {
			var value = Evaluate(code);
			if (!IsBool(value)) throw new Exception(StringTable.Lookup(-474371327) + code);
			return (bool)value;
		}

		private static void EnsureBool(object value) {
			if (!IsBool(value)) throw new Exception(StringTable.Lookup(-474371288));
		}
		
		/// <summary>
		/// A null value makes GetType throw NullReferenceException before any comparison; IsInt
		/// does the same.
		/// </summary>
		private static bool IsBool(object value) => value.GetType() == typeof(bool);
				
		private static object ParseIntObject(string text) => int.Parse(text);
		
		private static int ParseInt(string text) => int.Parse(text);
		
		private static bool IsInt(object value) {
			if (value.GetType() == typeof(int)) return true;
			return false;
		}
		
		private static object Negate(object value) {
			if (!IsInt(value)) throw new Exception(StringTable.Lookup(-474371893));
			return -1 * (int)value;
		}
		
		/// <summary>
		/// A SmartPropertyGrid validator attribute whose inner Check returns true for every value,
		/// so it never rejects input.
		/// </summary>
		private sealed class PropertyValidator : PropertyValidatorAttribute
		{
			public PropertyValidator() : base(typeof(ZXCodeValidatorInternal)) { }
			
			private sealed class ZXCodeValidatorInternal : PropertyValidatorBase
			{
				public override bool Check(PropertyEnumerator propertyEnum, object value, bool modify) {
					return true;
				}
			}
		}
	}
}
