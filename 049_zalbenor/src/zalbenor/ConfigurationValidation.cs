/*
 * Checks server configuration sections and returns a copy of each model with its error fields
 * filled in. Each Validate method reads the input values and works out an optional message per
 * field. It then builds a new model that carries the original values, defaults and those messages
 * side by side. Lockout policy checks are synchronous, while the SSH section, IP filter and SSH
 * algorithm checks hand back an FSharpAsync that simply yields the already built model through
 * small Delay and Return function objects. List entries and algorithm names are checked one by
 * one, and their messages are joined into a single string that is None when nothing fails. Binding
 * and BindingResolutionResult are records with structural equality and hashing, and
 * AddressResolver maps an address lookup task onto a Result of addresses or error text.
 */
using System;
using System.Collections;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;

namespace zalbenor
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class ConfigurationValidation
    {
        /// <summary>
        /// Builds a copy of the policy with three error slots computed: threshold must pass a lower
        /// bound of 0, and lockout duration and reset counter period must each pass a lower bound
        /// of zero. The reset period must also not be shorter than the lockout duration. Values and
        /// defaults are copied unchanged, so only the error fields differ from the input.
        /// </summary>
        public static ServerConfiguration.AccountLockoutPolicyModel ValidateAccountLockoutPolicy(ServerConfiguration.AccountLockoutPolicyModel policy)
        {
            FSharpOption<string> thresholdError = Validation.noneOrGreaterOrEqual(0, "Threshold", policy.threshold);
            FSharpOption<TimeSpan> lockoutDuration = policy.lockoutDuration;
            TimeSpan lockoutDurationDefault = policy.lockoutDurationDefault;
            // bound is reused: first as the zero limit for both duration checks, then to hold the
            // effective lockout duration for the ordering test, so reordering these assignments
            // would compare against the wrong value.
            TimeSpan bound = TimeSpan.Zero;
            FSharpOption<string> lockoutDurationError = Validation.noneOrGreater(bound, "Lockout duration", policy.lockoutDuration);
            FSharpOption<TimeSpan> resetCounterPeriod = policy.resetCounterPeriod;
            TimeSpan resetCounterPeriodDefault = policy.resetCounterPeriodDefault;
            bound = TimeSpan.Zero;
            FSharpOption<string> resetPeriodError = Validation.noneOrGreater(bound, "Reset counter period", policy.resetCounterPeriod);
            FSharpOption<string> resetCounterPeriodCheck;
            // The ordering test runs only when the reset period passed its own check; otherwise
            // that first message is kept, so the field never reports two errors at once.
            if ((object)resetPeriodError != null)
            {
                resetCounterPeriodCheck = resetPeriodError;
            }
            else
            {
                // When a duration is unset, the ordering test uses a fallback from fvdbq instead.
                // An unset lockout can therefore still make a configured reset period fail.
                FSharpOption<TimeSpan> configured = policy.lockoutDuration;
                TimeSpan fallback = fvdbq.bdurs;
                TimeSpan effectiveLockout;
                if ((object)configured != null)
                {
                    effectiveLockout = configured.Value;
                }
                else
                {
                    effectiveLockout = fallback;
                }

                // From here bound holds the effective lockout and fallback is reused to hold the
                // effective reset period.
                bound = effectiveLockout;
                configured = policy.resetCounterPeriod;
                TimeSpan defaultReset = fvdbq.yjtzz;
                TimeSpan effectiveReset;
                if ((object)configured != null)
                {
                    effectiveReset = configured.Value;
                }
                else
                {
                    effectiveReset = defaultReset;
                }

                fallback = effectiveReset;
                // Only a strictly greater lockout fails: lockout 30 minutes with reset 10 minutes
                // sets the message, while 30 and 30 passes and leaves the error None.
                if (LanguagePrimitives.HashCompare.GenericGreaterThanIntrinsic<TimeSpan>(bound, fallback))
                {
                    resetCounterPeriodCheck = FSharpOption<string>.Some("Reset counter period must be same or greater than lockout duration.");
                }
                else
                {
                    resetCounterPeriodCheck = null;
                }
            }

            FSharpOption<string> resetCounterPeriodError = resetCounterPeriodCheck;
            // The constructor is positional, with value, default and error for each duration, then
            // threshold, its default and its error last; swapping arguments of the same type would
            // compile but misplace data.
            return new ServerConfiguration.AccountLockoutPolicyModel(lockoutDuration, lockoutDurationDefault, lockoutDurationError, resetCounterPeriod, resetCounterPeriodDefault, resetCounterPeriodError, policy.threshold, policy.thresholdDefault, thresholdError);
        }

        /// <summary>
        /// Computes errors for software version, idle duration, session duration and transferred
        /// byte limit, then returns an async that yields the new model. Banner and shell host name
        /// are copied without any check.
        /// </summary>
        public static FSharpAsync<ServerConfiguration.SshSectionModel> ValidateSshSection(ServerConfiguration.SshSectionModel section)
        {
            FSharpOption<string> softwareVersionError;
            FSharpOption<string> softwareVersion = section.softwareVersion;
            FSharpOption<string> versionCheck;
            // A missing software version is not an error; the checks below run only when a value
            // is present.
            if ((object)softwareVersion != null)
            {
                FSharpOption<string> someVersion = softwareVersion;
                string version = someVersion.Value;
                // The range check with bounds 1 and 240 runs first, and the pattern check runs
                // only if it passes, so at most one version message is reported.
                FSharpOption<string> rangeError = Validation.inRange(1, 240, "Software version", version);
                FSharpOption<string> formatCheck;
                if ((object)rangeError != null)
                {
                    formatCheck = rangeError;
                }
                else
                {
                    // Validation.regex is given the pattern and message first and returns a
                    // function, which is then applied to the version string.
                    formatCheck = Validation.regex(fvdbq.cixwf, "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)").Invoke(version);
                }

                versionCheck = formatCheck;
            }
            else
            {
                versionCheck = null;
            }

            softwareVersionError = versionCheck;
            FSharpOption<string> banner = section.banner;
            FSharpOption<int> maxIdleDuration = section.maxIdleDurationSeconds;
            int maxIdleDurationDefault = section.maxIdleDurationSecondsDefault;
            // The minimum is held as a TimeSpan but the model stores whole seconds, so it is
            // converted; the int cast truncates, e.g. 90.9 seconds becomes a bound of 90.
            TimeSpan minimumIdle = fvdbq.hujlq;
            int minimumSeconds = (int)minimumIdle.TotalSeconds;
            FSharpOption<string> maxIdleDurationError = Validation.noneOrZeroOrGreaterOrEqual(minimumSeconds, "Max idle duration", section.maxIdleDurationSeconds);
            FSharpOption<int> maxSessionDuration = section.maxSessionDurationSeconds;
            TimeSpan minimumSession = fvdbq.trzfk;
            // minimumSeconds is reused here for the session duration bound, so it must be
            // reassigned before that check.
            minimumSeconds = (int)minimumSession.TotalSeconds;
            FSharpOption<string> maxSessionDurationError = Validation.noneOrZeroOrGreaterOrEqual(minimumSeconds, "Max session duration", section.maxSessionDurationSeconds);
            int maxSessionDurationDefault = section.maxSessionDurationSecondsDefault;
            FSharpOption<long> maxTransferredBytes = section.maxSessionTransferredBytes;
            long maxTransferredBytesDefault = section.maxSessionTransferredBytesDefault;
            // 16777216 / 1024 / 1024 = 16, so the message reads "Minimum allowed value is 16 MB";
            // the same byte count is the bound passed to the transferred bytes check below.
            string minimumMessage = PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, long>("Minimum allowed value is %P() MB", new object[1] { 16777216L / 1024L / 1024L }, null));
            // Argument order is not uniform: the session duration error comes before its default,
            // and the software version error comes last, after the version itself.
            ServerConfiguration.SshSectionModel validated = new ServerConfiguration.SshSectionModel(banner, maxIdleDuration, maxIdleDurationDefault, maxIdleDurationError, maxSessionDuration, maxSessionDurationError, maxSessionDurationDefault, maxTransferredBytes, maxTransferredBytesDefault, Validation.noneOrZeroOrGreaterOrEqualMsg(16777216L, minimumMessage, section.maxSessionTransferredBytes), section.shellHostName, section.softwareVersion, softwareVersionError);
            // All checks already ran synchronously above; Delay only defers handing back the
            // finished model until the async is started.
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new SshSectionDelay(validated));
        }

        /// <summary>
        /// Checks every allow and deny entry with the same IP range check and stores one joined
        /// error per list next to that list. The result is wrapped in an async that completes with
        /// the model as soon as it runs.
        /// </summary>
        public static FSharpAsync<ServerConfiguration.IPFilterModel> ValidateIPFilter(ServerConfiguration.IPFilterModel filter)
        {
            FSharpFunc<string, FSharpOption<string>> check = IPRangeCheck.Instance;
            ServerConfiguration.IPFilterModel validated = new ServerConfiguration.IPFilterModel(filter.allow, CollectErrors(check, filter.allow), filter.deny, CollectErrors(check, filter.deny));
            return AsyncPrimitives.MakeAsync(new IPFilterReturn(validated));
        }

        /// <summary>
        /// Chooses a per name check from the family tag: tags 1, 2 and 3 select the second, third
        /// and fourth checks, and every other tag, 0 included, falls to the first. Each check maps
        /// a name to a string that ErrorChooser turns into an optional message.
        /// </summary>
        public static FSharpAsync<ServerConfiguration.SshAlgorithmsModel> ValidateSshAlgorithms(ServerConfiguration.SshAlgorithmsModel algorithms)
        {
            FSharpFunc<string, string> check;
            switch (algorithms.family.Tag)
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

            // ErrorChooser turns each check result into an option through jgrfz, so
            // ArrayModule.Choose keeps only the names that produce a message.
            FSharpFunc<string, FSharpOption<string>> chooser = new ErrorChooser(check);
            // oznuc.kssun.crdek supplies the array of selected algorithm names that are checked,
            // one element at a time.
            string[] errors = ArrayModule.Choose(chooser, oznuc.kssun.crdek(algorithms.selectedAlgos));
            ServerConfiguration.SshAlgorithmFamily family = algorithms.family;
            ServerConfiguration.SelectedSshAlgorithms selected = algorithms.selectedAlgos;
            FSharpOption<string> error;
            // An empty result means no error; otherwise the messages are joined with ", ", so two
            // failures a and b give "a, b".
            if ((errors != null) && (errors.Length == 0))
            {
                error = null;
            }
            else
            {
                error = FSharpOption<string>.Some(string.Join(", ", errors));
            }

            ServerConfiguration.SshAlgorithmsModel validated = new ServerConfiguration.SshAlgorithmsModel(family, selected, error);
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new SshAlgorithmsDelay(validated));
        }

        /// <summary>
        /// Applies check to each entry, keeps the messages that are Some, and folds them with
        /// ErrorJoiner starting from "". Each message is therefore preceded by a line break:
        /// failures e1 and e2 give "\r\ne1\r\ne2". An empty list, or one where every entry passes,
        /// folds to "" and returns None.
        /// </summary>
        internal static FSharpOption<string> CollectErrors(FSharpFunc<string, FSharpOption<string>> check, FSharpList<string> entries)
        {
            string joined = ListModule.Fold(ErrorJoiner.Instance, "", ListModule.Choose(check, entries));
            if ((joined != null) && (joined.Length == 0))
            {
                return null;
            }

            return FSharpOption<string>.Some(joined);
        }

        /// <summary>
        /// Record with an optional address, a port and fallback addresses, giving FTP and SSH
        /// bindings one common shape. Equality and hashing look at all three fields, so two
        /// bindings match only when address, port and fallback arrays all match.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class Binding : global::System.IEquatable<zalbenor.ConfigurationValidation.Binding>, global::System.Collections.IStructuralEquatable
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpOption<string> address;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int port;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly global::System.Net.IPAddress[] fallbackAddresses;
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            internal FSharpOption<string> Address
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return address;
                }
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            internal int Port
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return port;
                }
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            internal global::System.Net.IPAddress[] FallbackAddresses
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return fallbackAddresses;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::zalbenor.ConfigurationValidation.Binding))]
            internal Binding(FSharpOption<string> address, int port, global::System.Net.IPAddress[] fallbackAddresses)
            {
                this.address = address;
                this.port = port;
                this.fallbackAddresses = fallbackAddresses;
            }

            /// <summary>
            /// "%+A" prints the record with its field names, which gives readable output in logs
            /// and the debugger.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<global::zalbenor.ConfigurationValidation.Binding, string>, Unit, string, string, global::zalbenor.ConfigurationValidation.Binding>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Mixes fields in the order fallbackAddresses, port, address, each step computing
            /// -1640531527 + (fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2)); comp is passed on
            /// to the nested hashes, so equal records under that comparer hash alike.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, fallbackAddresses) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + (port + ((num << 6) + (num >> 2)));
                    num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, address) + ((num << 6) + (num >> 2)));
                    return num;
                }

                return 0;
            }

            /// <summary>
            /// Uses the F# generic equality comparer so this hash agrees with the structural Equals
            /// below.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Reference equality short-circuits first; otherwise fields are compared in the order
            /// address, port, fallbackAddresses, stopping at the first mismatch.
            /// </summary>
            internal bool EqualsWith(global::zalbenor.ConfigurationValidation.Binding other, global::System.Collections.IEqualityComparer comparer)
            {
                if (this != null)
                {
                    if (object.ReferenceEquals(this, other) == true)
                    {
                        return true;
                    }
                    else
                    {
                        if (other != null)
                        {
                            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comparer, address, other.address))
                            {
                                if (port == other.port)
                                {
                                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comparer, fallbackAddresses, other.fallbackAddresses);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Reached only when this is null, where two nulls count as equal.
                    return object.ReferenceEquals(other, null);
                }
            }

            /// <summary>
            /// Any non-Binding argument, null included, fails the cast and returns false rather
            /// than throwing.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                zalbenor.ConfigurationValidation.Binding obj2 = obj as global::zalbenor.ConfigurationValidation.Binding;
                if (obj2 != null)
                {
                    return EqualsWith(obj2, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// The FTP port is copied as is, since the FTP model always carries one; only the
            /// fallback array is supplied here.
            /// </summary>
            internal static zalbenor.ConfigurationValidation.Binding FromFtpBinding(FtpBindingModel binding)
            {
                return new global::zalbenor.ConfigurationValidation.Binding(binding.address, binding.port, fvdbq.fjuvc);
            }

            /// <summary>
            /// An SSH binding without a port gets 22, so a binding with port None and one with port
            /// 22 become equal Binding records.
            /// </summary>
            internal static zalbenor.ConfigurationValidation.Binding FromSshBinding(SshBindingModel binding)
            {
                FSharpOption<string> address = binding.address;
                FSharpOption<int> port = binding.port;
                int port2;
                if ((object)port != null)
                {
                    port2 = port.Value;
                }
                else
                {
                    port2 = 22;
                }

                return new global::zalbenor.ConfigurationValidation.Binding(address, port2, fvdbq.uedgz);
            }

            /// <summary>
            /// Same field order as EqualsWith but uses F# generic equality directly; arrays are
            /// compared element by element rather than by reference.
            /// </summary>
            public bool Equals(global::zalbenor.ConfigurationValidation.Binding obj)
            {
                if (this != null)
                {
                    if (object.ReferenceEquals(this, obj) == true)
                    {
                        return true;
                    }
                    else
                    {
                        if (obj != null)
                        {
                            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(address, obj.address))
                            {
                                if (port == obj.port)
                                {
                                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(fallbackAddresses, obj.fallbackAddresses);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return object.ReferenceEquals(obj, null);
                }
            }

            /// <summary>
            /// Casts first, so a Binding typed as object still goes through the field comparison.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                zalbenor.ConfigurationValidation.Binding obj2 = obj as global::zalbenor.ConfigurationValidation.Binding;
                if (obj2 != null)
                {
                    return Equals(obj2);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Record pairing a status Result, holding an int or error text, with an addresses Result,
        /// holding an address array or error text. It has the same structural equality and hashing
        /// scheme as Binding.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class BindingResolutionResult : global::System.IEquatable<zalbenor.ConfigurationValidation.BindingResolutionResult>, global::System.Collections.IStructuralEquatable
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<int, string> status;
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<global::System.Net.IPAddress[], string> addresses;
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            internal FSharpResult<int, string> Status
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return status;
                }
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            internal FSharpResult<global::System.Net.IPAddress[], string> Addresses
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return addresses;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::zalbenor.ConfigurationValidation.BindingResolutionResult))]
            internal BindingResolutionResult(FSharpResult<int, string> status, FSharpResult<global::System.Net.IPAddress[], string> addresses)
            {
                this.status = status;
                this.addresses = addresses;
            }

            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<global::zalbenor.ConfigurationValidation.BindingResolutionResult, string>, Unit, string, string, global::zalbenor.ConfigurationValidation.BindingResolutionResult>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Mixes addresses before status with the same shift and add constant; the Result
            /// values hash their contents using comp.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    FSharpResult<global::System.Net.IPAddress[], string> addressesValue = addresses;
                    num = -1640531527 + (addressesValue.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    FSharpResult<int, string> statusValue = status;
                    num = -1640531527 + (statusValue.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }

                return 0;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares status first and checks addresses only when the statuses match.
            /// </summary>
            internal bool EqualsWith(zalbenor.ConfigurationValidation.BindingResolutionResult other, global::System.Collections.IEqualityComparer comparer)
            {
                if (this != null)
                {
                    if (object.ReferenceEquals(this, other) == true)
                    {
                        return true;
                    }
                    else
                    {
                        if (other != null)
                        {
                            FSharpResult<int, string> ownStatus = status;
                            FSharpResult<int, string> otherStatus = other.status;
                            if (ownStatus.Equals(otherStatus, comparer))
                            {
                                FSharpResult<global::System.Net.IPAddress[], string> ownAddresses = addresses;
                                FSharpResult<global::System.Net.IPAddress[], string> otherAddresses = other.addresses;
                                return ownAddresses.Equals(otherAddresses, comparer);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return object.ReferenceEquals(other, null);
                }
            }

            /// <summary>
            /// Returns false for anything that is not a BindingResolutionResult, null included.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                zalbenor.ConfigurationValidation.BindingResolutionResult obj2 = obj as global::zalbenor.ConfigurationValidation.BindingResolutionResult;
                if (obj2 != null)
                {
                    return EqualsWith(obj2, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Uses F# generic equality on both Result fields, so arrays inside Ok cases compare by
            /// element.
            /// </summary>
            public bool Equals(global::zalbenor.ConfigurationValidation.BindingResolutionResult obj)
            {
                if (this != null)
                {
                    if (object.ReferenceEquals(this, obj) == true)
                    {
                        return true;
                    }
                    else
                    {
                        if (obj != null)
                        {
                            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(status, obj.status))
                            {
                                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(addresses, obj.addresses);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return object.ReferenceEquals(obj, null);
                }
            }

            /// <summary>
            /// Casts the object and defers to the typed Equals, so both paths apply the same field
            /// rules.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                zalbenor.ConfigurationValidation.BindingResolutionResult obj2 = obj as global::zalbenor.ConfigurationValidation.BindingResolutionResult;
                if (obj2 != null)
                {
                    return Equals(obj2);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Exposes address lookup as a task of Result, so callers get either the resolved addresses
        /// or a message instead of an exception-bearing value.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public class AddressResolver
        {
            /// <summary>
            /// Starts yjfrw(address).vncig with CancellationToken.None, so the lookup cannot be
            /// cancelled from here, and maps its outcome through ResolutionResultConverter with
            /// hylqn.altjs.
            /// </summary>
            public static Task<FSharpResult<global::System.Net.IPAddress[], string>> ResolveAddresses(string address)
            {
                return hylqn.altjs<pupio<IPAddress[]>, FSharpResult<IPAddress[], string>>(ResolutionResultConverter.Instance, new yjfrw(address).vncig(CancellationToken.None));
            }
        }

        /// <summary>
        /// Stateless function that turns a lookup outcome into a Result by delegating to
        /// zfxhz.dqszy; a single shared instance serves every call.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ResolutionResultConverter : FSharpFunc<pupio<IPAddress[]>, FSharpResult<IPAddress[], string>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ResolutionResultConverter()
            {
            }

            public override FSharpResult<global::System.Net.IPAddress[], string> Invoke(pupio<IPAddress[]> r)
            {
                return zfxhz.dqszy(r);
            }

            /// <summary>
            /// One shared instance is enough because the converter holds no state.
            /// </summary>
            internal static readonly ResolutionResultConverter Instance = new ResolutionResultConverter();
        }

        [global::System.Serializable]
        internal sealed partial class FtpBindingResolver : FSharpFunc<FtpBindingModel, Task<FtpBindingModel>>
        {
            /// <summary>
            /// Holds two sjybu values given at construction; as an F# function it maps an FTP
            /// binding to a task of an FTP binding.
            /// </summary>
            public sjybu outerState;
            public sjybu innerState;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal FtpBindingResolver(sjybu outerState, sjybu innerState)
            {
                this.outerState = outerState;
                this.innerState = innerState;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Serializable]
        internal static class ParseHelpers
        {
            /// <summary>
            /// Forwards the input unchanged to jgpth.tkbhh and returns its result.
            /// </summary>
            internal static pupio<foeqf> Parse(zymnj input)
            {
                return jgpth.tkbhh(input);
            }
        }

        [global::System.Serializable]
        internal sealed partial class SshBindingResolver : FSharpFunc<SshBindingModel, Task<SshBindingModel>>
        {
            /// <summary>
            /// Holds two sjybu values given at construction; as an F# function it maps an SSH
            /// binding to a task of an SSH binding.
            /// </summary>
            public sjybu outerState;
            public sjybu innerState;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SshBindingResolver(sjybu outerState, sjybu innerState)
            {
                this.outerState = outerState;
                this.innerState = innerState;
            }
        }

        /// <summary>
        /// Sets a certificate group's error from the FTP settings it captures: a message is set
        /// only when at least one binding uses the group and the group's certificate list is empty.
        /// Example: a group with no certificates that is used by one binding gets the message,
        /// while an unused empty group gets None.
        /// </summary>
        [global::System.Serializable]
        internal sealed class CertificateGroupCheck : FSharpFunc<ServerConfiguration.FtpCertificateGroup, ServerConfiguration.FtpCertificateGroup>
        {
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel settings;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal CertificateGroupCheck(Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel settings)
            {
                this.settings = settings;
            }

            public override ServerConfiguration.FtpCertificateGroup Invoke(ServerConfiguration.FtpCertificateGroup x)
            {
                bool isUsed;
                FSharpList<FtpBindingModel> bindings = settings.ftpBindings;
                // SeqModule.Exists stops at the first binding that uses the group, so the order of
                // bindings does not change the outcome.
                isUsed = SeqModule.Exists(new UsesCertificateGroup(x), bindings);
                FSharpOption<string> error;
                if (isUsed)
                {
                    FSharpList<string> certificates = x.certificates;
                    FSharpList<string> empty = FSharpList<string>.Empty;
                    // Structural comparison with the empty list is how emptiness is tested; any
                    // certificate at all clears the error.
                    if (certificates.Equals(empty, LanguagePrimitives.GenericEqualityComparer))
                    {
                        error = FSharpOption<string>.Some("Certificate group is used but no certificates are defined.");
                    }
                    else
                    {
                        error = null;
                    }
                }
                else
                {
                    error = null;
                }

                // The new group puts the error first, then name and certificates copied unchanged.
                return new ServerConfiguration.FtpCertificateGroup(error, x.name, x.certificates);
            }
        }

        /// <summary>
        /// Decides whether one FTP binding uses the captured certificate group. Both conditions
        /// must hold: the binding's certificateGroup must equal the group's name, and its mode must
        /// not be explicit Plain.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UsesCertificateGroup : FSharpFunc<FtpBindingModel, bool>
        {
            public ServerConfiguration.FtpCertificateGroup group;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal UsesCertificateGroup(ServerConfiguration.FtpCertificateGroup group)
            {
                this.group = group;
            }

            public override bool Invoke(Rebex.DorviFen.WA.Shared.FtpBindingModel bs)
            {
                // A name match alone is not enough: a binding in explicit Plain mode does not
                // count, so an empty group referenced only by such bindings reports no error.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(bs.certificateGroup, group.name))
                {
                    FtpMode mode = bs.mode;
                    FtpMode plain = FtpMode.NewExplicit(FtpExplicitMode.Plain);
                    return !mode.Equals(plain, LanguagePrimitives.GenericEqualityComparer);
                }
                return false;
            }
        }

        /// <summary>
        /// Completes the async continuation with the captured section through Success, with no
        /// further work or failure path.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SshSectionReturn : FSharpFunc<AsyncActivation<ServerConfiguration.SshSectionModel>, AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SshSectionReturn(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel section)
            {
                this.section = section;
            }

            public override AsyncReturn Invoke(AsyncActivation<ServerConfiguration.SshSectionModel> ctxt)
            {
                return AsyncActivation<ServerConfiguration.SshSectionModel>.Success(ctxt, section);
            }
        }

        /// <summary>
        /// Each time the delayed computation is started it builds a fresh async that returns the
        /// same captured section.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SshSectionDelay : FSharpFunc<Unit, FSharpAsync<ServerConfiguration.SshSectionModel>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SshSectionDelay(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel section)
            {
                this.section = section;
            }

            public override FSharpAsync<ServerConfiguration.SshSectionModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync(new SshSectionReturn(section));
            }
        }

        /// <summary>
        /// Same completion step as for the SSH section, here for the users section model.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UsersSectionReturn : FSharpFunc<AsyncActivation<ServerConfiguration.UsersSectionModel>, AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal UsersSectionReturn(Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel section)
            {
                this.section = section;
            }

            public override AsyncReturn Invoke(AsyncActivation<ServerConfiguration.UsersSectionModel> ctxt)
            {
                return AsyncActivation<ServerConfiguration.UsersSectionModel>.Success(ctxt, section);
            }
        }

        /// <summary>
        /// Defers building the users section async until started, in the same way as the SSH
        /// section delay.
        /// </summary>
        [global::System.Serializable]
        internal sealed class UsersSectionDelay : FSharpFunc<Unit, FSharpAsync<ServerConfiguration.UsersSectionModel>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal UsersSectionDelay(Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel section)
            {
                this.section = section;
            }

            public override FSharpAsync<ServerConfiguration.UsersSectionModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync(new UsersSectionReturn(section));
            }
        }

        /// <summary>
        /// Stateless check used for each IP filter entry: null, empty or whitespace input gives
        /// "Address must not be empty". Otherwise sasqg.ncown parses the text, and a failure
        /// message quotes the input and appends the parser's own error text. Example: "   " gets
        /// the empty message without reaching the parser.
        /// </summary>
        [global::System.Serializable]
        internal sealed class IPRangeCheck : FSharpFunc<string, FSharpOption<string>>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal IPRangeCheck()
            {
            }

            public override FSharpOption<string> Invoke(string s)
            {
                FSharpOption<string> result;
                if (string.IsNullOrWhiteSpace(s))
                {
                    result = FSharpOption<string>.Some("Address must not be empty");
                }
                else
                {
                    sasqg range = null;
                    string error = null;
                    // Only the success flag matters here; the parsed range is thrown away and
                    // error is read only on failure.
                    if (sasqg.ncown(s, out range, out error))
                    {
                        result = null;
                    }
                    else
                    {
                        result = FSharpOption<string>.Some("Cannot parse IP address range \"" + s + "\": " + error);
                    }
                }

                return result;
            }

            internal static readonly IPRangeCheck Instance = new IPRangeCheck();
        }

        /// <summary>
        /// Fold step for CollectErrors: each message is appended after a carriage return and line
        /// feed, so the first message is also preceded by one.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ErrorJoiner : OptimizedClosures.FSharpFunc<string, string, string>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ErrorJoiner()
            {
            }

            public override string Invoke(string acc, string error)
            {
                return acc + "\r\n" + error;
            }

            internal static readonly ErrorJoiner Instance = new ErrorJoiner();
        }

        /// <summary>
        /// Completes the IP filter async with the captured model; ValidateIPFilter uses it directly
        /// with MakeAsync, without a Delay step.
        /// </summary>
        [global::System.Serializable]
        internal sealed class IPFilterReturn : FSharpFunc<AsyncActivation<ServerConfiguration.IPFilterModel>, AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel filter;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal IPFilterReturn(Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel filter)
            {
                this.filter = filter;
            }

            public override AsyncReturn Invoke(AsyncActivation<ServerConfiguration.IPFilterModel> ctxt)
            {
                return AsyncActivation<ServerConfiguration.IPFilterModel>.Success(ctxt, filter);
            }
        }

        /// <summary>
        /// Completes the async continuation with the captured logging section through Success.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoggingSectionReturn : FSharpFunc<AsyncActivation<ServerConfiguration.LoggingSectionModel>, AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal LoggingSectionReturn(Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel section)
            {
                this.section = section;
            }

            public override AsyncReturn Invoke(AsyncActivation<ServerConfiguration.LoggingSectionModel> ctxt)
            {
                return AsyncActivation<ServerConfiguration.LoggingSectionModel>.Success(ctxt, section);
            }
        }

        /// <summary>
        /// Defers building the logging section async until started, following the same pattern as
        /// the other section delays.
        /// </summary>
        [global::System.Serializable]
        internal sealed class LoggingSectionDelay : FSharpFunc<Unit, FSharpAsync<ServerConfiguration.LoggingSectionModel>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel section;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal LoggingSectionDelay(Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel section)
            {
                this.section = section;
            }

            public override FSharpAsync<ServerConfiguration.LoggingSectionModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync(new LoggingSectionReturn(section));
            }
        }

        /// <summary>
        /// Adapts a name check that returns a string into the option form ArrayModule.Choose needs,
        /// by passing the check's result through jgrfz.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ErrorChooser : FSharpFunc<string, FSharpOption<string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> check;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ErrorChooser(FSharpFunc<string, string> check)
            {
                this.check = check;
            }

            public override FSharpOption<string> Invoke(string x)
            {
                return jgrfz(check.Invoke(x));
            }
        }

        /// <summary>
        /// Used for family tag 0 and any tag outside 1 to 3; forwards the name to tckvr.qsscu.
        /// </summary>
        [global::System.Serializable]
        internal sealed class FirstFamilyCheck : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal FirstFamilyCheck()
            {
            }

            public override string Invoke(string alg)
            {
                return tckvr.qsscu(alg);
            }

            internal static readonly FirstFamilyCheck Instance = new FirstFamilyCheck();
        }

        /// <summary>
        /// Used for family tag 2; forwards the name to tckvr.cmwra.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ThirdFamilyCheck : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ThirdFamilyCheck()
            {
            }

            public override string Invoke(string alg)
            {
                return tckvr.cmwra(alg);
            }

            internal static readonly ThirdFamilyCheck Instance = new ThirdFamilyCheck();
        }

        /// <summary>
        /// Used for family tag 1; forwards the name to tckvr.lkezp.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SecondFamilyCheck : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SecondFamilyCheck()
            {
            }

            public override string Invoke(string alg)
            {
                return tckvr.lkezp(alg);
            }

            internal static readonly SecondFamilyCheck Instance = new SecondFamilyCheck();
        }

        /// <summary>
        /// Used for family tag 3; forwards the name to tckvr.gohrd.
        /// </summary>
        [global::System.Serializable]
        internal sealed class FourthFamilyCheck : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal FourthFamilyCheck()
            {
            }

            public override string Invoke(string alg)
            {
                return tckvr.gohrd(alg);
            }

            internal static readonly FourthFamilyCheck Instance = new FourthFamilyCheck();
        }

        /// <summary>
        /// Completes the async continuation with the captured algorithms model, its joined error
        /// already set.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SshAlgorithmsReturn : FSharpFunc<AsyncActivation<ServerConfiguration.SshAlgorithmsModel>, AsyncReturn>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel algorithms;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SshAlgorithmsReturn(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel algorithms)
            {
                this.algorithms = algorithms;
            }

            public override AsyncReturn Invoke(AsyncActivation<ServerConfiguration.SshAlgorithmsModel> ctxt)
            {
                return AsyncActivation<ServerConfiguration.SshAlgorithmsModel>.Success(ctxt, algorithms);
            }
        }

        /// <summary>
        /// Wrapped by Delay in ValidateSshAlgorithms; each start yields a new async returning the
        /// same captured model.
        /// </summary>
        [global::System.Serializable]
        internal sealed class SshAlgorithmsDelay : FSharpFunc<Unit, FSharpAsync<ServerConfiguration.SshAlgorithmsModel>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel algorithms;
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SshAlgorithmsDelay(Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel algorithms)
            {
                this.algorithms = algorithms;
            }

            public override FSharpAsync<ServerConfiguration.SshAlgorithmsModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync(new SshAlgorithmsReturn(algorithms));
            }
        }
    }
}
