/*
 * Matches a token stack against one options class and reports the result as a BindingResult. The
 * class metadata becomes stacks of verb and positional value attributes, lowest Index or Order on
 * top, plus a set of required options not yet seen. GetAllBindings runs verb binding, a check for
 * a stray value before options, option binding and value binding in that order, all popping the
 * same token stack, so each stage sees only what earlier ones left. Binder scores let Parser rank
 * partial matches across types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Rebex.CmdParse.Binders;
using Rebex.CmdParse.Errors;
using Rebex.CmdParse.Tokens;

namespace Rebex.CmdParse
{
    public class ClassBindingGenerator
    {
        internal const int BinderScoreRequiredOption = 10;
        /// <summary>
        /// Far above any option or value weight, so a type whose verbs match outranks one that
        /// matched only options or values.
        /// </summary>
        internal const int BinderScoreVerb = 1000;
        private const int BinderScoreValue = 10;
        internal const int BinderScoreOptionalOption = 0;

        private readonly Stack<Token> _tokens;
        private readonly Type _type;
        private readonly OptionClassMetadata _metadata;
        private readonly HashSet<OptionDescriptor> _requiredOptions;
        private readonly Stack<ValueAttribute> _valueStack;
        private readonly Stack<VerbAttributeBase> _verbStack;
        private readonly ParserOptions _options;

        private ClassBindingGenerator(Type type, Stack<Token> tokens, ParserOptions options)
        {
            _options = options ?? throw new ArgumentNullException(nameof(options));
            _type = type ?? throw new ArgumentNullException(nameof(type));
            _tokens = tokens;
            _metadata = OptionClassMetadata.CreateFrom(type);
            // Stack<T> pushes in enumeration order, so reversing first leaves the smallest Order
            // on top; with Orders 0 and 1, 0 is popped first.
            _valueStack = new Stack<ValueAttribute>(_metadata.ValueAttributes.Reverse());
            _verbStack = new Stack<VerbAttributeBase>(_metadata.VerbAttributes.Reverse());
            // Options are removed as they are seen; whatever remains after option binding becomes
            // RequiredOptionMissingError.
            _requiredOptions = new HashSet<OptionDescriptor>(Options.Where(o => o.Required));
        }

        private IList<OptionDescriptor> Options => _metadata.Options;

        public static BindingResult GetBindings(Type type, Stack<Token> tokens, ParserOptions options)
        {
            var bg = new ClassBindingGenerator(type, tokens, options);
            return bg.GetAllBindings();
        }

        private BindingResult CheckForExtranousVerbs()
        {
            // Only one value is taken: the one on top, and only while some option token is still
            // left below.
            if (_tokens.Any(t => t is OptionToken) && _tokens.TryPopOfType(out ValueToken? vt))
                return BindingResult.Error(_type, new ExtraneousVerbError(vt.Value));
            return BindingResult.Ok(_type);
        }

        private BindingResult GetAllBindings()
        {
            var result = new BindingResult(_type);
            // The verb stages pass true so option binding runs even after a verb error; the later
            // stages return Success of the whole result, so value binding is skipped once any
            // error exists, including verb errors.
            _ = result.MergeWith(VerbBindings(), true)
                && result.MergeWith(CheckForExtranousVerbs(), true)
                && result.MergeWith(OptionBindings())
                && result.MergeWith(ValueBindings())
                ;
            return result;
        }

        private BindingResult OptionBinding(out OptionDescriptor? desc)
        {
            var optToken = _tokens.PopOfType<Token, OptionToken>();
            desc = Options.FirstOrDefault(o => o.MatchesToken(optToken, _options.CaseSensitiveOptionLongNames, _options.AllowDashStrippingOptionLongNames));
            if (desc == null)
            {
                return BindingResult.Error(_type, new UnknownOptionError(optToken.Name));
            }

            // The option counts as present even if its value later fails, so it is not also
            // reported as a missing required option.
            _requiredOptions.Remove(desc);
            var p = desc.PropertyInfo;
            // The value is taken from the same token stack according to the property type; running
            // out of tokens and a failed conversion give different errors.
            switch (ValueConverter.Convert(_tokens, p, p.PropertyType, out var value))
            {
                case ConvertResult.NoTokenLeft:
                    return BindingResult.Error(_type, new OptionValueMissingError(desc));
                case ConvertResult.Failed:
                    return BindingResult.Error(_type, new ConversionError(desc));
                case ConvertResult.Ok:
                    break;
                default:
                    throw new InvalidOperationException();
            }

            var warnings = new List<IError>();

            // Check if the token is in long form while long names are defined, but are different from the token from parsed
            if (_options.ShowWarningWhenNotInCanonicalForm
                && optToken.Prefix == PrefixType.Long
                && optToken.Name != desc.OptionAttribute.LongName)
            {
                // Reached when the long name matched only through case-insensitive or
                // dash-stripped comparison, e.g. "--Dry-Run" against "dry-run"; LongName is not
                // null here because MatchesToken rejects long tokens without one.
                warnings.Add(new OptionNameNotInCanonicalForm("--" + desc.OptionAttribute.LongName, "--" + optToken.Name));
            }

            var binder = new PropertyBinder(desc.PropertyInfo, value, desc.Required ? BinderScoreRequiredOption : BinderScoreOptionalOption);
            return BindingResult.OkWithWarnings(_type, warnings, binder);
        }

        private BindingResult OptionBindings()
        {
            var result = new BindingResult(_type);
            while (_tokens.TryPeekOfType(out OptionToken? optToken))
            {
                var optBindings = OptionBinding(out var desc);
                result.MergeWith(optBindings);
                if (optBindings.Success)
                {

                    // With no option tokens left, the remaining values belong to ValueBindings as
                    // positional values, so they are not treated as extra option values.
                    if (!_tokens.Any(t => t is OptionToken))
                        break;

                    // More options follow, so values left after this option's value cannot be
                    // positional and each is reported as extraneous.
                    while (_tokens.TryPopOfType(out ValueToken? vt))
                    {
                        result.Errors.Add(new ExtraneousOptionValueError(optToken, desc, vt.Value));
                    }
                }
                else
                {
                    // Conversion failed. We cannot know whether the next token is a value or regular strings.
                    // So greedily consume all remaining value tokens to avoid extraneous value errors
                    while (_tokens.Any(t => t is OptionToken) && _tokens.TryPopOfType(out ValueToken? _))
                    { }
                }

            }

            // A double-dash on top is dropped so it does not block the value tokens beneath it
            // during value binding.
            _tokens.TryPopOfType(out DoubleDashToken? _);

            foreach (var requiredOption in _requiredOptions)
            {
                result.Errors.Add(new RequiredOptionMissingError(requiredOption));
            }

            return result;
        }

        private BindingResult ValueBinding(ValueToken vt, ValueAttribute attr)
        {
            return BindingResult.Ok(_type, new PropertyBinder(attr.Property!, vt.Value, BinderScoreValue));
        }

        private BindingResult ValueBindings()
        {
            var result = new BindingResult(_type);
            while (_valueStack.TryPop(out var attr))
            {
                if (_tokens.TryPopOfType<Token, ValueToken>(out var vt))
                {
                    result.MergeWith(ValueBinding(vt, attr));
                }
                else
                {
                    // A missing optional value is skipped; a missing required one ends value
                    // binding with an error.
                    if (attr.Required)
                    {
                        result.Errors.Add(new ValueMissingError(attr));
                        return result;
                    }
                }
            }
            // Value tokens beyond the declared value attributes are each reported as
            // ExtraneousValueError.
            while (_tokens.TryPopOfType<Token, ValueToken>(out var extraValue))
            {
                result.MergeWith(BindingResult.Error(_type, new ExtraneousValueError(extraValue.Value)));
            }
            return result;
        }

        private BindingResult VerbBinding(ValueToken vt, VerbAttributeBase verbAttr)
        {
            switch(verbAttr)
            {
                case VerbAttribute v:
                    // Fixed verbs compare case-insensitively, e.g. "ADD" matches "add"; a mismatch
                    // is an error but still uses up the token.
                    if (!string.Equals(v.Name, vt.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        return BindingResult.Error(_type, new VerbMismatchError(v.Name, vt.Value));
                    }
                    // NopBinder sets nothing but carries the verb weight, so a matched fixed verb
                    // still counts in ranking.
                    return BindingResult.Ok(_type, new NopBinder(BinderScoreVerb));
                case VariableVerbAttribute variableVerb:
                    return BindingResult.Ok(_type, new PropertyBinder(variableVerb.Property!, vt.Value, BinderScoreVerb));
                default:
                    throw new NotSupportedException();
            }
        }

        private BindingResult VerbBindings()
        {
            var result = new BindingResult(_type);
            while (_verbStack.TryPop(out var verbAttr))
            {

                if (_tokens.TryPopOfType<Token, ValueToken>(out var vt))
                {
                    result.MergeWith(VerbBinding(vt, verbAttr));
                }
                else
                {
                    // Remaining verbs are not checked; Parser uses this error to discard such
                    // results among tied verb matches.
                    result.Errors.Add(new VerbMissingError(verbAttr.Name));
                    return result;
                }
            }
            return result;
        }
    }
}
