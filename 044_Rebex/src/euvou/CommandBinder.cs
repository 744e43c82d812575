/*
 * Binds a stack of command-line tokens to one type's attributes in four ordered stages: verbs, a
 * stray leading value, options, then positional values. All stages take tokens from the same
 * stack, so each sees only what earlier stages left. BindAll merges the stage results into one,
 * and the value stage runs only when the earlier stages left no errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.CmdParse;

namespace euvou
{
    public class CommandBinder
    {
        /// <summary>
        /// Weights given to the binders each stage builds: one matched verb carries 1000, as much
        /// as 100 required options or values at 10 each, while an optional option carries 1.
        /// </summary>
        internal const int RequiredOptionWeight = 10;
        internal const int VerbWeight = 1000;
        private const int ValueWeight = 10;
        internal const int OptionalOptionWeight = 1;

        private CommandBinder(Type type, Stack<voyzj> tokens, hlhuf options)
        {
            this.options = options ?? throw new ArgumentNullException(nameof(options));
            this.type = type ?? throw new ArgumentNullException(nameof(type));
            this.tokens = tokens;
            this.metadata = TypeMetadata.Create(type);
            // Filling each stack from the reversed array puts the first item of the ordered
            // metadata on top.
            this.values = new Stack<ValueAttribute>(this.metadata.Values.Reverse());
            this.verbs = new Stack<dzpgj>(this.metadata.Verbs.Reverse());
            // Every required option starts here; BindOption removes each one it matches, and
            // whatever remains becomes an aoktp error at the end of BindOptions.
            this.missingRequiredOptions = new HashSet<OptionDescriptor>(this.OptionDescriptors.Where(descriptor => descriptor.Required));
        }

        private readonly Stack<voyzj> tokens;
        private readonly Type type;
        private readonly TypeMetadata metadata;
        private readonly HashSet<OptionDescriptor> missingRequiredOptions;

        private readonly Stack<ValueAttribute> values;
        private readonly Stack<dzpgj> verbs;

        private readonly hlhuf options;

        private IList<OptionDescriptor> OptionDescriptors => this.metadata.Options;

        public static BindingResult Bind(System.Type type, Stack<voyzj> tokens, hlhuf options)
        {
            var binder = new CommandBinder(type, tokens, options);
            return binder.BindAll();
        }

        private BindingResult BindLeadingValue()
        {
            // Succeeds when no zzeav token remains or sknnz yields no imzsy; otherwise the value
            // taken is reported through mdwva with its canvw text.
            if (!this.tokens.Any(token => token is zzeav)
                || !this.tokens.sknnz(out imzsy value))
            {
                return BindingResult.Success(this.type);
            }

            return BindingResult.Failure(this.type, new mdwva(value.canvw));
        }

        private BindingResult BindAll()
        {
            var bindings = new BindingResult(this.type);

            // Merge with true always returns true, so verbs, the leading value and options are
            // always bound; BindValues runs only when no errors were gathered up to and including
            // options.
            _ = bindings.Merge(this.BindVerbs(), true)
                && bindings.Merge(this.BindLeadingValue(), true)
                && bindings.Merge(this.BindOptions())
                && bindings.Merge(this.BindValues());
            return bindings;
        }

        private BindingResult BindOption(out OptionDescriptor descriptor)
        {
            var token = this.tokens.tlgev<voyzj, zzeav>();
            // The first option whose Matches accepts the token wins, with rznpq passed as case
            // sensitivity and vtlex as dash ignoring; an unknown name fails with htkbz.
            descriptor = this.OptionDescriptors.FirstOrDefault(option => option.Matches(token, this.options.rznpq, this.options.vtlex));
            if (descriptor == null)
            {
                return BindingResult.Failure(this.type, new htkbz(token.cgnsw));
            }

            // Removal comes before conversion, so a required option present with a bad value is
            // reported through ipfbt or ssfty, not also as missing.
            this.missingRequiredOptions.Remove(descriptor);

            var property = descriptor.Property;
            var status = simdt.pabyh(this.tokens, property, property.PropertyType, out object value);
            switch (status)
            {
                case cbasa.kuubv:
                    return BindingResult.Failure(this.type, new ipfbt(descriptor));
                case cbasa.xhszv:
                    return BindingResult.Failure(this.type, new ssfty(descriptor));
                case cbasa.uihnz:
                    var warnings = new List<qmcys>();
                    // Warns only when fzowr is set, the token is of the long-name kind and its
                    // text differs from LongName, so it matched through case or dash folding;
                    // LongName "dry-run" with token "dryrun" gives "--dry-run" and "--dryrun".
                    if (this.options.fzowr && token.oklcp == lmzzz.pitph && token.cgnsw != descriptor.Option.LongName)
                    {
                        warnings.Add(new qkzca("--" + descriptor.Option.LongName, "--" + token.cgnsw));
                    }
                    var binder = new stuvl(descriptor.Property, value, descriptor.Weight);
                    return BindingResult.SuccessWithWarnings(this.type, warnings, binder);
                default:
                    throw new InvalidOperationException();
            }
        }

        private BindingResult BindOptions()
        {
            var bindings = new BindingResult(this.type);
            while (this.tokens.kipix(out zzeav optionToken))
            {
                var optionResult = this.BindOption(out var descriptor);
                bindings.Merge(optionResult);
                if (optionResult.IsSuccess)
                {
                    // After a bound option, if another zzeav token still follows, each imzsy token
                    // sknnz yields becomes a vmaav error naming the option and the value.
                    if (this.tokens.Any(token => token is zzeav))
                    {
                        while (this.tokens.sknnz(out imzsy valueToken))
                        {
                            bindings.Errors.Add(new vmaav(optionToken, descriptor, valueToken.canvw));
                        }
                    }

                    continue;
                }

                // After a failed option those value tokens are drained without errors, so only the
                // option's own failure is reported.
                if (this.tokens.Any(token => token is zzeav))
                {
                    while (this.tokens.sknnz(out imzsy _)) ;
                }
            }

            // One trailing nqjli token, if sknnz yields it, is discarded before positional values
            // are bound.
            this.tokens.sknnz<voyzj, nqjli>(out _);

            foreach (var missing in this.missingRequiredOptions)
            {
                bindings.Errors.Add(new aoktp(missing));
            }

            return bindings;
        }

        private BindingResult BindValue(imzsy token, ValueAttribute attribute)
        {
            return BindingResult.Success(this.type, new stuvl(attribute.qevjr, token.canvw, ValueWeight));
        }

        private BindingResult BindValues()
        {
            var bindings = new BindingResult(this.type);
            // A missing optional value is skipped; a missing required one adds an olouz error and
            // returns at once, so the extra-token check below never runs.
            while (this.values.ijwvy(out ValueAttribute attribute))
            {
                if (!this.tokens.sknnz(out imzsy token))
                {
                    if (!attribute.Required)
                    {
                        continue;
                    }

                    bindings.Errors.Add(new olouz(attribute));
                    return bindings;
                }

                var valueResult = this.BindValue(token, attribute);
                bindings.Merge(valueResult);
            }

            while (this.tokens.sknnz(out imzsy extra))
            {
                var extraResult = BindingResult.Failure(this.type, new ecalb(extra.canvw));
                bindings.Merge(extraResult);
            }

            return bindings;
        }

        private BindingResult BindVerb(imzsy token, dzpgj attribute)
        {
            switch (attribute)
            {
                case VerbAttribute verb:
                    // Ordinal case-insensitive, so token "Get" matches verb "get"; a mismatch
                    // fails with mqhyb holding both texts.
                    return string.Equals(verb.oluac, token.canvw, StringComparison.OrdinalIgnoreCase)
                        ? BindingResult.Success(this.type, new qshwt(VerbWeight))
                        : BindingResult.Failure(this.type, new mqhyb(verb.oluac, token.canvw));

                case VariableVerbAttribute variableVerb:
                    return BindingResult.Success(this.type, new stuvl(variableVerb.xmehi, token.canvw, VerbWeight));
            }

            throw new NotSupportedException();
        }

        private BindingResult BindVerbs()
        {
            var bindings = new BindingResult(this.type);
            while (this.verbs.ijwvy(out dzpgj verb))
            {
                // Running out of tokens stops at the first unmatched verb with gmnrl for a
                // variable verb or isdtq for a fixed one; later verbs go unreported.
                if (!this.tokens.sknnz(out imzsy token))
                {
                    qmcys error;
                    switch (verb)
                    {
                        case VariableVerbAttribute _:
                            error = new gmnrl(verb.oluac);
                            break;

                        case VerbAttribute _:
                            error = new isdtq(verb.oluac);
                            break;

                        default:
                            throw new NotSupportedException();
                    }

                    bindings.Errors.Add(error);
                    return bindings;
                }

                bindings.Merge(this.BindVerb(token, verb));
            }

            return bindings;
        }
    }
}
