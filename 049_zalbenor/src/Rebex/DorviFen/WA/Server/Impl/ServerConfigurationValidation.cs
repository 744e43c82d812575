/*
 * Validates server configuration models and returns copies with error messages filled in, instead
 * of throwing. Port, lockout policy, SSH section, IP filter and SSH algorithm checks run
 * synchronously. The SSH section and algorithm results are wrapped in an async that only returns
 * the model already validated. Endpoint configuration is validated asynchronously. Each binding
 * section becomes a Binding, and the bindings are processed in list order. Each binding's hostname
 * is resolved and its endpoints are registered in one shared EndpointRegistry, so later bindings
 * are checked against earlier ones; the resulting BindingError list is then zipped back onto the
 * sections by position.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace Rebex.DorviFen.WA.Server.Impl;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class ServerConfigurationValidation
{
    /// <summary>
    /// Immutable record of one listening binding as validation sees it: an optional hostname, a
    /// port, and the addresses to use when no hostname is given. Equality and hashing are
    /// structural over all three fields.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
    internal sealed class Binding : IEquatable<Binding>, IStructuralEquatable
    {
        /// <summary>
        /// Hostname to resolve. None makes ResolveBindingAddress skip the lookup and use
        /// resolvedAddresses instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> address;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int port;

        /// <summary>
        /// Addresses used only when address is None. ToBinding always sets this to
        /// Some(Defaults.AnyAddresses), and ResolveBindingAddress unwraps it with
        /// OptionModule.GetValue.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<IPAddress[]> resolvedAddresses;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        internal FSharpOption<string> Address
        {
            [DebuggerNonUserCode]
            get
            {
                return address;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        internal int Port
        {
            [DebuggerNonUserCode]
            get
            {
                return port;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        internal FSharpOption<IPAddress[]> ResolvedAddresses
        {
            [DebuggerNonUserCode]
            get
            {
                return resolvedAddresses;
            }
        }

        /// <summary>
        /// Stores the values as given with no checks; the port range is tested later by
        /// validatePort inside ValidateBindingsStep.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Binding))]
        internal Binding(FSharpOption<string> address, int port, FSharpOption<IPAddress[]> resolvedAddresses)
        {
            this.address = address;
            this.port = port;
            this.resolvedAddresses = resolvedAddresses;
        }

        /// <summary>
        /// Formats through F# structured printing with "%+A", which lists each field with its name;
        /// the output is for display and diagnostics, not for parsing.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Binding, string>, Unit, string, string, Binding>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Mixes the fields in reverse declaration order: resolvedAddresses, then port, then
        /// address. Each step adds the field hash to the running value shifted left by 6 plus the
        /// running value shifted right by 2, then adds the constant. Starting from 0, the first
        /// step yields the constant plus the resolvedAddresses hash. The supplied comparer is
        /// passed down, so the address array inside the option is hashed by that comparer.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (((Binding?)this) != null)
            {
                int num = 0;
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, resolvedAddresses) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (port + ((num << 6) + (num >> 2)));
                return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, address) + ((num << 6) + (num >> 2)));
            }

            return 0;
        }

        /// <summary>
        /// Hashes with F#'s generic equality comparer so that the result agrees with the structural
        /// comparison done by Equals(Binding).
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Compares address, then port, then resolvedAddresses, and stops at the first difference.
        /// An obj of any other type, or null, gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (((Binding?)this) != null)
            {
                if (obj is Binding binding)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, address, binding.address))
                    {
                        if (port == binding.port)
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, resolvedAddresses, binding.resolvedAddresses);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Same field order as the comparer overload, using F# structural equality; two Some arrays
        /// holding the same addresses therefore compare equal. A null argument gives false.
        /// </summary>
        public bool Equals(Binding obj)
        {
            if (((Binding?)this) != null)
            {
                if ((Binding?)obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(address, obj.address))
                    {
                        if (port == obj.port)
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(resolvedAddresses, obj.resolvedAddresses);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Forwards Binding instances to the typed overload; anything else, including null, is not
        /// equal.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is Binding binding)
            {
                return Equals(binding);
            }

            return false;
        }
    }

    /// <summary>
    /// Validation result for one binding: optional messages for hostname resolution, port range and
    /// endpoint overlap. All three None means the binding passed. ApplyBindingError copies the
    /// three messages onto the matching section model.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
    internal sealed class BindingError : IEquatable<BindingError>, IStructuralEquatable, IComparable<BindingError>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> hostnameError;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> portError;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<string> endpointError;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        internal FSharpOption<string> HostnameError
        {
            [DebuggerNonUserCode]
            get
            {
                return hostnameError;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        internal FSharpOption<string> PortError
        {
            [DebuggerNonUserCode]
            get
            {
                return portError;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        internal FSharpOption<string> EndpointError
        {
            [DebuggerNonUserCode]
            get
            {
                return endpointError;
            }
        }

        /// <summary>
        /// Stores the three messages as given; ValidateResolvedBinding builds one per binding.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(BindingError))]
        internal BindingError(FSharpOption<string> hostnameError, FSharpOption<string> portError, FSharpOption<string> endpointError)
        {
            this.hostnameError = hostnameError;
            this.portError = portError;
            this.endpointError = endpointError;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<BindingError, string>, Unit, string, string, BindingError>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders lexicographically by hostnameError, then portError, then endpointError, using F#
        /// generic comparison, in which None sorts before Some. Example: (None, Some "p", None) is
        /// less than (None, Some "q", None), because hostnameError ties and portError decides. A
        /// non-null instance compared with null gives 1.
        /// </summary>
        public int CompareTo(BindingError obj)
        {
            if (((BindingError?)this) != null)
            {
                if ((BindingError?)obj != null)
                {
                    int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, hostnameError, obj.hostnameError);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, portError, obj.portError);
                    if (num2 < 0)
                    {
                        return num2;
                    }

                    if (num2 > 0)
                    {
                        return num2;
                    }

                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, endpointError, obj.endpointError);
                }

                return 1;
            }

            if (obj == null)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Casts directly, so an argument of another type throws InvalidCastException. A null
        /// argument reaches the typed overload and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((BindingError)obj);
        }

        /// <summary>
        /// Same lexicographic order as CompareTo(BindingError), but field comparisons go through
        /// the supplied comparer. The up-front cast throws in the same way for arguments of another
        /// type.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            BindingError bindingError = (BindingError)obj;
            if (((BindingError?)this) != null)
            {
                if ((BindingError?)obj != null)
                {
                    int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, hostnameError, bindingError.hostnameError);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    int num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, portError, bindingError.portError);
                    if (num2 < 0)
                    {
                        return num2;
                    }

                    if (num2 > 0)
                    {
                        return num2;
                    }

                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, endpointError, bindingError.endpointError);
                }

                return 1;
            }

            if ((BindingError?)obj == null)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Mixes endpointError, portError and hostnameError in that reverse order, with the same
        /// shift-and-add step as Binding's hash.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (((BindingError?)this) != null)
            {
                int num = 0;
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, endpointError) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, portError) + ((num << 6) + (num >> 2)));
                return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, hostnameError) + ((num << 6) + (num >> 2)));
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Compares hostnameError, then portError, then endpointError through the supplied comparer
        /// and stops at the first mismatch. Any other type gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (((BindingError?)this) != null)
            {
                if (obj is BindingError bindingError)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, hostnameError, bindingError.hostnameError))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, portError, bindingError.portError))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, endpointError, bindingError.endpointError);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Typed structural comparison in the same field order; a null argument gives false.
        /// </summary>
        public bool Equals(BindingError obj)
        {
            if (((BindingError?)this) != null)
            {
                if ((BindingError?)obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(hostnameError, obj.hostnameError))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(portError, obj.portError))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(endpointError, obj.endpointError);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Forwards BindingError instances to the typed overload; anything else, including null, is
        /// not equal.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is BindingError bindingError)
            {
                return Equals(bindingError);
            }

            return false;
        }
    }

    /// <summary>
    /// None means no port was supplied, and it passes. A Some value outside 1..65535 returns the
    /// message. Examples: Some 0 and Some 70000 fail, while Some 22 and Some 65535 pass. Success is
    /// None, represented as null.
    /// </summary>
    public static FSharpOption<string> validatePort(FSharpOption<int> port)
    {
        if (port != null)
        {
            int value = port.Value;
            if (value < 1 || value > 65535)
            {
                return FSharpOption<string>.Some("Port must be between 1 and 65535");
            }
        }

        return null;
    }

    /// <summary>
    /// Returns a new model with the three error fields set and every value and default copied from
    /// the input unchanged. Threshold may be 0 or more. The durations must be greater than zero
    /// when present.
    /// </summary>
    public static AccountLockoutPolicyModel validateAccountLockoutPolicy(AccountLockoutPolicyModel model)
    {
        FSharpOption<string> thresholdError = Validation.noneOrGreaterOrEqual(0, "Threshold", model.threshold);
        FSharpOption<string> lockoutDurationError = Validation.noneOrGreater(TimeSpan.Zero, "Lockout duration", model.lockoutDuration);
        FSharpOption<string> resetCounterPeriodRangeError = Validation.noneOrGreater(TimeSpan.Zero, "Reset counter period", model.resetCounterPeriod);
        // The cross-field rule runs only after reset counter period has passed its own range
        // check. That field therefore carries at most one message, and the range error takes
        // precedence.
        FSharpOption<string> resetCounterPeriodError;
        if (resetCounterPeriodRangeError == null)
        {
            // Missing values fall back to Defaults, so the rule still applies when only one side
            // is set. Example: a 30 min lockout with a 10 min reset period gets the error, while
            // 10 min against 10 min passes because equal is allowed. A lockout duration that
            // failed its own range check still takes part in this comparison.
            TimeSpan lockoutDuration = model.lockoutDuration != null ? model.lockoutDuration.Value : Defaults.LockoutDuration;
            TimeSpan resetCounterPeriod = model.resetCounterPeriod != null ? model.resetCounterPeriod.Value : Defaults.ResetCounterPeriod;
            if (lockoutDuration > resetCounterPeriod)
            {
                resetCounterPeriodError = FSharpOption<string>.Some("Reset counter period must be same or greater than lockout duration.");
            }
            else
            {
                resetCounterPeriodError = null;
            }
        }
        else
        {
            resetCounterPeriodError = resetCounterPeriodRangeError;
        }

        // Errors are placed next to the value and default they describe. The constructor takes, in
        // order: lockout duration, reset counter period, then threshold.
        return new AccountLockoutPolicyModel(model.lockoutDuration, model.lockoutDurationDefault, lockoutDurationError, model.resetCounterPeriod, model.resetCounterPeriodDefault, resetCounterPeriodError, model.threshold, model.thresholdDefault, thresholdError);
    }

    /// <summary>
    /// Every check runs synchronously before the async is built. The returned async only yields the
    /// finished model, so running it several times gives the same result and does no extra work.
    /// </summary>
    public static FSharpAsync<SshSectionModel> validateSshSection(SshSectionModel model)
    {
        FSharpOption<string> fSharpOption;
        string value;
        // Software version is optional. When present it first goes through inRange with bounds 1
        // and 240. The pattern check from Defaults runs only if that passes, so the value gets at
        // most one message.
        if (model.softwareVersion != null)
        {
            FSharpOption<string> softwareVersion = model.softwareVersion;
            value = softwareVersion.Value;
            FSharpOption<string> fSharpOption2 = Validation.inRange(1, 240, "Software version", value);
            fSharpOption = ((fSharpOption2 != null) ? fSharpOption2 : Validation.regex(Defaults.SoftwareVersionPattern, "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)").Invoke(value));
        }
        else
        {
            fSharpOption = null;
        }

        FSharpOption<string> softwareVersionError = fSharpOption;
        // 16777216 / 1024 / 1024 is 16, so the message reads "Minimal allowed value is 16 MB". It
        // matches the byte limit of 16777216 passed to the check below.
        string transferredBytesMessage = $"Minimal allowed value is {16777216L / 1024 / 1024} MB";
        // The idle and session limits take their minimums from Defaults in whole seconds. The
        // (int) cast drops any fraction, e.g. 90.5 s becomes 90. Every source value and default is
        // copied unchanged next to its error.
        SshSectionModel arg = new SshSectionModel(
            model.banner,
            model.maxIdleDurationSeconds,
            model.maxIdleDurationSecondsDefault,
            Validation.noneOrZeroOrGreaterOrEqual((int)Defaults.MinIdleDuration.TotalSeconds, "Max idle duration", model.maxIdleDurationSeconds),
            model.maxSessionDurationSeconds,
            Validation.noneOrZeroOrGreaterOrEqual((int)Defaults.MinSessionDuration.TotalSeconds, "Max session duration", model.maxSessionDurationSeconds),
            model.maxSessionDurationSecondsDefault,
            model.maxSessionTransferredBytes,
            model.maxSessionTransferredBytesDefault,
            Validation.noneOrZeroOrGreaterOrEqualMsg(16777216L, transferredBytesMessage, model.maxSessionTransferredBytes),
            model.shellHostName,
            model.softwareVersion,
            softwareVersionError);
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new DelaySshSection(arg));
    }

    /// <summary>
    /// Runs validate on each string and keeps only the Some messages, then folds them with
    /// JoinLines starting from "". The fold puts a line break before every message, so errors "a"
    /// and "b" become "\r\na\r\nb". If there are no messages, including for an empty list, the
    /// result is None.
    /// </summary>
    internal static FSharpOption<string> validateAll(FSharpFunc<string, FSharpOption<string>> validate, FSharpList<string> strList)
    {
        string text = ListModule.Fold(JoinLines.Instance, "", ListModule.Choose(validate, strList));
        if (string.Equals(text, ""))
        {
            return null;
        }

        return FSharpOption<string>.Some(text);
    }

    /// <summary>
    /// Checks the allow and deny lists entry by entry with ValidateAddressRange. Each list gets its
    /// own combined message, and both lists are copied unchanged.
    /// </summary>
    public static IPFilterModel validateIPFilter(IPFilterModel model)
    {
        FSharpFunc<string, FSharpOption<string>> fSharpFunc = ValidateAddressRange.Instance;
        return new IPFilterModel(model.allow, validateAll(fSharpFunc, model.allow), model.deny, validateAll(fSharpFunc, model.deny));
    }

    /// <summary>
    /// Picks the support check by the family union tag. Tags 1, 2 and 3 select the second, third
    /// and fourth checks, and any other tag, including 0, falls to the first. Each selected
    /// algorithm goes through that check, and the strings that optionOfString turns into Some are
    /// collected.
    /// </summary>
    public static FSharpAsync<SshAlgorithmsModel> validateSshAlgorithms(SshAlgorithmsModel model)
    {
        FSharpFunc<string, string> check;
        switch (model.family.Tag)
        {
            case 1:
                check = SecondFamilyCheck.Instance;
                break;
            case 2:
                check = ThirdFamilyCheck.Instance;
                break;
            case 3:
                check = FourthFamilyCheck.Instance;
                break;
            default:
                check = FirstFamilyCheck.Instance;
                break;
        }

        string[] unsupported = ArrayModule.Choose(new ChooseUnsupported(check), Helpers.SelectedAlgorithms.toArray(model.selectedAlgos));
        FSharpOption<string> algorithmsError;
        // An empty array means no selected algorithm was reported. Otherwise the collected strings
        // are joined into one message with ", ", e.g. "a, b".
        if (unsupported != null && unsupported.Length == 0)
        {
            algorithmsError = null;
        }
        else
        {
            algorithmsError = FSharpOption<string>.Some(string.Join(", ", unsupported));
        }

        SshAlgorithmsModel arg = new SshAlgorithmsModel(model.family, model.selectedAlgos, algorithmsError);
        // As with the SSH section, the result is already computed, and the async only hands it
        // back.
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new DelaySshAlgorithms(arg));
    }

    /// <summary>
    /// Completes the async activation with a fixed error list. ValidateBindingsStep uses it with
    /// the empty list to end the recursion.
    /// </summary>
    [Serializable]
    internal sealed class ReturnBindingErrors : FSharpFunc<AsyncActivation<FSharpList<BindingError>>, AsyncReturn>
    {
        public FSharpList<BindingError> errors;

        internal ReturnBindingErrors(FSharpList<BindingError> errors)
        {
            this.errors = errors;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<BindingError>> ctxt)
        {
            return AsyncActivation<FSharpList<BindingError>>.Success(ctxt, errors);
        }
    }

    /// <summary>
    /// Completes with the Ok address array that ResolveBindingAddress builds for a binding that has
    /// no hostname.
    /// </summary>
    [Serializable]
    internal sealed class ReturnResolvedAddresses : FSharpFunc<AsyncActivation<FSharpResult<IPAddress[], string>>, AsyncReturn>
    {
        public FSharpResult<IPAddress[], string> result;

        internal ReturnResolvedAddresses(FSharpResult<IPAddress[], string> result)
        {
            this.result = result;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpResult<IPAddress[], string>> ctxt)
        {
            return AsyncActivation<FSharpResult<IPAddress[], string>>.Success(ctxt, result);
        }
    }

    /// <summary>
    /// Completes with the DNS result after ConvertResolutionResult has turned it into a Result.
    /// </summary>
    [Serializable]
    internal sealed class ReturnResolutionResult : FSharpFunc<AsyncActivation<FSharpResult<IPAddress[], string>>, AsyncReturn>
    {
        public FSharpResult<IPAddress[], string> result;

        internal ReturnResolutionResult(FSharpResult<IPAddress[], string> result)
        {
            this.result = result;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpResult<IPAddress[], string>> ctxt)
        {
            return AsyncActivation<FSharpResult<IPAddress[], string>>.Success(ctxt, result);
        }
    }

    /// <summary>
    /// Turns the resolver's ResolveOutcome into a Result through
    /// Helpers.ResolveOutcomeModule.toResult. An Error's text later becomes the binding's
    /// hostnameError.
    /// </summary>
    [Serializable]
    internal sealed class ConvertResolutionResult : FSharpFunc<ResolveOutcome<IPAddress[]>, FSharpAsync<FSharpResult<IPAddress[], string>>>
    {
        internal static readonly ConvertResolutionResult Instance = new ConvertResolutionResult();

        internal ConvertResolutionResult()
        {
        }

        public override FSharpAsync<FSharpResult<IPAddress[], string>> Invoke(ResolveOutcome<IPAddress[]> result)
        {
            FSharpResult<IPAddress[], string> converted = Helpers.ResolveOutcomeModule.toResult(result);
            return AsyncPrimitives.MakeAsync(new ReturnResolutionResult(converted));
        }
    }

    /// <summary>
    /// Runs the awaited resolver task and hands its outcome to convert, continuing within the same
    /// async activation.
    /// </summary>
    [Serializable]
    internal sealed class BindResolution : FSharpFunc<AsyncActivation<FSharpResult<IPAddress[], string>>, AsyncReturn>
    {
        public FSharpAsync<ResolveOutcome<IPAddress[]>> resolution;

        public FSharpFunc<ResolveOutcome<IPAddress[]>, FSharpAsync<FSharpResult<IPAddress[], string>>> convert;

        internal BindResolution(FSharpAsync<ResolveOutcome<IPAddress[]>> resolution, FSharpFunc<ResolveOutcome<IPAddress[]>, FSharpAsync<FSharpResult<IPAddress[], string>>> convert)
        {
            this.resolution = resolution;
            this.convert = convert;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpResult<IPAddress[], string>> ctxt)
        {
            return AsyncPrimitives.Bind(ctxt, resolution, convert);
        }
    }

    /// <summary>
    /// Produces the address list for one binding. It is wrapped in Delay by ValidateBindingsStep,
    /// so no lookup starts until the async actually runs.
    /// </summary>
    [Serializable]
    internal sealed class ResolveBindingAddress : FSharpFunc<Unit, FSharpAsync<FSharpResult<IPAddress[], string>>>
    {
        public Binding binding;

        internal ResolveBindingAddress(Binding binding)
        {
            this.binding = binding;
        }

        public override FSharpAsync<FSharpResult<IPAddress[], string>> Invoke(Unit unitVar)
        {
            // With no hostname, the stored addresses are returned as Ok without any lookup.
            // GetValue throws if resolvedAddresses is None, a case ToBinding never produces.
            FSharpOption<string> address = binding.address;
            if (address == null)
            {
                FSharpResult<IPAddress[], string> result = FSharpResult<IPAddress[], string>.NewOk(OptionModule.GetValue(binding.resolvedAddresses));
                return AsyncPrimitives.MakeAsync(new ReturnResolvedAddresses(result));
            }

            string hostname = address.Value;
            // The lookup uses a default CancellationToken, so it cannot be cancelled from here.
            // The Task is awaited through FSharpAsync.AwaitTask.
            HostResolver resolver = new HostResolver(hostname);
            FSharpAsync<ResolveOutcome<IPAddress[]>> resolution = FSharpAsync.AwaitTask(resolver.ResolveAsync(default(CancellationToken)));
            return AsyncPrimitives.MakeAsync(new BindResolution(resolution, ConvertResolutionResult.Instance));
        }
    }

    [Serializable]
    internal sealed class ToEndpoints : FSharpFunc<IPAddress[], IPEndPoint[]>
    {
        public int port;

        internal ToEndpoints(int port)
        {
            this.port = port;
        }

        public override IPEndPoint[] Invoke(IPAddress[] xs)
        {
            return ArrayModule.Map(FSharpFunc<IPAddress, IPEndPoint>.FromConverter(address => new IPEndPoint(address, port)), xs);
        }
    }

    [Serializable]
    internal sealed class EndpointToString : FSharpFunc<IPEndPoint, string>
    {
        internal static readonly EndpointToString Instance = new EndpointToString();

        internal EndpointToString()
        {
        }

        public override string Invoke(IPEndPoint endpoint)
        {
            return endpoint.ToString();
        }
    }

    /// <summary>
    /// Completes the activation with the error list that PrependBindingError has just built.
    /// </summary>
    [Serializable]
    internal sealed class ReturnPrependedErrors : FSharpFunc<AsyncActivation<FSharpList<BindingError>>, AsyncReturn>
    {
        public FSharpList<BindingError> errors;

        internal ReturnPrependedErrors(FSharpList<BindingError> errors)
        {
            this.errors = errors;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<BindingError>> ctxt)
        {
            return AsyncActivation<FSharpList<BindingError>>.Success(ctxt, errors);
        }
    }

    /// <summary>
    /// Puts this binding's error in front of the errors of the later bindings. The final list
    /// therefore keeps the order of the bindings, which ApplyBindingErrors relies on when it zips
    /// by position.
    /// </summary>
    [Serializable]
    internal sealed class PrependBindingError : FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<BindingError>>>
    {
        public BindingError error;

        internal PrependBindingError(BindingError error)
        {
            this.error = error;
        }

        public override FSharpAsync<FSharpList<BindingError>> Invoke(FSharpList<BindingError> tailErrors)
        {
            FSharpList<BindingError> errors = FSharpList<BindingError>.Cons(error, tailErrors);
            return AsyncPrimitives.MakeAsync(new ReturnPrependedErrors(errors));
        }
    }

    /// <summary>
    /// Runs validation of the remaining bindings, then passes their error list to the continuation,
    /// which prepends the current binding's error.
    /// </summary>
    [Serializable]
    internal sealed class BindTailErrors : FSharpFunc<AsyncActivation<FSharpList<BindingError>>, AsyncReturn>
    {
        public FSharpAsync<FSharpList<BindingError>> tailValidation;

        public FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<BindingError>>> continuation;

        internal BindTailErrors(FSharpAsync<FSharpList<BindingError>> tailValidation, FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<BindingError>>> continuation)
        {
            this.tailValidation = tailValidation;
            this.continuation = continuation;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<BindingError>> ctxt)
        {
            return AsyncPrimitives.Bind(ctxt, tailValidation, continuation);
        }
    }

    /// <summary>
    /// Continuation after one binding's address lookup. It builds the binding's endpoints,
    /// registers them in the shared registry and builds its BindingError, then validates the
    /// remaining bindings against the same registry.
    /// </summary>
    [Serializable]
    internal sealed class ValidateResolvedBinding : FSharpFunc<FSharpResult<IPAddress[], string>, FSharpAsync<FSharpList<BindingError>>>
    {
        /// <summary>
        /// One registry is shared across the whole recursive pass. Its accumulated state makes
        /// overlap detection depend on the order of the bindings.
        /// </summary>
        public EndpointRegistry endpointRegistry;

        public FSharpList<Binding> tail;

        public Binding head;

        public FSharpOption<string> portError;

        internal ValidateResolvedBinding(EndpointRegistry endpointRegistry, FSharpList<Binding> tail, Binding head, FSharpOption<string> portError)
        {
            this.endpointRegistry = endpointRegistry;
            this.tail = tail;
            this.head = head;
            this.portError = portError;
        }

        public override FSharpAsync<FSharpList<BindingError>> Invoke(FSharpResult<IPAddress[], string> resolvedAddresses)
        {
            IPEndPoint[] endpoints;
            // Endpoints are built only when the port is valid and resolution succeeded. A bad port
            // or a failed lookup passes an empty array to Register, so that binding adds no
            // endpoints.
            if (portError == null)
            {
                FSharpResult<IPEndPoint[], string> mapped = ResultModule.Map(new ToEndpoints(head.port), resolvedAddresses);
                endpoints = ResultModule.DefaultValue(Array.Empty<IPEndPoint>(), mapped);
            }
            else
            {
                endpoints = Array.Empty<IPEndPoint>();
            }

            IPEndPoint[] overlapping = null;
            // Register receives the endpoints and fills overlapping by reference; the message
            // below treats the contents as endpoints of earlier bindings. The head is registered
            // here, before the tail's validation is started below, so every later binding is
            // checked against it.
            endpointRegistry.Register(endpoints, ref overlapping);
            FSharpOption<string> endpointError;
            if (overlapping.Length == 0)
            {
                endpointError = null;
            }
            else
            {
                string overlappingText = StringModule.Concat(", ", SeqModule.Map(EndpointToString.Instance, overlapping));
                endpointError = FSharpOption<string>.Some($"The endpoint overlaps with {overlappingText} defined above.");
            }

            FSharpOption<string> hostnameError;
            // The hostname message is the resolver's error text. A single binding can carry
            // hostname, port and endpoint errors all at once.
            if (resolvedAddresses.IsError)
            {
                hostnameError = FSharpOption<string>.Some(resolvedAddresses.ErrorValue);
            }
            else
            {
                hostnameError = null;
            }

            BindingError error = new BindingError(hostnameError, portError, endpointError);
            // Recurses over the tail with the same registry. BindTailErrors then runs that
            // validation and prepends this binding's error to its result.
            FSharpAsync<FSharpList<BindingError>> tailValidation = validateBindingsWith(endpointRegistry, tail);
            return AsyncPrimitives.MakeAsync(new BindTailErrors(tailValidation, new PrependBindingError(error)));
        }
    }

    /// <summary>
    /// Runs the address resolution for the head binding, then passes its Result to
    /// ValidateResolvedBinding.
    /// </summary>
    [Serializable]
    internal sealed class BindAddressResolution : FSharpFunc<AsyncActivation<FSharpList<BindingError>>, AsyncReturn>
    {
        public FSharpAsync<FSharpResult<IPAddress[], string>> resolution;

        public FSharpFunc<FSharpResult<IPAddress[], string>, FSharpAsync<FSharpList<BindingError>>> continuation;

        internal BindAddressResolution(FSharpAsync<FSharpResult<IPAddress[], string>> resolution, FSharpFunc<FSharpResult<IPAddress[], string>, FSharpAsync<FSharpList<BindingError>>> continuation)
        {
            this.resolution = resolution;
            this.continuation = continuation;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<BindingError>> ctxt)
        {
            return AsyncPrimitives.Bind(ctxt, resolution, continuation);
        }
    }

    /// <summary>
    /// One recursion step over the list of bindings. An empty list ends with an empty error list.
    /// Otherwise the head's port is checked, its address resolution is set up, and
    /// ValidateResolvedBinding continues with the tail.
    /// </summary>
    [Serializable]
    internal sealed class ValidateBindingsStep : FSharpFunc<Unit, FSharpAsync<FSharpList<BindingError>>>
    {
        public EndpointRegistry endpointRegistry;

        public FSharpList<Binding> bindings;

        internal ValidateBindingsStep(EndpointRegistry endpointRegistry, FSharpList<Binding> bindings)
        {
            this.endpointRegistry = endpointRegistry;
            this.bindings = bindings;
        }

        public override FSharpAsync<FSharpList<BindingError>> Invoke(Unit unitVar)
        {
            // An empty F# list has a null TailOrNull, so this test is the end of the recursion.
            if (bindings.TailOrNull == null)
            {
                return AsyncPrimitives.MakeAsync(new ReturnBindingErrors(FSharpList<BindingError>.Empty));
            }

            FSharpList<Binding> tail = bindings.TailOrNull;
            Binding head = bindings.HeadOrDefault;
            // The port is wrapped in Some so that the range check always applies and no binding
            // skips it.
            FSharpOption<string> portError = validatePort(FSharpOption<int>.Some(head.port));
            FSharpAsync<FSharpResult<IPAddress[], string>> resolution = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new ResolveBindingAddress(head));
            FSharpFunc<FSharpResult<IPAddress[], string>, FSharpAsync<FSharpList<BindingError>>> continuation = new ValidateResolvedBinding(endpointRegistry, tail, head, portError);
            return AsyncPrimitives.MakeAsync(new BindAddressResolution(resolution, continuation));
        }
    }

    /// <summary>
    /// Converts a section into a Binding. A section without a port defaults to 22, and every port
    /// is later range-checked like any other. Stored addresses are always
    /// Some(Defaults.AnyAddresses) and are used only when the section has no address.
    /// </summary>
    [Serializable]
    internal sealed class ToBinding : FSharpFunc<SftpBindingSectionModel, Binding>
    {
        internal static readonly ToBinding Instance = new ToBinding();

        internal ToBinding()
        {
        }

        public override Binding Invoke(SftpBindingSectionModel x)
        {
            int port = x.port != null ? x.port.Value : 22;
            return new Binding(x.address, port, FSharpOption<IPAddress[]>.Some(Defaults.AnyAddresses));
        }
    }

    /// <summary>
    /// Rebuilds the section with the three messages from y, and copies address, port, scp, sftp and
    /// rowKey from x. In the constructor, hostnameError and endpointError follow the address, and
    /// portError follows the port.
    /// </summary>
    [Serializable]
    internal sealed class ApplyBindingError : OptimizedClosures.FSharpFunc<SftpBindingSectionModel, BindingError, SftpBindingSectionModel>
    {
        internal static readonly ApplyBindingError Instance = new ApplyBindingError();

        internal ApplyBindingError()
        {
        }

        public override SftpBindingSectionModel Invoke(SftpBindingSectionModel x, BindingError y)
        {
            return new SftpBindingSectionModel(x.address, y.hostnameError, y.endpointError, x.port, y.portError, x.scp, x.sftp, x.rowKey);
        }
    }

    /// <summary>
    /// Completes the activation with the sections that carry their errors.
    /// </summary>
    [Serializable]
    internal sealed class ReturnBindingSections : FSharpFunc<AsyncActivation<FSharpList<SftpBindingSectionModel>>, AsyncReturn>
    {
        public FSharpList<SftpBindingSectionModel> sections;

        internal ReturnBindingSections(FSharpList<SftpBindingSectionModel> sections)
        {
            this.sections = sections;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<SftpBindingSectionModel>> ctxt)
        {
            return AsyncActivation<FSharpList<SftpBindingSectionModel>>.Success(ctxt, sections);
        }
    }

    /// <summary>
    /// Zips sections with errors by position using List.map2, which throws ArgumentException when
    /// the lengths differ. The error list must therefore line up with the sections in count and
    /// order.
    /// </summary>
    [Serializable]
    internal sealed class ApplyBindingErrors : FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<SftpBindingSectionModel>>>
    {
        public FSharpList<SftpBindingSectionModel> sections;

        internal ApplyBindingErrors(FSharpList<SftpBindingSectionModel> sections)
        {
            this.sections = sections;
        }

        public override FSharpAsync<FSharpList<SftpBindingSectionModel>> Invoke(FSharpList<BindingError> validationResults)
        {
            FSharpList<SftpBindingSectionModel> validated = ListModule.Map2(ApplyBindingError.Instance, sections, validationResults);
            return AsyncPrimitives.MakeAsync(new ReturnBindingSections(validated));
        }
    }

    /// <summary>
    /// Runs the binding validation and then passes the error list to ApplyBindingErrors.
    /// </summary>
    [Serializable]
    internal sealed class BindBindingErrors : FSharpFunc<AsyncActivation<FSharpList<SftpBindingSectionModel>>, AsyncReturn>
    {
        public FSharpAsync<FSharpList<BindingError>> validation;

        public FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<SftpBindingSectionModel>>> continuation;

        internal BindBindingErrors(FSharpAsync<FSharpList<BindingError>> validation, FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<SftpBindingSectionModel>>> continuation)
        {
            this.validation = validation;
            this.continuation = continuation;
        }

        public override AsyncReturn Invoke(AsyncActivation<FSharpList<SftpBindingSectionModel>> ctxt)
        {
            return AsyncPrimitives.Bind(ctxt, validation, continuation);
        }
    }

    /// <summary>
    /// Maps each section to a Binding, validates the whole list through validateBindings, and then
    /// applies the resulting errors back onto the original sections.
    /// </summary>
    [Serializable]
    internal sealed class ValidateBindingSectionsStep : FSharpFunc<Unit, FSharpAsync<FSharpList<SftpBindingSectionModel>>>
    {
        public FSharpList<SftpBindingSectionModel> sections;

        internal ValidateBindingSectionsStep(FSharpList<SftpBindingSectionModel> sections)
        {
            this.sections = sections;
        }

        public override FSharpAsync<FSharpList<SftpBindingSectionModel>> Invoke(Unit unitVar)
        {
            FSharpAsync<FSharpList<BindingError>> validation = validateBindings(ListModule.Map(ToBinding.Instance, sections));
            FSharpFunc<FSharpList<BindingError>, FSharpAsync<FSharpList<SftpBindingSectionModel>>> continuation = new ApplyBindingErrors(sections);
            return AsyncPrimitives.MakeAsync(new BindBindingErrors(validation, continuation));
        }
    }

    /// <summary>
    /// Completes the activation with the fully validated endpoint configuration.
    /// </summary>
    [Serializable]
    internal sealed class ReturnEndpointConfiguration : FSharpFunc<AsyncActivation<EndpointConfigurationModel>, AsyncReturn>
    {
        public EndpointConfigurationModel model;

        internal ReturnEndpointConfiguration(EndpointConfigurationModel model)
        {
            this.model = model;
        }

        public override AsyncReturn Invoke(AsyncActivation<EndpointConfigurationModel> ctxt)
        {
            return AsyncActivation<EndpointConfigurationModel>.Success(ctxt, model);
        }
    }

    /// <summary>
    /// Final step: combines the validated sections with an IP filter validated synchronously here
    /// and a bindings-level error.
    /// </summary>
    [Serializable]
    internal sealed class BuildEndpointConfiguration : FSharpFunc<FSharpList<SftpBindingSectionModel>, FSharpAsync<EndpointConfigurationModel>>
    {
        public EndpointConfigurationModel model;

        internal BuildEndpointConfiguration(EndpointConfigurationModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<EndpointConfigurationModel> Invoke(FSharpList<SftpBindingSectionModel> bindings)
        {
            FSharpOption<string> bindingsError;
            // Emptiness is tested on the original model.bindings. An empty list still passes
            // through the async chain and ends here with this message.
            if (model.bindings.Equals(FSharpList<SftpBindingSectionModel>.Empty, LanguagePrimitives.GenericEqualityComparer))
            {
                bindingsError = FSharpOption<string>.Some("At least one binding is required");
            }
            else
            {
                bindingsError = null;
            }

            EndpointConfigurationModel validated = new EndpointConfigurationModel(bindings, validateIPFilter(model.ipFilter), bindingsError);
            return AsyncPrimitives.MakeAsync(new ReturnEndpointConfiguration(validated));
        }
    }

    /// <summary>
    /// Runs section validation, then hands the validated sections to BuildEndpointConfiguration.
    /// </summary>
    [Serializable]
    internal sealed class BindBindingSections : FSharpFunc<AsyncActivation<EndpointConfigurationModel>, AsyncReturn>
    {
        public FSharpAsync<FSharpList<SftpBindingSectionModel>> sectionsValidation;

        public FSharpFunc<FSharpList<SftpBindingSectionModel>, FSharpAsync<EndpointConfigurationModel>> continuation;

        internal BindBindingSections(FSharpAsync<FSharpList<SftpBindingSectionModel>> sectionsValidation, FSharpFunc<FSharpList<SftpBindingSectionModel>, FSharpAsync<EndpointConfigurationModel>> continuation)
        {
            this.sectionsValidation = sectionsValidation;
            this.continuation = continuation;
        }

        public override AsyncReturn Invoke(AsyncActivation<EndpointConfigurationModel> ctxt)
        {
            return AsyncPrimitives.Bind(ctxt, sectionsValidation, continuation);
        }
    }

    /// <summary>
    /// Entry step for endpoint validation. It validates model.bindings through
    /// validateBindingSections, then BuildEndpointConfiguration assembles the result from the
    /// original model and the validated sections.
    /// </summary>
    [Serializable]
    internal sealed class ValidateEndpointConfigurationStep : FSharpFunc<Unit, FSharpAsync<EndpointConfigurationModel>>
    {
        public EndpointConfigurationModel model;

        internal ValidateEndpointConfigurationStep(EndpointConfigurationModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<EndpointConfigurationModel> Invoke(Unit unitVar)
        {
            FSharpAsync<FSharpList<SftpBindingSectionModel>> sectionsValidation = validateBindingSections(model.bindings);
            FSharpFunc<FSharpList<SftpBindingSectionModel>, FSharpAsync<EndpointConfigurationModel>> continuation = new BuildEndpointConfiguration(model);
            return AsyncPrimitives.MakeAsync(new BindBindingSections(sectionsValidation, continuation));
        }
    }

    /// <summary>
    /// Completes the activation with the SSH section model that validateSshSection already
    /// validated.
    /// </summary>
    [Serializable]
    internal sealed class ReturnSshSection : FSharpFunc<AsyncActivation<SshSectionModel>, AsyncReturn>
    {
        public SshSectionModel model;

        internal ReturnSshSection(SshSectionModel model)
        {
            this.model = model;
        }

        public override AsyncReturn Invoke(AsyncActivation<SshSectionModel> ctxt)
        {
            return AsyncActivation<SshSectionModel>.Success(ctxt, model);
        }
    }

    /// <summary>
    /// Delayed body for validateSshSection; it only returns the model captured at construction.
    /// </summary>
    [Serializable]
    internal sealed class DelaySshSection : FSharpFunc<Unit, FSharpAsync<SshSectionModel>>
    {
        public SshSectionModel model;

        internal DelaySshSection(SshSectionModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<SshSectionModel> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync(new ReturnSshSection(model));
        }
    }

    /// <summary>
    /// Completes the activation with the captured users section model unchanged.
    /// </summary>
    [Serializable]
    internal sealed class ReturnUsersSection : FSharpFunc<AsyncActivation<UsersSectionModel>, AsyncReturn>
    {
        public UsersSectionModel model;

        internal ReturnUsersSection(UsersSectionModel model)
        {
            this.model = model;
        }

        public override AsyncReturn Invoke(AsyncActivation<UsersSectionModel> ctxt)
        {
            return AsyncActivation<UsersSectionModel>.Success(ctxt, model);
        }
    }

    /// <summary>
    /// Delayed body that returns the captured users section model; no checks are made here.
    /// </summary>
    [Serializable]
    internal sealed class DelayUsersSection : FSharpFunc<Unit, FSharpAsync<UsersSectionModel>>
    {
        public UsersSectionModel model;

        internal DelayUsersSection(UsersSectionModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<UsersSectionModel> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync(new ReturnUsersSection(model));
        }
    }

    /// <summary>
    /// Null, empty or whitespace input is rejected before parsing. Otherwise
    /// IPAddressRange.TryParse decides, and its error text is quoted together with the input, e.g.
    /// Cannot parse IP address range "abc": followed by the parser's reason.
    /// </summary>
    [Serializable]
    internal sealed class ValidateAddressRange : FSharpFunc<string, FSharpOption<string>>
    {
        internal static readonly ValidateAddressRange Instance = new ValidateAddressRange();

        internal ValidateAddressRange()
        {
        }

        public override FSharpOption<string> Invoke(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return FSharpOption<string>.Some("Address must not be empty");
            }

            IPAddressRange range = null;
            string error = null;
            if (IPAddressRange.TryParse(s, ref range, ref error))
            {
                return null;
            }

            return FSharpOption<string>.Some($"Cannot parse IP address range \"{s}\": {error}");
        }
    }

    /// <summary>
    /// Fold step for validateAll. It appends "\r\n" and then the next message, so starting from ""
    /// every message, including the first, is preceded by a line break.
    /// </summary>
    [Serializable]
    internal sealed class JoinLines : OptimizedClosures.FSharpFunc<string, string, string>
    {
        internal static readonly JoinLines Instance = new JoinLines();

        internal JoinLines()
        {
        }

        public override string Invoke(string acc, string error)
        {
            return acc + "\r\n" + error;
        }
    }

    /// <summary>
    /// Completes the activation with the captured logging section model.
    /// </summary>
    [Serializable]
    internal sealed class ReturnLoggingSection : FSharpFunc<AsyncActivation<LoggingSectionModel>, AsyncReturn>
    {
        public LoggingSectionModel model;

        internal ReturnLoggingSection(LoggingSectionModel model)
        {
            this.model = model;
        }

        public override AsyncReturn Invoke(AsyncActivation<LoggingSectionModel> ctxt)
        {
            return AsyncActivation<LoggingSectionModel>.Success(ctxt, model);
        }
    }

    /// <summary>
    /// Delayed body that returns the captured logging section model unchanged.
    /// </summary>
    [Serializable]
    internal sealed class DelayLoggingSection : FSharpFunc<Unit, FSharpAsync<LoggingSectionModel>>
    {
        public LoggingSectionModel model;

        internal DelayLoggingSection(LoggingSectionModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<LoggingSectionModel> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync(new ReturnLoggingSection(model));
        }
    }

    /// <summary>
    /// Adapts AlgorithmSupport.unsupportedInFirstFamily to an F# function for ChooseUnsupported; it
    /// is also the fallback for any unmatched family tag.
    /// </summary>
    [Serializable]
    internal sealed class FirstFamilyCheck : FSharpFunc<string, string>
    {
        internal static readonly FirstFamilyCheck Instance = new FirstFamilyCheck();

        internal FirstFamilyCheck()
        {
        }

        public override string Invoke(string alg)
        {
            return AlgorithmSupport.unsupportedInFirstFamily(alg);
        }
    }

    /// <summary>
    /// Adapter for AlgorithmSupport.unsupportedInThirdFamily, selected for family tag 2.
    /// </summary>
    [Serializable]
    internal sealed class ThirdFamilyCheck : FSharpFunc<string, string>
    {
        internal static readonly ThirdFamilyCheck Instance = new ThirdFamilyCheck();

        internal ThirdFamilyCheck()
        {
        }

        public override string Invoke(string alg)
        {
            return AlgorithmSupport.unsupportedInThirdFamily(alg);
        }
    }

    /// <summary>
    /// Adapter for AlgorithmSupport.unsupportedInSecondFamily, selected for family tag 1.
    /// </summary>
    [Serializable]
    internal sealed class SecondFamilyCheck : FSharpFunc<string, string>
    {
        internal static readonly SecondFamilyCheck Instance = new SecondFamilyCheck();

        internal SecondFamilyCheck()
        {
        }

        public override string Invoke(string alg)
        {
            return AlgorithmSupport.unsupportedInSecondFamily(alg);
        }
    }

    /// <summary>
    /// Adapter for AlgorithmSupport.unsupportedInFourthFamily, selected for family tag 3.
    /// </summary>
    [Serializable]
    internal sealed class FourthFamilyCheck : FSharpFunc<string, string>
    {
        internal static readonly FourthFamilyCheck Instance = new FourthFamilyCheck();

        internal FourthFamilyCheck()
        {
        }

        public override string Invoke(string alg)
        {
            return AlgorithmSupport.unsupportedInFourthFamily(alg);
        }
    }

    /// <summary>
    /// Applies the selected family check and converts its string result with optionOfString, so
    /// ArrayModule.Choose keeps only the results that optionOfString turns into Some.
    /// </summary>
    [Serializable]
    internal sealed class ChooseUnsupported : FSharpFunc<string, FSharpOption<string>>
    {
        public FSharpFunc<string, string> check;

        internal ChooseUnsupported(FSharpFunc<string, string> check)
        {
            this.check = check;
        }

        public override FSharpOption<string> Invoke(string x)
        {
            return optionOfString(check.Invoke(x));
        }
    }

    /// <summary>
    /// Completes the activation with the algorithms model that validateSshAlgorithms already built.
    /// </summary>
    [Serializable]
    internal sealed class ReturnSshAlgorithms : FSharpFunc<AsyncActivation<SshAlgorithmsModel>, AsyncReturn>
    {
        public SshAlgorithmsModel model;

        internal ReturnSshAlgorithms(SshAlgorithmsModel model)
        {
            this.model = model;
        }

        public override AsyncReturn Invoke(AsyncActivation<SshAlgorithmsModel> ctxt)
        {
            return AsyncActivation<SshAlgorithmsModel>.Success(ctxt, model);
        }
    }

    /// <summary>
    /// Delayed body for validateSshAlgorithms; it only returns the model captured at construction.
    /// </summary>
    [Serializable]
    internal sealed class DelaySshAlgorithms : FSharpFunc<Unit, FSharpAsync<SshAlgorithmsModel>>
    {
        public SshAlgorithmsModel model;

        internal DelaySshAlgorithms(SshAlgorithmsModel model)
        {
            this.model = model;
        }

        public override FSharpAsync<SshAlgorithmsModel> Invoke(Unit unitVar)
        {
            return AsyncPrimitives.MakeAsync(new ReturnSshAlgorithms(model));
        }
    }
}
