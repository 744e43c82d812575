/*
 * Turns a command line, given as one string or as an argument array, into an object of the first
 * supplied type that fits it. Text is split with the Windows shell rules. The arguments become
 * dash-dash, option and value tokens, and each candidate type is matched by odltk.dxkax against
 * its own fresh stack of those tokens. ValueParser converts the value tokens into typed property
 * values, and the vpvyg subclasses at the end describe individual errors. ParserSettings.Default
 * is a shared read-only instance, so changed settings need a new ParserSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Net;

namespace cirmf
{
	public class CommandLineParser
	{

		[DllImport("shell32.dll", SetLastError = true)]
		private static extern IntPtr CommandLineToArgvW([MarshalAs(UnmanagedType.LPWStr)] string lpCmdLine, out int pNumArgs);

		/// <summary>
		/// Blank or null input returns an empty array without calling into shell32. Otherwise the
		/// native call returns a block of count pointers to UTF-16 strings. Each pointer is read at
		/// offset i * IntPtr.Size, and the block is freed in the finally even if marshaling throws.
		/// </summary>
		private static string[] SplitCommandLine(string commandLine)
		{
			if (string.IsNullOrWhiteSpace(commandLine))
			{
				return new string[0];
			}

			int count;
			IntPtr argv = CommandLineToArgvW(commandLine, out count);
			if (argv == IntPtr.Zero)
			{
				// The parameterless Win32Exception picks up the last Win32 error, which is
				// recorded because the import sets SetLastError = true.
				throw new Win32Exception();
			}
			try
			{
				string[] args = new string[count];
				for (int i = 0; i < args.Length; i++)
				{
					IntPtr arg = Marshal.ReadIntPtr(argv, i * IntPtr.Size);
					args[i] = Marshal.PtrToStringUni(arg);
				}

				return args;
			}
			finally
			{
				Marshal.FreeHGlobal(argv);
			}
		}

		/// <summary>
		/// The overloads chain from a single string, through splitting, to the string array form,
		/// which does the actual work.
		/// </summary>
		public static ParseResult Parse(Type[] types, string commandLine)
		{
			return Parse(types, commandLine, ParserSettings.Default);
		}

		public static ParseResult Parse(Type[] types, string commandLine, ParserSettings settings)
		{
			string[] args = SplitCommandLine(commandLine);
			return Parse(types, args, settings);
		}

		private static object CreateInstance(kudpy candidate)
		{
			return candidate.ryuwz();
		}

		public static ParseResult Parse(Type[] types, string[] args)
		{
			return Parse(types, args, ParserSettings.Default);
		}

		/// <summary>
		/// Tokens are made once, but each type gets its own stack from ToStack, so matching one
		/// type consumes nothing for the next. The first candidate with luocz set is returned at
		/// once as a bgdfy. Otherwise candidates carrying any hqzpa or lcbao error are dropped, as
		/// are those with ntkki of 0 unless only one type was given. The first remaining one with
		/// the highest ntkki wins. Example: three types scoring 0, 3 and 3 with no such errors: the
		/// first is dropped and the second is returned.
		/// </summary>
		public static ParseResult Parse(Type[] types, string[] args, ParserSettings settings)
		{
			Token[] tokens = Token.Tokenize(args);
			IList<kudpy> candidates = new List<kudpy>();
			foreach (Type type in types)
			{
				kudpy candidate = odltk.dxkax(type, Token.ToStack(tokens), settings);
				if (candidate.luocz)
				{
					return new bgdfy(CreateInstance(candidate), new ReadOnlyCollection<vpvyg>(candidate.iflvs));
				}
				candidates.Add(candidate);
			}
			candidates = (from c in candidates
							where !c.szpkt.Any(error => error is hqzpa)
							where !c.szpkt.Any(error => error is lcbao)
							where c.ntkki > 0 || c.luocz || types.Length == 1
							select c).ToArray();
			if (candidates.Count == 0)
			{
				return new jbada();
			}
			// Max throws on an empty sequence; the Count check above returns before that can
			// happen.
			int bestScore = candidates.Max(t => t.ntkki);
			candidates = (from c in candidates
							where c.ntkki == bestScore
							select c).ToArray();
			if (candidates.Count > 0)
			{
				return new jbada(candidates[0], CreateInstance(candidates[0]));
			}
			return new jbada();
		}
	}

	/// <summary>
	/// The parsed object is fixed at construction and exposed only through the read-only Value
	/// property.
	/// </summary>
	public abstract class ParseResult
	{
		private readonly object value;
		protected ParseResult(object value)
		{
			this.value = value;
		}
		public object Value
		{
			get
			{
				return value;
			}
		}
	}

	/// <summary>
	/// Defaults are CaseSensitive false, AllowNonCanonicalNames true and AutoHelp true. Setting any
	/// property on Default throws, so callers that need other values create their own instance.
	/// </summary>
	public class ParserSettings
	{
		private bool isReadOnly;

		public static ParserSettings Default
		{
			get
			{
				return defaultSettings;
			}
		}

		/// <summary>
		/// The initializer sets the private flag rather than any property, so this instance keeps
		/// the field defaults and locks itself after construction.
		/// </summary>
		private static readonly ParserSettings defaultSettings = new ParserSettings { isReadOnly = true };

		private bool caseSensitive;

		public bool CaseSensitive
		{
			get
			{
				return caseSensitive;
			}
			set
			{
				caseSensitive = EnsureWritable(value);
			}
		}

		public bool AllowNonCanonicalNames
		{
			get
			{
				return allowNonCanonicalNames;
			}
			set
			{
				allowNonCanonicalNames = EnsureWritable(value);
			}
		}
		private bool allowNonCanonicalNames = true;

		public bool AutoHelp
		{
			get
			{
				return autoHelp;
			}
			set
			{
				autoHelp = EnsureWritable(value);
			}
		}
		private bool autoHelp = true;

		/// <summary>
		/// EnsureWritable returns the value it was given, so each setter can check and assign in
		/// one expression. When read-only it throws before the field changes.
		/// </summary>
		private T EnsureWritable<T>(T value)
		{
			if (isReadOnly)
			{
				throw new InvalidOperationException("Property is read-only.");
			}
			return value;
		}
	}
	/// <summary>
	/// The Try methods return false and default(T) on an empty stack instead of throwing as
	/// Stack.Peek and Stack.Pop do.
	/// </summary>
	public static class StackExtensions
	{
		public static bool TryPeek<T>(this Stack<T> stack, out T result)
		{
			if (stack.Count > 0)
			{
				result = stack.Peek();
				return true;
			}
			result = default(T);
			return false;
		}

		public static bool TryPop<T>(this Stack<T> stack, out T result)
		{
			if (stack.Count > 0)
			{
				result = stack.Pop();
				return true;
			}
			result = default(T);
			return false;
		}

		public static bool TryPeekAs<T, TElement>(this Stack<T> stack, out TElement result) where TElement : T
		{
			T top;
			if (stack.TryPeek(out top) && top is TElement element)
			{
				result = element;
				return true;
			}
			result = default(TElement);
			return false;
		}

		/// <summary>
		/// TryPopAs peeks first, so a top element of another type stays on the stack for the next
		/// reader; only a matching element is removed.
		/// </summary>
		public static bool TryPopAs<T, TElement>(this Stack<T> stack, out TElement result) where TElement : T
		{
			if (stack.TryPeekAs(out result))
			{
				stack.Pop();
				return true;
			}
			return false;
		}

		public static TElement PopAs<T, TElement>(this Stack<T> stack) where TElement : T
		{
			TElement element;
			if (stack.TryPopAs(out element))
			{
				return element;
			}
			throw new InvalidOperationException("Stack is empty or the element on top is not of specified type.");
		}
	}
	internal static class NameExtensions
	{
		/// <summary>
		/// Converts a <c>PascalCase</c> name into a <c>dash-separated</c> name.
		/// </summary>
		/// <param name="name">The <c>PascalCase</c> name.</param>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		public static string ToDashSeparated(this string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException();
			}

			// Strings of zero or one character are only lowercased; an empty string comes back
			// empty.
			if (name.Length <= 1)
			{
				return name.ToLowerInvariant();
			}

			// The extra 5 characters are room for dashes; the builder grows if more are needed.
			StringBuilder builder = new StringBuilder(name.Length + 5);
			AppendLower(name[0], builder);
			// A dash goes before an uppercase letter when the previous letter is lowercase or the
			// next one is lowercase, so acronyms stay together. Example: "HttpURLValue" gives
			// "http-url-value", with dashes before U (after p) and V (before a). The first
			// character never gets a dash.
			for (int i = 1; i < name.Length; i++)
			{
				if (char.IsUpper(name[i]))
				{
					bool nextIsLower = i + 1 != name.Length && char.IsLower(name[i + 1]);
					if (char.IsLower(name[i - 1]) || nextIsLower)
					{
						builder.Append('-');
					}
				}
				AppendLower(name[i], builder);
			}
			return builder.ToString();
		}

		private static void AppendLower(char c, StringBuilder builder)
		{
			builder.Append(char.ToLowerInvariant(c));
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class ArgumentAttribute : Attribute
	{
		private readonly string name;

		private readonly int position;

		private string helpText;

		/// <summary>
		/// The name is required, while position defaults to 0. Property is internal and is not set
		/// here.
		/// </summary>
		public ArgumentAttribute(string name, int position = 0)
		{
			this.name = name ?? throw new ArgumentNullException(nameof(name));
			this.position = position;
		}

		public string HelpText
		{
			get
			{
				return helpText;
			}
			set
			{
				helpText = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public int Position
		{
			get
			{
				return position;
			}
		}

		internal System.Reflection.PropertyInfo Property { get; set; }

		/// <summary>
		/// Gets or sets whether the option is required.
		/// </summary>
		/// <value>Default is <see langword="false" />.</value>
		public bool Required { get; set; } = false;
	}

	/// <summary>
	/// Each TryParse step reads from the top of the token stack. It returns vsiod when a value is
	/// produced, pxaqh when a conversion fails, and jqcdi when no value token is on top, in which
	/// case nothing is consumed. The order of the type checks decides which branch a type takes.
	/// </summary>
	internal static class ValueParser
	{
		private static readonly Type[] NumericTypes = new[]
		{
			typeof(byte), typeof(sbyte),
			typeof(short), typeof(ushort),
			typeof(int), typeof(uint),
			typeof(long), typeof(ulong),
			typeof(float), typeof(double),
			typeof(decimal),
			typeof(DateTime)
		};
		private static readonly Type[] TextTypes = new[]{ typeof(string), typeof(char) };

		private static readonly Type[] ConvertibleTypes = NumericTypes.Union(TextTypes).ToArray();

		private static readonly Type[] CollectionTypes = new[]
		{
			typeof(List<>), typeof(IList<>), typeof(IEnumerable<>), typeof(ICollection<>)
		};

		/// <summary>
		/// Both patterns are anchored and ignore case, so "Enabled" and "DISABLE" match but "y" or
		/// "truthy" do not.
		/// </summary>
		private static readonly Regex TrueRegex = new Regex(@"^(true|1|on|yes|enable[d]?)$",RegexOptions.Compiled | RegexOptions.IgnoreCase);
		private static readonly Regex FalseRegex = new Regex(@"^(false|0|off|no|disable[d]?)$",RegexOptions.Compiled | RegexOptions.IgnoreCase);

		public static yjbzn TryParse(Stack<Token> tokens, System.Reflection.PropertyInfo property, Type type, out object value)
		{
			value = null;

			// Whether chgrz is present on the property decides how a bool is read.
			chgrz valueAttribute = property.GetCustomAttribute<chgrz>();

			if (type != null)
			{
				// Conversion uses the invariant culture whatever the machine's culture is. For
				// char, Convert needs a one-character string, and any other length counts as a
				// failure (pxaqh).
				if (ConvertibleTypes.Contains(type))
				{
					return TryParseNext(x => Convert.ChangeType(x, type, CultureInfo.InvariantCulture),
						out value, tokens);
				}
				if (type.IsEnum)
				{
					// Enum names are matched regardless of case.
					return TryParseNext(x => Enum.Parse(type, x, true),
						out value, tokens);
				}
				if (type == typeof(bool))
				{
					// Without chgrz, a bool is a flag: being present means true and no token is
					// consumed. With chgrz, the next value must match one of the regexes. Any
					// other text throws, and TryParseNext turns that into pxaqh.
					if (valueAttribute == null)
					{
						value = true;
						return yjbzn.vsiod;
					}
					return TryParseNext(x =>
						{
							if (TrueRegex.IsMatch(x)) return true;
							if (FalseRegex.IsMatch(x)) return false;
							throw new ArgumentException("Valid arguments are true/false, on/off, 1/0 or yes/no");
						},
						out value, tokens);
				}
				// qsczi<T> is built through a non-public constructor. A parsed inner value gives
				// (true, true, value). No value token gives (true, false, default), which is
				// zeroed for value types and null otherwise. Only an inner failure is passed up,
				// so a missing value still counts as vsiod here.
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(qsczi<>))
				{
					Type innerType = type.GetGenericArguments()[0];
					yjbzn innerResult = TryParse(tokens, property, innerType, out object innerValue);
					switch (innerResult)
					{
					case yjbzn.vsiod:
						value = Activator.CreateInstance(type,
							BindingFlags.NonPublic | BindingFlags.Instance,
							null, new[]{ true, true, innerValue }, CultureInfo.InvariantCulture);
						break;
					case yjbzn.jqcdi:
						value = Activator.CreateInstance(type,
							BindingFlags.NonPublic | BindingFlags.Instance,
							null, new[]{ true, false, innerType.IsValueType ? Activator.CreateInstance(innerType) : null }, CultureInfo.InvariantCulture);
						break;
					default:
						return yjbzn.pxaqh;
					}
					return yjbzn.vsiod;
				}
				if (type == typeof(Version))
				{
					// Version.Parse needs at least major.minor, so "1" fails with pxaqh.
					return TryParseNext(Version.Parse, out value, tokens);
				}
				if (type == typeof(IPAddress))
				{
					return TryParseNext(IPAddress.Parse, out value, tokens);
				}

				if (type.IsArray)
				{
					Type elementType = type.GetElementType();
					// char[] takes the characters of a single value token. With no token it yields
					// an empty array, still as vsiod.
					if (elementType == typeof(char))
					{
						if (tokens.TryPopAs(out ValueToken valueToken))
						{
							value = valueToken.Value.ToCharArray();
						}
						else
						{
							value = new char[0];
						}
						return yjbzn.vsiod;
					}
					var items = new List<object>();
					// Elements are read until no value token is left on top, that is an option, a
					// "--" token or the end; an element that takes no token (a plain bool) is kept
					// and ends it. An element that fails to parse fails the whole array with
					// pxaqh.
					int before = tokens.Count;
					yjbzn itemResult;
					while ((itemResult = TryParse(tokens, property, elementType, out object item)) != yjbzn.jqcdi)
					{
						if (itemResult == yjbzn.pxaqh)
							return yjbzn.pxaqh;
						items.Add(item);
						if (tokens.Count >= before)
							break;
						before = tokens.Count;
					}
					// The array is built even with zero items, so an array never reports jqcdi.
					// Example: with "a b --x" on top, a string[] gets ["a", "b"] and stops at the
					// option token.
					Array array = Array.CreateInstance(elementType ?? throw new InvalidOperationException($"Element type of {type} is null"), items.Count);
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(items[i], i);
					}
					value = array;
					return yjbzn.vsiod;
				}
				// Collections are parsed as an array of the element type and copied into a
				// List<T>, which implements all four listed interfaces. Because the array branch
				// never returns jqcdi, only failure is checked.
				if (type.IsGenericType && CollectionTypes.Contains(type.GetGenericTypeDefinition()))
				{
					Type listType = typeof(List<>).MakeGenericType(type.GenericTypeArguments);
					if (TryParse(tokens, property, type.GenericTypeArguments[0].MakeArrayType(), out var elements) == yjbzn.pxaqh)
						return yjbzn.pxaqh;
					value = Activator.CreateInstance(listType, elements);
					return yjbzn.vsiod;
				}
				// The underlying result is passed through unchanged. When no value is read, value
				// stays null.
				if (Nullable.GetUnderlyingType(type) != null)
				{
					Type underlyingType = Nullable.GetUnderlyingType(type);
					var underlyingResult = TryParse(tokens, property, underlyingType, out object underlyingValue);
					if (underlyingResult == yjbzn.vsiod)
					{
						value = Activator.CreateInstance(type, underlyingValue);
					}
					return underlyingResult;
				}
				// The F# option type is recognised by name, so no F# assembly reference is needed.
				// It is constructed from the parsed value, and with no value the result stays
				// null, which is how F# represents None.
				if (type.FullName.StartsWith("Microsoft.FSharp.Core.FSharpOption`1"))
				{
					Type optionType = type.GenericTypeArguments[0];
					var optionResult = TryParse(tokens, property, optionType, out object optionValue);
					if (optionResult == yjbzn.vsiod)
					{
						value = Activator.CreateInstance(type, optionValue);
					}
					return optionResult;
				}
			}

			// This is reached for a null type and for any type that no branch above handles.
			throw new NotSupportedException($"Type {type} is not supported.");
		}

		/// <summary>
		/// The token is popped before parse runs, so a value that fails still consumes its token.
		/// Any exception thrown by parse is reported as pxaqh.
		/// </summary>
		private static yjbzn TryParseNext<T>(Func<string, T> parse, out T value, Stack<Token> tokens)
		{
			if (tokens.TryPopAs(out ValueToken valueToken))
			{
				try
				{
					value = parse(valueToken.Value);
				}
				catch
				{
					value = default(T);
					return yjbzn.pxaqh;
				}

				return yjbzn.vsiod;
			}
			value = default(T);
			return yjbzn.jqcdi;
		}
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class OptionAttribute : NamedAttribute
	{
		private System.Reflection.PropertyInfo property;

		public OptionAttribute(string name)
			: base(name)
		{
		}

		internal System.Reflection.PropertyInfo Property
		{
			get
			{
				return property;
			}
			set
			{
				property = value;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
	public class VerbAttribute : NamedAttribute
	{
		public VerbAttribute(string name)
			: base(name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(nameof(name));
			}
		}
	}

	/// <summary>
	/// Name can only be reassigned from inside this assembly. Index is publicly settable and starts
	/// at 0.
	/// </summary>
	public abstract class NamedAttribute : Attribute
	{
		private string helpText;

		private string name;

		protected NamedAttribute(string name)
		{
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		public string HelpText
		{
			get
			{
				return helpText;
			}
			set
			{
				helpText = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			internal set
			{
				name = value;
			}
		}

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		private int index;
	}

	/// <summary>
	/// The private constructor and static instance make every dash-dash token the same object, so
	/// reference equality identifies it.
	/// </summary>
	public class DashDashToken : Token
	{
		private DashDashToken() { }

		public static DashDashToken Instance
		{
			get
			{
				return instance;
			}
		}

		private static readonly DashDashToken instance = new DashDashToken();
	}

	public class OptionToken : Token
	{
		private wyaqy kind;

		private string name;

		public OptionToken(string name, wyaqy kind)
		{
			Name = name;
			Kind = kind;
		}

		public wyaqy Kind
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Arguments containing whitespace are never options, so a quoted "-a b" stays a value.
		/// "--name" gives one zzixe token holding everything after the dashes. "-abc" gives three
		/// ajyyx tokens a, b and c, and likewise "-5" gives a token named 5. A lone "-" is not an
		/// option. The short-form result is a lazy query that is enumerated when Tokenize adds it.
		/// </summary>
		public static bool TryParse(string arg, out IEnumerable<OptionToken> tokens)
		{
			tokens = null;
			if (arg.Any(char.IsWhiteSpace))
			{
				return false;
			}

			if (arg.StartsWith("--"))
			{
				var token =  new OptionToken(arg.Substring("--".Length), wyaqy.zzixe);
				tokens = new[] { token };
				return true;
			}

			if (arg.StartsWith("-") && arg.Length > 1)
			{
				tokens =
					from c in arg.Skip("-".Length)
					select new OptionToken(c.ToString(), wyaqy.ajyyx);
				return true;
			}

			return false;
		}

		/// <summary>
		/// zzixe names are shown with "--", and every other kind with "-".
		/// </summary>
		public string DisplayName
		{
			get
			{
				switch (Kind)
				{
				case wyaqy.zzixe:
					return "--" + Name;
				default:
					return "-" + Name;
				}
			}
		}
	}

	public abstract class Token
	{
		/// <summary>
		/// After the first "--" every argument becomes a value token, even one that starts with a
		/// dash. A later "--" is checked first, so it still yields DashDashToken. Example: ["-v",
		/// "--out", "x", "--", "-y"] gives option v, option out, value x, dash-dash, value "-y".
		/// </summary>
		public static Token[] Tokenize(string[] args)
		{
			var tokens = new List<Token>();
			bool valuesOnly = false;
			foreach (var arg in args)
			{
				if (arg == "--")
				{
					tokens.Add(DashDashToken.Instance);
					valuesOnly = true;
				}
				else if (valuesOnly)
				{
					tokens.Add(new ValueToken(arg));
				}
				else if (OptionToken.TryParse(arg, out var optionTokens))
				{
					tokens.AddRange(optionTokens);
				}
				else
				{
					tokens.Add(new ValueToken(arg));
				}
			}
			return tokens.ToArray();
		}

		public static Stack<Token> ToStack(IEnumerable<Token> tokens)
		{
			// The Stack constructor pushes in enumeration order, so reversing leaves the first
			// token on top. Each call builds a fresh stack.
			return new Stack<Token>(tokens.Reverse());
		}
	}

	public class ValueToken : Token
	{
		private string value;

		public ValueToken(string value)
		{
			Value = value;
		}

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}
	}

	public static class FSharpTypeExtensions
	{
		private const string CompilationMappingAttributeName = "Microsoft.FSharp.Core.CompilationMappingAttribute";

		/// <summary>
		/// SingleOrDefault throws if the type carries more than one mapping attribute. Otherwise
		/// the type counts as a record only when the single constructor argument is a
		/// SourceConstructFlags equal to 2.
		/// </summary>
		public static bool IsFSharpRecord(this Type type)
		{
			var mapping = type.CustomAttributes.SingleOrDefault(a => a.AttributeType.FullName == CompilationMappingAttributeName);
			if (mapping == null)
			{
				return false;
			}

			if (mapping.ConstructorArguments.Count != 1)
			{
				return false;
			}

			if (mapping.ConstructorArguments[0].ArgumentType.FullName != "Microsoft.FSharp.Core.SourceConstructFlags")
			{
				return false;
			}

			return ((int)mapping.ConstructorArguments[0].Value) == 2;
		}

		/// <summary>
		/// CreateWithDefaults needs exactly one public constructor, and Single throws otherwise.
		/// Class and interface parameters get null, and value-type parameters get a
		/// zero-initialised instance.
		/// </summary>
		public static object CreateWithDefaults(this Type type)
		{
			var constructor = type.GetConstructors().Single();
			var parameters = constructor.GetParameters();
			var arguments = new object[parameters.Length];
			for (int i = 0; i < arguments.Length; i++)
			{
				var parameter = parameters[i];
				arguments[i] = (parameter.ParameterType.IsInterface || parameter.ParameterType.IsClass) ? null : Activator.CreateInstance(parameter.ParameterType);
			}
			return constructor.Invoke(arguments);
		}
	}

	public class InvalidValueError : vpvyg
	{
		private readonly vtuqk descriptor;

		public InvalidValueError(vtuqk desc)
		{
			descriptor = desc ?? throw new ArgumentNullException(nameof(desc));
		}

		public vtuqk Descriptor
		{
			get
			{
				return descriptor;
			}
		}

		/// <summary>
		/// The message reads the name through Descriptor.fzmmr.iuhmk, so that chain must be
		/// non-null when the error is displayed.
		/// </summary>
		public override string ToString()
		{
			return "Value of option '" + Descriptor.fzmmr.iuhmk + "' is invalid.";
		}
	}

	public class UnexpectedOptionValueError : vpvyg
	{
		private readonly vtuqk option;

		private readonly OptionToken token;

		private readonly string value;

		/// <summary>
		/// The option and the token are required, but the value may be null, in which case the
		/// message ends after the colon.
		/// </summary>
		public UnexpectedOptionValueError(OptionToken token, vtuqk option, string value)
		{
			this.option = option ?? throw new ArgumentNullException(nameof(option));
			this.token = token ?? throw new ArgumentNullException(nameof(token));
			this.value = value;
		}

		public vtuqk Option
		{
			get
			{
				return option;
			}
		}

		public OptionToken Token
		{
			get
			{
				return token;
			}
		}

		public string Value
		{
			get
			{
				return value;
			}
		}

		public override string ToString()
		{
			return "Unexpected value for option " + Token.DisplayName + ": " + Value;
		}
	}

	public class UnexpectedValueError : vpvyg
	{
		private readonly string value;

		public UnexpectedValueError(string value)
		{
			this.value = value ?? throw new ArgumentNullException(nameof(value));
		}

		public string Value
		{
			get
			{
				return value;
			}
		}

		public override string ToString()
		{
			return "Unexpected value '" + Value + "'";
		}
	}

	public class UnexpectedVerbError : vpvyg
	{
		private readonly string verb;

		/// <summary>
		/// A null verb is accepted and shows as '' in the message.
		/// </summary>
		public UnexpectedVerbError(string verb)
		{
			this.verb = verb;
		}

		public string Verb
		{
			get
			{
				return verb;
			}
		}

		public override string ToString()
		{
			return "Unexpected verb '" + Verb + "'";
		}
	}

	public class NonCanonicalNameError : vpvyg
	{
		private readonly string canonicalName;

		private readonly string usedName;

		/// <summary>
		/// Both names are required, and the message shows the canonical name next to the one
		/// actually supplied.
		/// </summary>
		public NonCanonicalNameError(string canonicalName, string usedName)
		{
			this.canonicalName = canonicalName ?? throw new ArgumentNullException(nameof(canonicalName));
			this.usedName = usedName ?? throw new ArgumentNullException(nameof(usedName));
		}

		public string CanonicalName
		{
			get
			{
				return canonicalName;
			}
		}

		public string UsedName
		{
			get
			{
				return usedName;
			}
		}

		public override string ToString()
		{
			return "Option '" + CanonicalName + "' not in canonical form. Supplied name was '" + UsedName + "'.";
		}
	}
}
