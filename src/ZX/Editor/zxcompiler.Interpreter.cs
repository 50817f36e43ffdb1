using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DXVision;
using ZX.GameSystems;

namespace ZX.Editor
{
	/// <summary>
	/// The interpreter of the ZXCode language. Code is first compacted (CompactCode), then:
	/// - statements are separated by ';' and are either an assignment to a user variable
	///   ("MyVariable=2", also "+=", "-=", "*=", "/=") or an expression run for its effect
	///   ("GiveGold(100)");
	/// - expressions hold whole numbers, "strings", true/false, symbols (ResolveSymbol),
	///   functions (InvokeFunction) and, from the lowest priority to the highest:
	///   '|' (or), '&amp;' (and), the comparisons '=' '!=' '&lt;' '&gt;' '&lt;=' '&gt;=',
	///   '+' '-', '*' '/' '%', and the prefixes '!' (not) and '-' (negative), with parentheses.
	/// CompactCode has already turned "&amp;&amp;", "||" and "==" into their single forms.
	/// </summary>
	internal sealed partial class ZXCompiler
	{
		/// <summary>
		/// Conditions that failed to evaluate, each written to the log only once.
		/// </summary>
		private static HashSet<string> reportedConditions = new HashSet<string>();

		/// <summary>
		/// Runs a list of ZXCode statements, for example 'MyVariable = 2;MyOption=34;'. Errors are
		/// thrown. In check mode nothing is assigned: the target must be a declared user variable
		/// and the value must have its type.
		/// </summary>
		public static void Execute(string code) {
			code = CompactCode(code);
			if (string.IsNullOrEmpty(code)) return;

			// CompactCode turned every ';' inside a string literal into ',', so each ';' left ends a
			// statement. Empty statements (a trailing ';') are skipped.
			foreach (string statement in code.Split(';')) {
				if (statement.Length == 0) continue;
				ExecuteStatement(statement);
			}
		}

		/// <summary>
		/// Evaluates one ZXCode expression and returns its value: a boxed int, a bool, a string, or
		/// whatever a symbol or function gives. Empty code gives null. Errors are thrown.
		/// </summary>
		public static object Evaluate(string code) {
			code = CompactCode(code);
			if (string.IsNullOrEmpty(code)) return null;

			var reader = new ExpressionReader(code);
			Func<object> expression = reader.ReadExpression();
			if (!reader.AtEnd) throw new Exception("ZXCode: unexpected '" + code[reader.Position] + "' at " + (reader.Position + 1) + " in: " + code);
			return expression();
		}

		/// <summary>
		/// The condition of actions, level events, commands and script triggers: true when it is
		/// empty or evaluates to true. A condition that cannot be evaluated counts as false, so the
		/// game goes on without what it guards; the error is written to the log once.
		/// </summary>
		public static bool EvaluateConditionString(string condition) {
			if (string.IsNullOrWhiteSpace(condition)) return true;

			try {
				return EvaluateBool(condition);
			}
			catch (Exception ex) {
				if (reportedConditions.Add(condition))
					DXLog.Write("ZXCode condition '" + condition + "' failed: " + ex.Message);
				return false;
			}
		}

		private static void ExecuteStatement(string statement) {
			// "Name=value" (and "Name+=value"...) assigns; anything else is an expression, which at
			// statement level usually is a function call.
			int nameLength = ReadIdentifierLength(statement, 0);
			if (nameLength > 0 && nameLength < statement.Length) {
				string name = statement.Substring(0, nameLength);
				char next = statement[nameLength];
				if (next == '=') {
					Assign(name, '=', statement.Substring(nameLength + 1));
					return;
				}
				if ("+-*/".IndexOf(next) >= 0 && nameLength + 1 < statement.Length && statement[nameLength + 1] == '=') {
					Assign(name, next, statement.Substring(nameLength + 2));
					return;
				}
			}
			Evaluate(statement);
		}

		private static void Assign(string name, char operation, string expression) {
			// Built-in values (Gold, Day...) and entity symbols cannot be assigned.
			if (properties == null) properties = VariablesAndFunctionsType.GetProperties(BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public).ToList();
			if (properties.Any(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) || ZXCodeVariablesAndFunctions.IsValidSymbol(name))
				throw new Exception("ZXCode: '" + name + "' is read-only.");

			object value = Evaluate(expression);
			if (operation != '=') value = Calculate(operation, ResolveSymbol(name), value, name + operation + expression);

			if (checkOnly) {
				ZXUserVariable variable = ZXLevelExtension.GetCurrent().FindUserVariable(name);
				// The same message ResolveSymbol gives for an unknown name.
				if (variable == null) throw new Exception(StringTable.Lookup(-474371538) + name);
				object initialValue = variable.InitialValue;
				if (value == null || value.GetType() != initialValue.GetType())
					throw new Exception("ZXCode: '" + name + "' holds a " + variable.Type + " value.");
				return;
			}

			ZXLevelState.GetCurrent()?.SetVariableState(name, value);
		}

		/// <summary>
		/// Length of the identifier (a letter or '_', then letters, digits or '_') starting at
		/// start; 0 when there is none.
		/// </summary>
		private static int ReadIdentifierLength(string code, int start) {
			if (start >= code.Length || !(char.IsLetter(code[start]) || code[start] == '_')) return 0;
			int end = start + 1;
			while (end < code.Length && (char.IsLetterOrDigit(code[end]) || code[end] == '_')) end++;
			return end - start;
		}

		private static bool ToBool(object value) {
			// EnsureBool reads value.GetType(), so null (an unset variable) is passed on as a
			// non-boolean value to get the same error.
			EnsureBool(value ?? string.Empty);
			return (bool)value;
		}

		private static int ToInt(object value, string code) {
			// The same message EvaluateNumber gives.
			if (value == null || !IsInt(value)) throw new Exception(StringTable.Lookup(-474371201) + code);
			return (int)value;
		}

		private static bool AreEqual(object left, object right) {
			if (left == null || right == null) return left == right;
			// Symbols are case-insensitive, so texts are compared the same way.
			if (left is string leftText && right is string rightText) return string.Equals(leftText, rightText, StringComparison.OrdinalIgnoreCase);
			return left.Equals(right);
		}

		/// <summary>
		/// The arithmetic operators. '+' joins texts when either side is one; otherwise both sides
		/// must be numbers. In check mode a division by zero (defaults are 0) gives 0.
		/// </summary>
		private static object Calculate(char operation, object left, object right, string code) {
			if (operation == '+' && (left is string || right is string)) return Convert.ToString(left) + Convert.ToString(right);

			int a = ToInt(left, code);
			int b = ToInt(right, code);
			switch (operation) {
				case '+': return a + b;
				case '-': return a - b;
				case '*': return a * b;
				default:
					if (b == 0 && checkOnly) return 0;
					if (operation == '/') return a / b;
					return a % b;
			}
		}

		/// <summary>
		/// Reads compacted ZXCode into a tree of delegates, so that '&amp;' and '|' evaluate their
		/// right side only when needed (a function such as Define must not run for nothing). In
		/// check mode both sides are evaluated, to check them.
		/// </summary>
		private sealed class ExpressionReader
		{
			private readonly string code;
			private int position;

			public ExpressionReader(string code) {
				this.code = code;
			}

			public bool AtEnd => position >= code.Length;

			public int Position => position;

			// expression := and ('|' and)*
			public Func<object> ReadExpression() {
				Func<object> left = ReadAnd();
				while (Accept("|")) {
					Func<object> first = left, second = ReadAnd();
					left = () => {
						if (checkOnly) return ToBool(first()) | ToBool(second());
						return ToBool(first()) || ToBool(second());
					};
				}
				return left;
			}

			// and := comparison ('&' comparison)*
			private Func<object> ReadAnd() {
				Func<object> left = ReadComparison();
				while (Accept("&")) {
					Func<object> first = left, second = ReadComparison();
					left = () => {
						if (checkOnly) return ToBool(first()) & ToBool(second());
						return ToBool(first()) && ToBool(second());
					};
				}
				return left;
			}

			// comparison := sum [('=' | '!=' | '<=' | '>=' | '<' | '>') sum]
			private Func<object> ReadComparison() {
				Func<object> left = ReadSum();
				string text = code;
				// Two-character operators are tried first.
				foreach (string operation in new[] { "!=", "<=", ">=", "=", "<", ">" }) {
					if (!Accept(operation)) continue;
					Func<object> right = ReadSum();
					switch (operation) {
						case "=": return () => AreEqual(left(), right());
						case "!=": return () => !AreEqual(left(), right());
						case "<": return () => ToInt(left(), text) < ToInt(right(), text);
						case ">": return () => ToInt(left(), text) > ToInt(right(), text);
						case "<=": return () => ToInt(left(), text) <= ToInt(right(), text);
						default: return () => ToInt(left(), text) >= ToInt(right(), text);
					}
				}
				return left;
			}

			// sum := product (('+' | '-') product)*
			private Func<object> ReadSum() {
				Func<object> left = ReadProduct();
				while (!AtEnd && (code[position] == '+' || code[position] == '-')) {
					char operation = code[position++];
					Func<object> first = left, second = ReadProduct();
					string text = code;
					left = () => Calculate(operation, first(), second(), text);
				}
				return left;
			}

			// product := unary (('*' | '/' | '%') unary)*
			private Func<object> ReadProduct() {
				Func<object> left = ReadUnary();
				while (!AtEnd && (code[position] == '*' || code[position] == '/' || code[position] == '%')) {
					char operation = code[position++];
					Func<object> first = left, second = ReadUnary();
					string text = code;
					left = () => Calculate(operation, first(), second(), text);
				}
				return left;
			}

			// unary := '!' unary | '-' unary | '+' unary | primary
			private Func<object> ReadUnary() {
				if (Accept("!")) {
					Func<object> operand = ReadUnary();
					return () => !ToBool(operand());
				}
				if (Accept("-")) {
					Func<object> operand = ReadUnary();
					string text = code;
					return () => Negate(ToInt(operand(), text));
				}
				if (Accept("+")) return ReadUnary();
				return ReadPrimary();
			}

			// primary := '(' expression ')' | number | string | true | false | function | symbol
			private Func<object> ReadPrimary() {
				if (AtEnd) throw new Exception("ZXCode: incomplete expression: " + code);

				char current = code[position];
				if (current == '(') {
					position++;
					Func<object> inner = ReadExpression();
					if (!Accept(")")) throw new Exception("ZXCode: ')' expected in: " + code);
					return inner;
				}

				if (current == '"') {
					int end = code.IndexOf('"', position + 1);
					if (end < 0) throw new Exception("ZXCode: unclosed string in: " + code);
					string literal = code.Substring(position + 1, end - position - 1);
					position = end + 1;
					return () => literal;
				}

				if (char.IsDigit(current)) {
					int start = position;
					while (!AtEnd && char.IsDigit(code[position])) position++;
					object number = ParseIntObject(code.Substring(start, position - start));
					return () => number;
				}

				int nameLength = ReadIdentifierLength(code, position);
				if (nameLength == 0) throw new Exception("ZXCode: unexpected '" + current + "' at " + (position + 1) + " in: " + code);
				string name = code.Substring(position, nameLength);
				int nameStart = position;
				position += nameLength;

				// A name followed by '(' is a function call; InvokeFunction takes its whole text.
				if (!AtEnd && code[position] == '(') {
					int end = FindClosingParenthesis(position);
					string call = code.Substring(nameStart, end + 1 - nameStart);
					position = end + 1;
					return () => InvokeFunction(call);
				}

				if (string.Equals(name, "true", StringComparison.OrdinalIgnoreCase)) return () => true;
				if (string.Equals(name, "false", StringComparison.OrdinalIgnoreCase)) return () => false;
				return () => ResolveSymbol(name);
			}

			/// <summary>
			/// Index of the ')' that closes the '(' at open, skipping string literals.
			/// </summary>
			private int FindClosingParenthesis(int open) {
				int depth = 0;
				bool inString = false;
				for (int i = open; i < code.Length; i++) {
					char c = code[i];
					if (c == '"') inString = !inString;
					else if (inString) continue;
					else if (c == '(') depth++;
					else if (c == ')' && --depth == 0) return i;
				}
				throw new Exception("ZXCode: ')' expected in: " + code);
			}

			private bool Accept(string token) {
				if (string.CompareOrdinal(code, position, token, 0, token.Length) != 0) return false;
				position += token.Length;
				return true;
			}
		}
	}
}
