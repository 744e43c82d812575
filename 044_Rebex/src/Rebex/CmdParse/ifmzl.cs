/*
 * Turns command-line input into tokens and then into an object of one of several candidate types.
 * A raw command line is first split into arguments by the Windows shell32 routine. Arguments are
 * then tokenized: "--name" becomes a long option, "-abc" becomes one short option per character,
 * and everything after "--" becomes a plain value. For each type in turn, TypeMapper.Map gets a
 * fresh stack of the same tokens, with the first token on top. ValueReader pops value tokens off
 * that stack and converts them to property types. The first mapping that succeeds is returned;
 * otherwise the highest-scoring surviving mapping is reported as a failure.
 */
namespace Rebex.CmdParse
{
	/// <summary>
	/// Pairs an OptionAttribute with its type and decides whether a parsed option token names this
	/// option.
	/// </summary>
	public class OptionDescriptor : MemberDescriptor
    {
        private readonly OptionAttribute _attribute;

        public OptionDescriptor(OptionAttribute attr, System.Type type) : base(type)
        {
	        this._attribute = attr ?? throw new System.ArgumentNullException("attr");
        }

        public OptionAttribute Attribute
        {
	        get
	        {
		        return this._attribute;
	        }
        }

        public System.Reflection.PropertyInfo Property
        {
	        get
	        {
		        return this.Attribute.Property;
	        }
        }

        public bool Required
        {
	        get
	        {
		        return this.Attribute.Required;
	        }
        }

        /// <summary>
        /// A required option weighs ten times as much as an optional one (10 against 1).
        /// </summary>
        internal int Weight
        {
	        get
	        {
		        return this.Required ? 10 : 1;
	        }
        }

        /// <summary>
        /// Throws on a null token and on any token kind other than ShortName or LongName.
        /// </summary>
        public bool IsMatch(OptionToken token, bool caseSensitive, bool ignoreDashes)
        {
	        if (token == null)
	        {
		        throw new System.ArgumentNullException("token");
	        }

	        switch (token.Kind)
	        {
	        case OptionKind.ShortName:
		        // Short names are always compared ordinally, ignoring both flags, so token "v"
		        // matches ShortName 'v' but not 'V'.
		        return string.Equals(token.Value, this.Attribute.ShortName.ToString(), System.StringComparison.Ordinal);

	        case OptionKind.LongName:
		        // An option without a long name can never match a long token.
		        if (this.Attribute.LongName == null)
		        {
			        return false;
		        }

		        System.StringComparison comparison = caseSensitive ?
				        System.StringComparison.Ordinal :
				        System.StringComparison.OrdinalIgnoreCase;
		        // With ignoreDashes, every dash is stripped on both sides, so token "dry-run" and
		        // LongName "dryrun" both compare as "dryrun" and match.
		        return ignoreDashes ?
				        string.Equals(
						        token.Value.Replace("-", ""),
						        this.Attribute.LongName.Replace("-", ""),
						        comparison) :
				        string.Equals(token.Value, this.Attribute.LongName, comparison);

	        default:
		        throw new System.NotSupportedException();
	        }
        }
    }

    /// <summary>
    /// Successful parse result; warnings must be non-null but may be empty.
    /// </summary>
    public class ParserSuccess : ParserResult
    {
	    private readonly System.Collections.Generic.IReadOnlyCollection<ParserWarning> _warnings;

	    public ParserSuccess(object value, System.Collections.Generic.IReadOnlyCollection<ParserWarning> warnings) :
		    base(value)
	    {
		    this._warnings = warnings ?? throw new System.ArgumentNullException("warnings");
	    }

	    public System.Collections.Generic.IReadOnlyCollection<ParserWarning>
	        Warnings
	    {
		    get
		    {
			    return this._warnings;
		    }
	    }
    }

    public class Parser
    {
		/// <summary>
		/// Blank or whitespace-only input returns an empty array without a native call; otherwise
		/// quoting and escaping follow the rules of CommandLineToArgvW.
		/// </summary>
		private static string[] SplitCommandLine(string commandLine)
		{
			if (System.String.IsNullOrWhiteSpace(commandLine))
			{
				return new string[0];
			}

			System.IntPtr ptr = Parser.CommandLineToArgvW(commandLine, out int num);
			// A zero pointer means the native call failed; the parameterless Win32Exception picks
			// up the last error, which SetLastError = true preserves.
			if (ptr == System.IntPtr.Zero)
			{
				throw new System.ComponentModel.Win32Exception();
			}

			string[] result;
			try
			{
				// The native block is an array of num pointers to UTF-16 strings, so pointer i is
				// read at byte offset i * IntPtr.Size and copied into a managed string.
				string[] array = new string[num];
				for (int i = 0; i < array.Length; i++)
				{
					System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr, i * System.IntPtr.Size);
					array[i] = System.Runtime.InteropServices.Marshal.PtrToStringUni(intPtr);
				}

				result = array;
			}
			finally
			{
				// Runs in finally so the native block is released even if copying a string throws;
				// all strings are managed copies by then.
				System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
			}

			return result;
		}

		[System.Runtime.InteropServices.DllImport("shell32.dll",
				EntryPoint = "CommandLineToArgvW",
				SetLastError = true)]
		private static extern System.IntPtr CommandLineToArgvW(
				[System.Runtime.InteropServices.MarshalAs(
						System.Runtime.InteropServices.UnmanagedType.LPWStr)]
				string lpCmdLine,
				out int pNumArgs);

        /// <summary>
        /// Uses ParserOptions.Default, which is frozen.
        /// </summary>
        public static ParserResult ParseCommandLine(
	        System.Type[] types, string commandLine)
        {
	        return Parser.ParseCommandLine(types, commandLine, ParserOptions.Default);
        }
        /// <summary>
        /// Needs shell32.dll to split the line, so it works only where that library exists;
        /// ParseArguments skips splitting.
        /// </summary>
        public static ParserResult ParseCommandLine(
	        System.Type[] types, string commandLine, ParserOptions options)
        {
	        string[] args = Parser.SplitCommandLine(commandLine);
	        return Parser.ParseArguments(types, args, options);
        }
        private static object CreateResultObject(TypeMapping mapping)
        {
	        return mapping.CreateObject();
        }

        public static ParserResult ParseArguments(
	        System.Type[] types, string[] args)
        {
	        return Parser.ParseArguments(types, args, ParserOptions.Default);
        }
        /// <summary>
        /// Tokenizes once and tries the types in array order, returning the first one that maps
        /// fully together with its warnings.
        /// </summary>
        public static ParserResult ParseArguments(
	        System.Type[] types, string[] args, ParserOptions options)
        {
	        Token[] tokens = Token.Tokenize(args);
	        System.Collections.Generic.IList<TypeMapping> list =
			        new System.Collections.Generic.List<TypeMapping>();
	        foreach (System.Type type in types)
	        {
		        // Each type gets a new stack built from the same token array, so tokens consumed
		        // by one mapping attempt do not affect the next.
		        TypeMapping mapping = TypeMapper.Map(
				        type, Token.ToStack(tokens), options);
		        if (mapping.IsSuccess)
		        {
			        return new ParserSuccess(
					        Parser.CreateResultObject(mapping),
					        new System.Collections.ObjectModel.ReadOnlyCollection<ParserWarning>(mapping.Warnings));
		        }

		        list.Add(mapping);
	        }

	        // Failed mappings are discarded if they reported a missing value or an unknown option.
	        // A zero score is tolerated only when there is a single candidate type, so that type's
	        // failure can still be reported.
	        list = System.Linq.Enumerable.ToArray<TypeMapping>(
			        System.Linq.Enumerable.Where<TypeMapping>(
					        System.Linq.Enumerable.Where<TypeMapping>(
							        System.Linq.Enumerable.Where<TypeMapping>(
									        list,
									        m => !System.Linq.Enumerable.Any<ParserWarning>(m.Issues, w => w is MissingValueWarning)),
							        m => !System.Linq.Enumerable.Any<ParserWarning>(m.Issues, w => w is UnknownOptionWarning)),
					        m => m.Score > 0 || m.IsSuccess || types.Length == 1));

	        // No candidate survived, so the failure carries no mapping.
	        if (list.Count == 0)
	        {
		        return new ParserFailure();
	        }

	        // Keeps only the mappings with the top score. Where and ToArray keep input order, so
	        // on a tie list[0] is the earliest of the tied types in the types array.
	        int maxScore = System.Linq.Enumerable.Max<TypeMapping>(
			        list, m => m.Score);
	        list = System.Linq.Enumerable.ToArray<TypeMapping>(
			        System.Linq.Enumerable.Where<TypeMapping>(
					        list,
					        m => m.Score == maxScore));

	        if (list.Count > 0)
	        {
		        // The failure still carries the best mapping and an object built from it, so
		        // callers can inspect what was partly parsed.
		        return new ParserFailure(list[0], Parser.CreateResultObject(list[0]));
	        }

	        return new ParserFailure();
        }
    }

    /// <summary>
    /// Common base for parse results and holds the produced object.
    /// </summary>
    public abstract class ParserResult
    {
	    private readonly object _value;

	    protected ParserResult(object value)
	    {
		    this._value = value;
	    }

	    public object Value
	    {
		    get
		    {
			    return this._value;
		    }
	    }
    }

    /// <summary>
    /// On the shared Default instance every setter throws, so callers must create their own
    /// instance to change anything. A new instance starts case-insensitive, ignoring dashes and
    /// ignoring unknown options.
    /// </summary>
    public class ParserOptions
    {
        /// <summary>
        /// The object initializer sets _isFrozen after construction, so the default field
        /// initializers still apply to this instance.
        /// </summary>
        private static readonly ParserOptions s_default = new ParserOptions { _isFrozen = true };

        public static ParserOptions Default
        {
	        get
	        {
		        return ParserOptions.s_default;
	        }
        }

        private bool _isFrozen;

        private bool _caseSensitive;
        public bool CaseSensitive
        {
	        get
	        {
		        return this._caseSensitive;
	        }
	        set
	        {
		        this._caseSensitive =
				        this.EnsureNotFrozen<bool>(value);
	        }
        }
        private bool _ignoreDashes = true;
        public bool IgnoreDashes
        {
	        get
	        {
		        return this._ignoreDashes;
	        }
	        set
	        {
		        this._ignoreDashes =
				        this.EnsureNotFrozen<bool>(value);
	        }
        }

        private bool _ignoreUnknownOptions = true;
        public bool IgnoreUnknownOptions
        {
	        get
	        {
		        return this._ignoreUnknownOptions;
	        }
	        set
	        {
		        this._ignoreUnknownOptions =
				        this.EnsureNotFrozen<bool>(value);
	        }
        }

        /// <summary>
        /// Returns the value unchanged so each setter can check and assign in one expression;
        /// throws InvalidOperationException once frozen.
        /// </summary>
        private T EnsureNotFrozen<T>(T value)
        {
	        if (this._isFrozen)
	        {
		        throw new System.InvalidOperationException("Property is read-only.");
	        }
	        return value;
        }
    }

    /// <summary>
    /// Stack helpers whose Try forms return false instead of throwing on an empty stack or a top
    /// element of the wrong type.
    /// </summary>
    public static class StackExtensions
    {
	    public static bool TryPeek<T>(this System.Collections.Generic.Stack<T> stack,
			    out T element)
	    {
		    if (stack.Count > 0)
		    {
			    element = stack.Peek();
			    return true;
		    }

		    element = default(T);
		    return false;
	    }

	    public static bool TryPop<T>(this System.Collections.Generic.Stack<T> stack,
			    out T element)
	    {
		    if (stack.Count > 0)
		    {
			    element = stack.Pop();
			    return true;
		    }

		    element = default(T);
		    return false;
	    }

	    /// <summary>
	    /// Leaves the stack unchanged. A null top element fails the is test, so it returns false.
	    /// </summary>
	    public static bool TryPeekAs<T, TElement>(
			    this System.Collections.Generic.Stack<T> stack,
			    out TElement element)
			    where TElement : T
	    {
		    T elem;
		    if (stack.TryPeek(out elem) && elem is TElement)
		    {
			    TElement elem2 = (TElement)(object)elem;
			    element = elem2;
			    return true;
		    }

		    element = default(TElement);
		    return false;
	    }

		public static bool TryPopAs<T, TElement>(
				this System.Collections.Generic.Stack<T> stack,
				out TElement element)
				where TElement : T
        {
	        // Pops only after the type check passes, so a mismatched top element stays in place.
	        if (stack.TryPeekAs<T, TElement>(out element))
	        {
		        stack.Pop();
		        return true;
	        }
	        return false;
        }

		/// <summary>
		/// Throws InvalidOperationException when the stack is empty or the top element is of
		/// another type.
		/// </summary>
		public static TElement PopAs<T,
				TElement>(this System.Collections.Generic.Stack<T> stack)
				where TElement : T
        {
	        if (stack.TryPopAs<T, TElement>(out TElement result))
	        {
		        return result;
	        }
	        throw new System.InvalidOperationException(
			        "Stack is empty or the element on top is not of specified type.");
        }
	}

	internal static class StringExtensions
	{
		/// <summary>
		/// Lower-cases the string and inserts a dash before each capital that starts a new word.
		/// For example, "PascalCase" becomes "pascal-case" and "IPAddress" becomes "ip-address";
		/// throws on null.
		/// </summary>
		public static string ToKebabCase(this string value)
		{
			if (value == null)
			{
				throw new System.ArgumentNullException();
			}

			// An empty or one-character string is only lower-cased.
			if (value.Length <= 1)
			{
				return value.ToLowerInvariant();
			}

			// The extra capacity of 5 is an initial guess for the dashes; the builder grows if
			// more are needed.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(value.Length + 5);
			AppendLower(value[0]);
			for (int i = 1; i < value.Length; i++)
			{
				if (char.IsUpper(value[i]))
				{
					// The bound check stops the last character from reading past the end.
					bool nextIsLower = i + 1 != value.Length && char.IsLower(value[i + 1]);
					// A dash goes before a capital that follows a lowercase letter, or one that is
					// followed by a lowercase letter. In "XMLHttp", M and L get no dash but H
					// does, giving "xml-http".
					if (char.IsLower(value[i - 1]) || nextIsLower)
					{
						builder.Append('-');
					}
				}

				AppendLower(value[i]);
			}

			return builder.ToString();

			void AppendLower(char c)
			{
				builder.Append(char.ToLowerInvariant(c));
			}
		}
	}

    /// <summary>
    /// Any value other than True or False, including Default, becomes null.
    /// </summary>
    public static class TriStateExtensions
    {
        public static System.Nullable<bool> ToNullableBoolean(this TriState value)
        {
            switch (value)
            {
            case TriState.True:
                return true;
            case TriState.False:
                return false;
            default:
                return null;
            }
        }
    }

	/// <summary>
	/// Checks a value against the base class's true names, then its false names, then this
	/// attribute's default names, all case-insensitive. If a word appears in more than one list,
	/// the earlier list wins.
	/// </summary>
	public class TriStateMappingAttribute : BooleanMappingAttribute
	{
		private readonly string[] _defaultNames;

		public TriStateMappingAttribute(params string[] defaultNames) :
			        base()
		{
			// At least one default name is needed, or no input could ever yield TriState.Default.
			if (defaultNames is null)
			{
				throw new System.ArgumentNullException("defaultNames");
			}
			if (defaultNames.Length == 0)
			{
				throw new System.ArgumentException(
						"At least one default name must be specified.",
						"defaultNames");
			}
			this._defaultNames = defaultNames;
		}

		public override MappingResult Map(string value)
		{
			if (System.Linq.Enumerable.Contains<string>(
					BooleanMappingAttribute.TrueNames,
					value,
					System.StringComparer.OrdinalIgnoreCase))
			{
				return new MappingSuccess(TriState.True);
			}
			else
			{
				if (System.Linq.Enumerable.Contains<string>(
						BooleanMappingAttribute.FalseNames,
						value,
						System.StringComparer.OrdinalIgnoreCase))
				{
					return new MappingSuccess(TriState.False);
				}
				else if (System.Linq.Enumerable.Contains<string>(
						this._defaultNames,
						value,
						System.StringComparer.OrdinalIgnoreCase))
				{
					return new MappingSuccess(TriState.Default);
				}
			}

			// Anything unmatched is a mapping failure whose message quotes the raw input.
			return new MappingFailure(string.Concat(
					new string[] { "Invalid tri-state boolean value '", value, "'." }));
		}
	}

	/// <summary>
	/// Marks a property that takes a positional value; the name is required and the order defaults
	/// to 0.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	public class ValueAttribute : System.Attribute
	{
		private string _helpText;
		public string HelpText
		{
			get
			{
				return this._helpText;
			}
			set
			{
				this._helpText = value;
			}
		}

		private readonly string _name;
		public string Name
		{
			get
			{
				return this._name;
			}
		}

		private readonly int _order;
		public int Order
		{
			get
			{
				return this._order;
			}
		}

		private System.Reflection.PropertyInfo _property;
		internal System.Reflection.PropertyInfo Property
		{
			get
			{
				return this._property;
			}
			set
			{
				this._property = value;
			}
		}

		private bool _required;
		public bool Required
		{
			get
			{
				return this._required;
			}
			set
			{
				this._required = value;
			}
		}

		public ValueAttribute(string name, int order = 0)
		{
			this._name = name ?? throw new System.ArgumentNullException("name");
			this._order = order;
		}
	}

	/// <summary>
	/// Converts value tokens popped from a token stack into an object of a requested type,
	/// recursing for wrapper and collection types.
	/// </summary>
	internal static class ValueReader
	{
	    /// <summary>
	    /// These types, plus string and char, are converted with Convert.ChangeType under the
	    /// invariant culture, so "1.5" reads as one and a half in any locale.
	    /// </summary>
	    private static readonly System.Type[] s_primitiveTypes = new System.Type[]
                { typeof(byte), typeof(sbyte), typeof(short), typeof(ushort),
         		typeof(int), typeof(uint), typeof(long), typeof(ulong),
				typeof(float), typeof(double), typeof(decimal), typeof(System.DateTime) };
	    private static readonly System.Type[] s_scalarTypes = new System.Type[]
                { typeof(string), typeof(char) };
		private static readonly System.Type[] s_simpleTypes =
                System.Linq.Enumerable.ToArray<System.Type>(
		                System.Linq.Enumerable.Union<System.Type>(ValueReader.s_primitiveTypes, ValueReader.s_scalarTypes));
		private static readonly System.Type[] s_knownContainerTypes = new System.Type[]
                {
						typeof(System.Collections.Generic.List<>),
						typeof(System.Collections.Generic.IList<>),
						typeof(System.Collections.Generic.IEnumerable<>),
						typeof(System.Collections.Generic.ICollection<>)
                };

		/// <summary>
		/// Returns Success, NoValue when no value token is on top, or Invalid when conversion
		/// throws. Checks run in order, so a custom mapping overrides every type rule; a null or
		/// unrecognized type throws NotSupportedException instead of returning Invalid.
		/// </summary>
		public static ReadResult TryReadValue(
				System.Collections.Generic.Stack<Token> tokens,
				System.Reflection.PropertyInfo property,
				System.Type type,
				out object value)
		{
			value = null;
			CustomMappingAttribute[] mappings = System.Linq.Enumerable.ToArray<CustomMappingAttribute>(
					System.Reflection.CustomAttributeExtensions.GetCustomAttributes<CustomMappingAttribute>(property));
			// At most one CustomMappingAttribute is allowed. When present it is used at every
			// recursion level, including each element of an array.
			if (mappings.Length > 1)
			{
				throw new System.InvalidOperationException("Multiple CustomMappingAttributes are not supported.");
			}
			else if (mappings.Length == 1)
			{
				return TryRead<object>(MapCustom, out value);
			}

			if (type != null)
			{
				if (System.Linq.Enumerable.Contains<System.Type>(
						ValueReader.s_simpleTypes,
						type))
				{
					return TryRead<object>(
							text => System.Convert.ChangeType(
									text,
									type,
									System.Globalization.CultureInfo.InvariantCulture),
							out value);
				}

				if (type.IsEnum)
				{
					return TryRead<object>(text => System.Enum.Parse(type, text, true), out value);
				}

				// A bool property consumes no token: the option's presence alone means true.
				if (type == typeof(bool))
				{
					value = true;
					return ReadResult.Success;
				}

				// OptionalValue<T> is built through a non-public constructor. With no value token
				// it still succeeds, carrying the inner type's default, for example 0 for int or
				// null for a reference type. An invalid inner value makes the whole read Invalid.
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(OptionalValue<>))
				{
					System.Type innerType = type.GetGenericArguments()[0];
					ReadResult result = ValueReader.TryReadValue(tokens, property, innerType, out object innerValue);
					switch (result)
					{
					case ReadResult.Success:
						value = System.Activator.CreateInstance(
								type,
								System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
								null,
								new object[] { true, true, innerValue },
								System.Globalization.CultureInfo.InvariantCulture);
						return ReadResult.Success;
					case ReadResult.NoValue:
						value = System.Activator.CreateInstance(
								type,
								System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
								null,
								new object[] { true, false, innerType.IsValueType ? System.Activator.CreateInstance(innerType) : null },
								System.Globalization.CultureInfo.InvariantCulture);
						return ReadResult.Success;
					default:
						return ReadResult.Invalid;
					}
				}

				if (type == typeof(System.Version))
				{
					return TryRead<object>(text => System.Version.Parse(text), out value);
				}

				if (type == typeof(System.Net.IPAddress))
				{
					return TryRead<object>(text => System.Net.IPAddress.Parse(text), out value);
				}

				if (type.IsArray)
				{
					// A char[] takes the characters of one token, so "abc" gives ['a','b','c'];
					// with no value token it succeeds with an empty array.
					if (type.GetElementType() == typeof(char))
					{
						if (tokens.TryPopAs<Token, ValueToken>(out ValueToken charsToken))
						{
							value = charsToken.Value.ToCharArray();
							return ReadResult.Success;
						}
						value = new char[0];
						return ReadResult.Success;
					}

					System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
					// Items are read until the next token is not a value token, so an array
					// swallows every consecutive value up to the next option, the end-of-options
					// marker or the end of input; an item that takes no token (a plain bool) is kept
					// and ends it, and an invalid item fails the whole array.
					for (;;)
					{
						object item;
						int countBefore = tokens.Count;
						ReadResult itemResult = ValueReader.TryReadValue(
								tokens,
								property,
								type.GetElementType(),
								out item);
						if (itemResult == ReadResult.Invalid)
						{
							return ReadResult.Invalid;
						}
						if (itemResult == ReadResult.NoValue)
						{
							break;
						}
						list.Add(item);
						// An item that took no token would be read again forever, so the loop must
						// stop here.
						if (tokens.Count == countBefore)
						{
							break;
						}
					}
					// The items are copied into an array of the exact element type, because the
					// temporary list holds them as objects.
					System.Array array = System.Array.CreateInstance(
							type.GetElementType() ?? throw new System.InvalidOperationException(string.Format("Element type of {0} is null", type)),
							list.Count);
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(list[i], i);
					}

					value = array;
					return ReadResult.Success;
				}

				// List, IList, IEnumerable and ICollection of T are read as T[] and wrapped in a
				// new List<T>. Since the array read never returns NoValue, a missing value yields
				// an empty list.
				if (type.IsGenericType && System.Linq.Enumerable.Contains<System.Type>(ValueReader.s_knownContainerTypes, type.GetGenericTypeDefinition()))
				{
					System.Type listType = typeof(System.Collections.Generic.List<>).MakeGenericType(type.GenericTypeArguments);
					if (ValueReader.TryReadValue(tokens, property, type.GenericTypeArguments[0].MakeArrayType(), out object items) == ReadResult.Invalid)
					{
						return ReadResult.Invalid;
					}
					value = System.Activator.CreateInstance(listType, new object[] { items });
					return ReadResult.Success;
				}

				// For Nullable<T> the underlying type is read, and the result is wrapped only on
				// success. NoValue or Invalid is passed on with value left null.
				System.Type underlyingType = System.Nullable.GetUnderlyingType(type);
				if (underlyingType != null)
				{
					object underlyingValue;
					ReadResult underlyingResult = ValueReader.TryReadValue(tokens, property, underlyingType, out underlyingValue);
					if (underlyingResult == ReadResult.Success)
					{
						value = System.Activator.CreateInstance(type, new object[] { underlyingValue });
					}

					return underlyingResult;
				}

				// An F# option is recognized by its type name, with no reference to the F#
				// library, and is built from the inner value on success.
				if (type.FullName.StartsWith("Microsoft.FSharp.Core.FSharpOption`1"))
				{
					System.Type optionType = type.GenericTypeArguments[0];
					object optionValue;
					ReadResult optionResult = ValueReader.TryReadValue(tokens, property, optionType, out optionValue);
					if (optionResult == ReadResult.Success)
					{
						value = System.Activator.CreateInstance(type, new object[] { optionValue });
					}

					return optionResult;
				}
			}

			throw new System.NotSupportedException(string.Format("Type {0} is not supported.", type));

			// Pops only a ValueToken. An option token or end-of-options marker on top yields
			// NoValue and leaves the stack intact. Any exception from parse, such as "300" for a
			// byte, yields Invalid after the token has already been popped.
			ReadResult TryRead<T>(
					System.Func<string, T> parse,
					out T result)
			{
				if (tokens.TryPopAs<Token, ValueToken>(out ValueToken token))
				{
					try
					{
						result = parse(token.Value);
					}
					catch
					{
						result = default(T);
						return ReadResult.Invalid;
					}

					return ReadResult.Success;
				}

				result = default(T);
				return ReadResult.NoValue;
			}

			// Turns a MappingFailure into an ArgumentException so TryRead's catch reports it as
			// Invalid.
			object MapCustom(string text)
			{
				MappingResult mapped = mappings[0].Map(text);
				if (mapped is MappingSuccess)
				{
					return ((MappingSuccess)mapped).Value;
				}

				throw new System.ArgumentException(((MappingFailure)mapped).Message);
			}
		}
	}

    /// <summary>
    /// Marks a property or field as a named argument; the property is attached from inside the
    /// assembly.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class ArgumentAttribute : BaseAttribute
    {
	    private System.Reflection.PropertyInfo _property;
	    internal System.Reflection.PropertyInfo Property
	    {
		    get
		    {
			    return this._property;
		    }
		    set
		    {
			    this._property = value;
		    }
        }

        public ArgumentAttribute(string name) :
			    base(name)
	    {
	    }
	}

	/// <summary>
	/// AllowMultiple lets one class or property carry several verb names.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Property, AllowMultiple = true)]
    public class VerbAttribute : BaseAttribute
    {
	    public VerbAttribute(string name) :
			    base(name)
	    {
		    if (name == null)
		    {
			    throw new System.ArgumentNullException("name");
		    }
	    }
	}

	/// <summary>
	/// Shared name, help text and index for argument and verb attributes. The name setter is
	/// internal, so outside code sees it as read-only.
	/// </summary>
	public abstract class BaseAttribute : System.Attribute
    {
	    private string _helpText;
	    public string HelpText
	    {
		    get
		    {
			    return this._helpText;
            }
		    set
		    {
			    this._helpText = value;
            }
		}

		private string _name;
		public string Name
		{
			get
			{
				return this._name;
			}
			internal set
			{
				this._name = value;
			}
		}

		private int _index;
		public int Index
		{
			get
			{
				return this._index;
			}
			set
			{
				this._index = value;
			}
		}

		protected BaseAttribute(string name)
		{
			this.Name = name ?? throw new System.ArgumentNullException("name");
        }
	}

    /// <summary>
    /// A single shared instance stands for "--", so it can be recognized by reference or by type.
    /// </summary>
    public class EndOfOptionsToken : Token
    {
	    private static readonly EndOfOptionsToken s_instance = new EndOfOptionsToken();

	    private EndOfOptionsToken()
	    {
	    }

	    public static EndOfOptionsToken Instance
	    {
		    get
		    {
			    return EndOfOptionsToken.s_instance;
		    }
	    }
	}

	public class OptionToken : Token
    {
	    private OptionKind _kind;
	    public OptionKind Kind
	    {
		    get
		    {
			    return this._kind;
		    }
		    set
		    {
			    this._kind = value;
		    }
        }

        private string _value;
        public string Value
	    {
		    get
		    {
			    return this._value;
		    }
		    set
		    {
			    this._value = value;
		    }
	    }

	    public OptionToken(string value, OptionKind kind)
	    {
		    this.Value = value;
		    this.Kind = kind;
	    }

	    /// <summary>
	    /// Text containing whitespace is never an option. "--name" gives one long token, while
	    /// "-abc" gives short tokens "a", "b" and "c"; a lone "-" is not an option.
	    /// </summary>
	    public static bool TryParse(
			    string text,
			    out System.Collections.Generic.IEnumerable<OptionToken> tokens)
	    {
		    tokens = null;
		    if (System.Linq.Enumerable.Any<char>(
				    text,
				    c => char.IsWhiteSpace(c)))
		    {
			    return false;
		    }

		    if (text.StartsWith("--"))
		    {
			    OptionToken longToken = new OptionToken(text.Substring(
					    "--".Length), OptionKind.LongName);
			    tokens = new OptionToken[]
					    { longToken };
			    return true;
		    }

		    if (text.StartsWith("-") && text.Length > 1)
		    {
			    // The short tokens are produced lazily and materialized when Tokenize adds them to
			    // its list.
			    tokens = System.Linq.Enumerable.Select<char, OptionToken>(
					    System.Linq.Enumerable.Skip<char>(
							    text,
							    "-".Length),
					    c => new OptionToken(
							    c.ToString(), OptionKind.ShortName));
			    return true;
		    }
		    return false;
	    }

	    /// <summary>
	    /// Rebuilds the command-line spelling, for example short "v" as "-v" and long "verbose" as
	    /// "--verbose".
	    /// </summary>
	    public string Text
	    {
		    get
		    {
			    if (this.Kind != OptionKind.ShortName)
			    {
				    return "--" + this.Value;
			    }
			    return "-" + this.Value;
		    }
	    }
	}

	public abstract class Token
    {
	    /// <summary>
	    /// After the first "--", every argument becomes a ValueToken, even one starting with a
	    /// dash. A later "--" is tested first and adds another end-of-options token.
	    /// </summary>
	    public static Token[] Tokenize(
            string[] args)
	    {
		    var list = new System.Collections.Generic.List<Token>();
		    bool flag = false;

		    foreach (string text2 in args)
		    {
			    string text = text2;
			    if (text == "--")
			    {
				    list.Add(EndOfOptionsToken.Instance);
				    flag = true;
			    }
			    else if (flag)
			    {
				    list.Add(new ValueToken(text));
			    }
			    else
			    {
				    var enumerable = new System.Collections.Generic.IEnumerable<OptionToken>[1];
				    if (OptionToken.TryParse(text, out enumerable[0]))
				    {
					    list.AddRange(enumerable[0]);
				    }
				    else
				    {
					    list.Add(new ValueToken(text));
				    }
			    }
		    }

		    return list.ToArray();
	    }

	    /// <summary>
	    /// Stack pushes items in enumeration order, so the sequence is reversed first to put the
	    /// first token on top; ["-v","x"] leaves "-v" on top.
	    /// </summary>
	    public static System.Collections.Generic.Stack<Token> ToStack(
			    System.Collections.Generic.IEnumerable<Token> tokens)
	    {
		     return new System.Collections.Generic.Stack<Token>(
				     System.Linq.Enumerable.Reverse<Token>(tokens));
	    }
	}

	/// <summary>
	/// Holds one plain argument string.
	/// </summary>
	public class ValueToken : Token
    {
	    private string _value;
	    public string Value
	    {
		    get
		    {
			    return this._value;
		    }
		    set
		    {
			    this._value = value;
		    }
	    }

	    public ValueToken(string value)
	    {
		    this.Value = value;
	    }
    }

	/// <summary>
	/// Inspects F# compiler attributes by name through reflection, so no F# assembly reference is
	/// needed.
	/// </summary>
	public static class FSharpTypeExtensions
	{
        private const string CompilationMappingAttributeName = "Microsoft.FSharp.Core.CompilationMappingAttribute";

		/// <summary>
		/// Needs exactly one CompilationMappingAttribute (SingleOrDefault throws on several) with
		/// one SourceConstructFlags argument equal to exactly 2.
		/// </summary>
		public static bool IsFSharpRecord(this System.Type type)
		{
			System.Reflection.CustomAttributeData customAttributeData = System.Linq.Enumerable
					.SingleOrDefault(
							type.CustomAttributes,
							(System.Func<System.Reflection.CustomAttributeData, bool>)
									(attribute =>
											attribute.AttributeType.FullName == FSharpTypeExtensions.CompilationMappingAttributeName));
			return customAttributeData != null &&
					(customAttributeData.ConstructorArguments.Count == 1 &&
							(customAttributeData.ConstructorArguments[0].ArgumentType.FullName ==
									"Microsoft.FSharp.Core.SourceConstructFlags" &&
											(int)customAttributeData.ConstructorArguments[0].Value == 2));
		}

		/// <summary>
		/// Requires exactly one public constructor, because Single throws otherwise. Class and
		/// interface parameters, including string and arrays, get null; value types get their
		/// default, for example 0 for int and false for bool.
		/// </summary>
		public static object CreateDefaultInstance(this System.Type type)
		{
			var ctor = System.Linq.Enumerable.Single<System.Reflection.ConstructorInfo>(type.GetConstructors());
			var ctorParams = ctor.GetParameters();

			var ctorArgs = new object[ctorParams.Length];
			for (int index = 0; index < ctorArgs.Length; index++)
			{
				var param = ctorParams[index];
				ctorArgs[index] = param.ParameterType.IsInterface || param.ParameterType.IsClass ?
						(object)null :
						System.Activator.CreateInstance(param.ParameterType);
			}

			return ctor.Invoke(ctorArgs);
		}
    }

	/// <summary>
	/// Warns that an option's value could not be converted; the message names the option by its
	/// MetaName.
	/// </summary>
	public class InvalidValueWarning : ParserWarning
    {
	    private readonly OptionDescriptor _option;
	    public OptionDescriptor Option
	    {
		    get
		    {
			    return this._option;
		    }
	    }

        public InvalidValueWarning(OptionDescriptor desc)
	    {
		    this._option = desc ?? throw new System.ArgumentNullException("desc");
	    }

	    public override string ToString()
	    {
		    return string.Concat(
				    "Value of option '",
				    this.Option.Attribute.MetaName,
				    "' is invalid.");
	    }
	}
}
