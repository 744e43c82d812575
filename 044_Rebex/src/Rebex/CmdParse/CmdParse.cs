/*
 * Matches a stack of command-line tokens against the commands, value sinks, options and positional
 * arguments declared on a target type, and builds an ArgumentTree of bindings and errors.
 * DynamicCmdParse pops tokens from the top of the stack in a fixed order: values first, then a
 * check for a misplaced value, then options, then positional arguments. Each stage returns its own
 * tree, which is merged into a running total. ArgumentTree.Assemble later creates the target
 * object and applies each collected argument to it. BindingContext is a separate holder for an
 * instance, a position and errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Argument holder logic (instance creator).
	/// </summary>
	public class ArgumentTree
	{
		private readonly List<Argument> arguments;

		/// <summary>
		/// Entries here make Valid false.
		/// </summary>
		private readonly List<ErrorArgument> errorArguments;
		/// <summary>
		/// Entries here, such as abbreviation warnings, are kept apart and do not affect Valid.
		/// </summary>
		private readonly List<ErrorArgument> arrangementErrorArguments;
		private readonly Type type;

		/// <summary>
		/// Each given sequence is copied into a new list, so later merges never change the caller's
		/// collections; null becomes an empty list.
		/// </summary>
		public ArgumentTree(Type type, IEnumerable<Argument> arguments = null, IEnumerable<ErrorArgument> errorArguments = null, IEnumerable<ErrorArgument> arrangementErrorArguments = null) {
			this.arguments = arguments == null ? new List<Argument>() : new List<Argument>(arguments);
			this.errorArguments = errorArguments == null ? new List<ErrorArgument>() : new List<ErrorArgument>(errorArguments);
			this.arrangementErrorArguments = arrangementErrorArguments == null ? new List<ErrorArgument>() : new List<ErrorArgument>(arrangementErrorArguments);
			this.type = type;
		}

		public IList<Argument> Arguments => arguments;

		public IList<ErrorArgument> ErrorArguments => errorArguments;

		public IList<ErrorArgument> ArrangementErrorArguments => arrangementErrorArguments;

		/// <summary>
		/// Adds up the weights of the bound arguments. For example, one matched command (1000), one
		/// positional argument (10) and one flag option (1) give 1011.
		/// </summary>
		public int Sum => arguments.Sum(arg => arg.Weight);

		public bool Valid => ErrorArguments.Count == 0;

		public Type TargetType => type;

		public static ArgumentTree Exact(Type type, params Argument[] arguments) {
			return new ArgumentTree(type, arguments, null);
		}

		public static ArgumentTree Error(Type type, IEnumerable<ErrorArgument> arrangementErrorArguments, params Argument[] arguments) {
			return new ArgumentTree(type, arguments, null, arrangementErrorArguments);
		}

		public static ArgumentTree All(Type type, params ErrorArgument[] errorArguments) {
			return new ArgumentTree(type, null, errorArguments);
		}

		/// <summary>
		/// Appends the arguments and errors of another tree.
		/// </summary>
		/// <param name="tree">Other tree to merge with</param>
		/// <param name="valid"></param>
		/// <returns>Returns <paramref name="valid"/> if given, otherwise <see cref="Valid"/></returns>
		public bool Merge(ArgumentTree tree, bool? valid = null) {
			arguments.AddRange(tree.Arguments);
			errorArguments.AddRange(tree.ErrorArguments);
			arrangementErrorArguments.AddRange(tree.ArrangementErrorArguments);
			// Passing valid: true lets callers chain merges with && so that later stages still run
			// after earlier errors.
			return valid ?? Valid;
		}

		/// <summary>
		/// Needs either a public parameterless constructor or an allocator registered in
		/// AllocatorCache; otherwise it throws NotSupportedException before any argument is
		/// applied.
		/// </summary>
		public object Assemble() {
			object target;

			if (TargetType.GetConstructor(Type.EmptyTypes) != null) {
				target = Activator.CreateInstance(TargetType);
			} else if (AllocatorCache.Exists(TargetType)) {
				target = AllocatorCache.Create(TargetType);
			} else {
				throw new NotSupportedException("Type " + TargetType.Name + " cannot be instantiated.");
			}

			// Arguments are applied in list order, which is the order the parsing stages merged
			// them.
			foreach (Argument arg in Arguments) {
				arg.Apply(target);
			}

			return target;
		}
	}

	public class DynamicCmdParse {
		/// <summary>
		/// These weights feed ArgumentTree.Sum: values and commands count 1000, positional
		/// arguments 10, options that require a value 10, and flag options 1.
		/// </summary>
		internal const int NonBooleanWeight = 1 * 10;
		internal const int ValueWeight = 1000;
		private const int ArgumentWeight = 10;
		internal const int BooleanWeight = 1;

		/// <summary>
		/// The top of the stack is the next token to read. Each stage consumes tokens by popping
		/// them, and later stages see only what is left.
		/// </summary>
		private readonly Stack<Token> tokens; // can't be an array
		private readonly Type type;
		private readonly StructureAttribute attribute;
		private readonly HashSet<OptionBinding> options;
		private readonly Stack<ArgumentAttribute> arguments;
		private readonly Stack<ValueAttribute> values;
		private readonly ParsingOptions opts;

		private DynamicCmdParse(Type type, Stack<Token> tokens, ParsingOptions opts) {
			this.opts = opts ?? throw new ArgumentNullException("options");
			this.type = type ?? throw new ArgumentNullException(nameof(type));
			this.tokens = tokens;
			attribute = StructureAttribute.Specifier(type);
			// The arrays are sorted ascending, so pushing them in reverse puts the lowest Index or
			// Position on top to be popped first.
			arguments = new Stack<ArgumentAttribute>(attribute.Arguments.Reverse());
			values = new Stack<ValueAttribute>(attribute.Values.Reverse());
			// Only bindings with Required set are tracked. Each one matched is removed, and any
			// left after option parsing is reported as a MissingOptionArgument.
			options = new HashSet<OptionBinding>(Options.Where(o => o.Required));
		}

		private IList<OptionBinding> Options => attribute.Options;

		public static ArgumentTree Process(Type type, Stack<Token> tokens, ParsingOptions opts) {
			DynamicCmdParse cmd = new DynamicCmdParse(type, tokens, opts);
			return cmd.Process();
		}

		private ArgumentTree CheckMisplacedValue() {
			// Pops only one value, and only when an option token is still somewhere in the stack.
			// For example, with "foo --x" remaining, "foo" is reported as misplaced.
			if (tokens.Any(tk => tk is OptionToken) && StackExtensions.TryPopAs<Token, ValueToken>(tokens, out ValueToken value))
				return ArgumentTree.All(type, new MisplacedValueArgument(value.Value));

			return ArgumentTree.Exact(type);
		}

		private ArgumentTree Process() {
			ArgumentTree total = new ArgumentTree(type);

			// The first two merges force true, so their errors are still collected. The third
			// returns the total's Valid, so positional arguments are processed only when no stage
			// so far has recorded an error.
			if (total.Merge(ProcessValueTokens(), true) && total.Merge(CheckMisplacedValue(), true) && total.Merge(ProcessOptionTokens()))
				total.Merge(ProcessArguments());

			return total;
		}

		private ArgumentTree ProcessOptionToken(out OptionBinding attr) {
			OptionToken optionToken = StackExtensions.PopAs<Token, OptionToken>(tokens);
			// The first binding whose name matches is taken, using the case-insensitive and
			// collide settings from the parsing options.
			attr = Options.FirstOrDefault(o => o.NameMatch(optionToken, opts.CaseInsensitive, opts.Collide));

			if (attr == null)
				return ArgumentTree.All(type, new UnknownArgument(optionToken.Name));

			// The binding is removed before its value is decoded, so a required option with a bad
			// value reports only the value error and not a missing option as well.
			options.Remove(attr);

			PropertyInfo property = attr.Property;

			// Decode may pop the option's value tokens from the same stack.
			switch (Serialization.Decode(tokens, property, property.PropertyType, out object deserialized)) {
				case SerializationResult.ValueExpected:
					// flag is present but value (e.g. -h `url`) is not
					return ArgumentTree.All(type, new OptionValueExpectedArgument(attr));

				case SerializationResult.Error:
					// standard deserialization error
					return ArgumentTree.All(type, new InvalidOptionValueArgument(attr));

				case SerializationResult.Success:
					List<ErrorArgument> warnings = new List<ErrorArgument>();

					// Applies only to long options matched under a name that differs from the
					// declared one. For example "--verb" matched to "verbose" adds a warning
					// naming both, which goes to the arrangement errors and leaves the tree valid.
					if (opts.WarnAbbreviations && optionToken.Kind == OptionTokenKind.Long && optionToken.Name != attr.Attribute.LongName)
						warnings.Add(new UnknownOptionArgument("--" + attr.Attribute.LongName, "--" + optionToken.Name));

					// The deserialized value is bound with weight 10 when the binding is Required,
					// and 1 otherwise.
					ExplicitArgument argument = new ExplicitArgument(attr.Property, deserialized, attr.Required ? NonBooleanWeight : BooleanWeight);

					return ArgumentTree.Error(type, warnings, argument);

				default:
					throw new InvalidOperationException();
			}
		}

		private ArgumentTree ProcessOptionTokens() {
			ArgumentTree total = new ArgumentTree(type);

			// The peeked token is the same one that ProcessOptionToken pops next, so it can be
			// named in stray-value errors.
			while (StackExtensions.TryPeekAs<Token, OptionToken>(tokens, out OptionToken token)) {
				ArgumentTree tree = ProcessOptionToken(out OptionBinding option);

				total.Merge(tree);

				if (tree.Valid) {
					// After the last option, any remaining values are left on the stack for
					// positional arguments.
					if (!tokens.Any(tk => tk is OptionToken))
						continue;

					// Values sitting between this option and a later option cannot be positional,
					// so each one is reported as stray.
					while (StackExtensions.TryPopAs<Token, ValueToken>(tokens, out ValueToken value))
						total.ErrorArguments.Add(new StrayValueArgument(token, option, value.Value));

					continue;
				}

				// After an invalid option, values before the next option are dropped without
				// separate errors, so one bad option does not cause a burst of stray-value errors.
				if (tokens.Any(tk => tk is OptionToken)) {
					while (StackExtensions.TryPopAs<Token, ValueToken>(tokens, out _)) {
					}
				}
			}

			// Drops at most one terminal token, if it is on top, before positional parsing.
			StackExtensions.TryPopAs<Token, TerminalToken>(tokens, out _);

			// add missing parameters
			foreach (OptionBinding missing in options) {
				total.ErrorArguments.Add(new MissingOptionArgument(missing));
			}

			return total;
		}

		private ArgumentTree DecodeArgument(ValueToken token, ArgumentAttribute argument) {
			return ArgumentTree.Exact(type, new ExplicitArgument(argument.Property, token.Value, ArgumentWeight));
		}

		private ArgumentTree ProcessArguments() {
			ArgumentTree total = new ArgumentTree(type);

			// Arguments are popped in ascending Position order.
			while (arguments.TryPop(out ArgumentAttribute argument)) {
				if (!StackExtensions.TryPopAs<Token, ValueToken>(tokens, out ValueToken token)) {
					// A missing optional argument is skipped. A missing required one records an
					// error and returns at once, which also skips the trailing-value check.
					if (!argument.Required)
						continue;

					total.ErrorArguments.Add(new MissingArgument(argument));
					return total;
				}

				ArgumentTree tree = DecodeArgument(token, argument);
				total.Merge(tree);
			}

			// Each value left after every positional argument is bound becomes its own
			// TrailingArgument error.
			while (StackExtensions.TryPopAs<Token, ValueToken>(tokens, out ValueToken trailing)) {
				ArgumentTree tree = ArgumentTree.All(type, new TrailingArgument(trailing.Value));
				total.Merge(tree);
			}

			return total;
		}

		private ArgumentTree DecodeValue(ValueToken token, ValueAttribute value) {
			switch (value) {
				case CommandAttribute command:
					// Command names are compared ordinally ignoring case. A mismatch records an
					// error, but the loop in ProcessValueTokens keeps consuming values.
					if (!string.Equals(command.Name, token.Value, StringComparison.OrdinalIgnoreCase))
						return ArgumentTree.All(type, new CommandMismatchArgument(command.Name, token.Value));

					return ArgumentTree.Exact(type, new MatchedCommandArgument(ValueWeight));

				case ArgumentSinkAttribute sink:
					// The sink receives the raw token string; no converter runs here.
					return ArgumentTree.Exact(type, new ExplicitArgument(sink.Property, token.Value, ValueWeight));

				default:
					throw new NotSupportedException();
			}
		}

		private ArgumentTree ProcessValueTokens() {
			ArgumentTree total = new ArgumentTree(type);

			// Values are consumed in ascending Index order. The first missing token records a
			// single error and stops the loop, so later values are not reported.
			while (values.TryPop(out ValueAttribute value)) {
				if (!StackExtensions.TryPopAs<Token, ValueToken>(tokens, out ValueToken token)) {
					ErrorArgument error;

					switch (value) {
						case ArgumentSinkAttribute _:
							error = new MissingValueArgument(value.Name);
							break;

						case CommandAttribute _:
							error = new MissingCommandArgument(value.Name);
							break;

						default:
							throw new NotSupportedException();
					}

					total.ErrorArguments.Add(error);
					return total;
				}

				total.Merge(DecodeValue(token, value));
			}

			return total;
		}
	}

	/// <summary>
	/// Holds the instance being bound together with a settable position and an error list; the
	/// constructor rejects a null instance.
	/// </summary>
	public class BindingContext {
		private int position;
		private readonly object instance;
		private readonly bool completed;
		private readonly IList<ErrorArgument> errors = new List<ErrorArgument>();

		public BindingContext(object instance) {
			this.instance = instance ?? throw new ArgumentNullException(nameof(instance));
		}

		public IList<ErrorArgument> Errors => errors;

		public int Position {
			get => position;
			set => position = value;
		}

		public object Instance => instance;

		public bool Completed => completed;
	}
}
