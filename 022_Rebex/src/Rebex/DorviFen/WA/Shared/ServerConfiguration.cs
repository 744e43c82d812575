/*
 * Computes structural hash codes, orderings and equality for a server's configuration records.
 * Static helpers hash the SSH section and account lockout policy models, and order, hash and
 * equate SSH shell section models; two immutable F# records carry their own versions of the same
 * operations: one holds two optional strings and a path, the other holds two string lists with an
 * optional message each. Every hash starts from zero and folds one field at a time through the
 * same shift-and-add step, and every comparison checks fields in a fixed order and returns the
 * first nonzero result. Overloads that take an IComparer or IEqualityComparer pass it down to the
 * field-level calls, while the parameterless ones use F#'s generic comparer. Equality and hashing
 * of a type use the same fields, so that values equal under one comparer hash alike.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Shared
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class ServerConfiguration
    {
        /// <summary>
        /// Folds the fields from mg down to lu through one mixing step, hash = C + (fieldHash +
        /// ((hash &lt;&lt; 6) + (hash &gt;&gt; 2))), where C is -1640531527. Option fields are
        /// hashed with the passed comparer, so the result follows that comparer's notion of
        /// equality. Because each step feeds the running value into the next, reordering or
        /// dropping a step changes every result.
        /// </summary>
        internal static int HashSshSection(
            IEqualityComparer comp, ServerConfiguration.SshSectionModel
            @this, Unit unitVar0)
        {
            // Starting at zero makes the shift terms vanish on the first step, so the first value
            // is C plus the hash of mg; a field hash of 5 gives -1640531527 + 5 = -1640531522.
            var hash = 0;
            // From here on the running value is shifted and added back in. For a running hash of 4
            // that adds (4 << 6) + (4 >> 2) = 256 + 1 = 257. For a negative one, >> keeps the
            // sign, so -8 >> 2 is -2. Sums that exceed the int range wrap around in the default
            // unchecked context instead of throwing.
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.mg) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.mf) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.me) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.md) + ((hash << 6) + (hash >> 2)));
            // mc is mixed without the comparer: its high 32 bits are XORed onto its low 32 bits.
            // For mc = 4294967298 (2^32 + 2), the low part is 2 and the high part is 1, giving 2 ^
            // 1 = 3.
            var seed = -1640531527;
            var longValue = @this.mc;
            hash = seed + (((int)longValue ^ (int)(longValue >> 32)) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<long>>(
                                     comp, @this.mb) + ((hash << 6) + (hash >> 2)));
            // ma is added directly as its own hash value, so the comparer plays no part in this
            // step.
            hash = -1640531527 + (@this.ma + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.lz) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(
                                     comp, @this.ly) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.lx) + ((hash << 6) + (hash >> 2)));
            // lw is likewise added directly, with no comparer involved.
            hash = -1640531527 + (@this.lw + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(
                                     comp, @this.lv) + ((hash << 6) + (hash >> 2)));
            // The last step is returned without being stored, so lu is the final field folded in.
            return -1640531527 + (
                       LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                           comp, @this.lu) + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Applies the same mixing step as HashSshSection to the fields from mp down to mh. ml and
        /// mi go through generic hashing as TimeSpan values, and mk and mh as optional TimeSpan
        /// values, each using the passed comparer.
        /// </summary>
        internal static int HashAccountLockoutPolicy(
            IEqualityComparer comp, ServerConfiguration.AccountLockoutPolicyModel
            @this, Unit unitVar0)
        {
            var hash = 0;
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.mp) + ((hash << 6) + (hash >> 2)));
            // mo contributes its value directly as its hash, bypassing the comparer.
            hash = -1640531527 + (@this.mo + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(
                                     comp, @this.mn) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.mm) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (
                      LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<TimeSpan>(
                          comp, @this.ml) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (
                      LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<TimeSpan>>(
                          comp, @this.mk) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.mj) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (
                      LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<TimeSpan>(
                          comp, @this.mi) + ((hash << 6) + (hash >> 2)));
            // Returns the step that folds in mh rather than assigning it, so mh is the last field
            // mixed in.
            return -1640531527 + (
                       LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<TimeSpan>>(
                           comp, @this.mh) + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Orders two shell section models by ne, then nf, ng, nh and ni. Each step returns as soon
        /// as the two sides differ, so a later field decides only when every earlier one ties. The
        /// option fields use F#'s generic comparer.
        /// </summary>
        internal static int CompareSshShellSections(
            ServerConfiguration.SshShellSectionModel @this
            , ServerConfiguration.SshShellSectionModel obj, Unit unitVar0)
        {
            var enabled = @this.ne;
            var otherEnabled = obj.ne;
            // Maps false to 0 and true to 1, so a section whose ne is false sorts before one whose
            // ne is true: true against false gives 1 - 0 = 1.
            var enabledComparison = (enabled ? 1 : 0) - (otherEnabled ? 1 : 0);
            // Both signs return at once; only a tie (0) falls through to the next field.
            if (enabledComparison < 0)
            {
                return enabledComparison;
            }

            if (enabledComparison > 0)
            {
                return enabledComparison;
            }

            // Under F# generic comparison None sorts before any Some, and two Some values compare
            // by their strings.
            var firstOptionComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                LanguagePrimitives.GenericComparer, @this.nf, obj.nf);
            if (firstOptionComparison < 0)
            {
                return firstOptionComparison;
            }

            if (firstOptionComparison > 0)
            {
                return firstOptionComparison;
            }

            // Ordinal comparison works on UTF-16 code units and ignores culture, and null sorts
            // before any string. "B" against "a" is negative because 'B' is 66 and 'a' is 97. The
            // result is a difference, not just -1 or 1, so callers should test only its sign.
            var diretiveInit = string.CompareOrdinal(@this.ng, obj.ng);
            if (diretiveInit < 0)
            {
                return diretiveInit;
            }

            if (diretiveInit > 0)
            {
                return diretiveInit;
            }

            var secondOptionComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                LanguagePrimitives.GenericComparer, @this.nh, obj.nh);
            if (secondOptionComparison < 0)
            {
                return secondOptionComparison;
            }

            if (secondOptionComparison > 0)
            {
                return secondOptionComparison;
            }

            // ni is the final tie-breaker, and its ordinal result is returned as it is.
            return string.CompareOrdinal(@this.ni, obj.ni);
        }

        /// <summary>
        /// Follows the same field order as CompareSshShellSections, but the option fields nf and nh
        /// use the supplied comparer. The string fields ng and ni still compare ordinally and
        /// ignore that comparer.
        /// </summary>
        internal static int CompareSshShellSectionsWithComparer(
            IComparer comp, ServerConfiguration.SshShellSectionModel
            @this, ServerConfiguration.SshShellSectionModel objTemp, Unit unitVar0)
        {
            var enabled = @this.ne;
            var otherEnabled = objTemp.ne;
            var enabledComparison = (enabled ? 1 : 0) - (otherEnabled ? 1 : 0);
            if (enabledComparison < 0)
            {
                return enabledComparison;
            }

            if (enabledComparison > 0)
            {
                return enabledComparison;
            }

            var firstOptionComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                comp, @this.nf, objTemp.nf);
            if (firstOptionComparison < 0)
            {
                return firstOptionComparison;
            }

            if (firstOptionComparison > 0)
            {
                return firstOptionComparison;
            }

            var textComparison = string.CompareOrdinal(@this.ng, objTemp.ng);
            if (textComparison < 0)
            {
                return textComparison;
            }

            if (textComparison > 0)
            {
                return textComparison;
            }

            var secondOptionComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                comp, @this.nh, objTemp.nh);
            if (secondOptionComparison < 0)
            {
                return secondOptionComparison;
            }

            if (secondOptionComparison > 0)
            {
                return secondOptionComparison;
            }

            return string.CompareOrdinal(@this.ni, objTemp.ni);
        }

        /// <summary>
        /// Folds in all eight fields that IsSshShellSectionEqual checks, in reverse order from ni
        /// to nb, so sections equal under a comparer also hash alike under it. The string fields
        /// use their own GetHashCode and ignore comp, which matches the ordinal string.Equals used
        /// for them in equality.
        /// </summary>
        internal static int HashSshShellSection(
            IEqualityComparer comp,
            ServerConfiguration.SshShellSectionModel @this,
            Unit unitVar0)
        {
            var hash = 0;
            var firstSeed = -1640531527;
            var text = @this.ni;
            int firstTextHash;
            // A null string contributes 0 instead of throwing, just as string.Equals treats two
            // nulls as equal.
            if (text == null)
            {
                firstTextHash = 0;
            }
            else
            {
                firstTextHash = text.GetHashCode();
            }

            // On this first step the running hash is 0, so the value becomes C plus the hash of
            // ni.
            hash = firstSeed + (firstTextHash + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.nh) + ((hash << 6) + (hash >> 2)));
            var secondSeed = -1640531527;
            text = @this.ng;
            int secondTextHash;
            if (text == null)
            {
                secondTextHash = 0;
            }
            else
            {
                secondTextHash = text.GetHashCode();
            }

            hash = secondSeed + (secondTextHash + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                                     comp, @this.nf) + ((hash << 6) + (hash >> 2)));
            // ne contributes 1 when true and 0 when false, the same mapping that the ordering
            // uses.
            hash = -1640531527 + ((@this.ne ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = 
              (-1640531527 + 
                (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<bool>>(comp, 
                  @this.nd) +((hash << 6) + (hash >> 2))));
            
            // nc is hashed by calling its GetHashCode with comp, which pairs with the
            // nc.Equals(obj.nc, comp) check in IsSshShellSectionEqual.
            hash = (-1640531527 + (@this.nc.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            return -1640531527 + (
                       LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<ShellType>>(
                           comp, @this.nb) + ((hash << 6) + (hash >> 2)));
        }

        /// <summary>
        /// Checks the fields from nb to ni and returns false at the first mismatch. Option fields
        /// use the passed comparer, and the string fields ng and ni use ordinal string.Equals,
        /// under which two nulls are equal.
        /// </summary>
        internal static bool IsSshShellSectionEqual(
            ServerConfiguration.SshShellSectionModel @this
            , ServerConfiguration.SshShellSectionModel obj, IEqualityComparer comp, Unit unitVar0)
        {
            if (!(LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<ShellType>>(
                      comp, @this.nb, obj.nb)))
            {
                return false;
            }

            if (!@this.nc.Equals(obj.nc, comp))
            {
                return false;
            }

            if (!(LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<bool>>(comp,
                      @this.nd, obj.nd)))
            {
                return false;
            }

            if (@this.ne != obj.ne)
            {
                return false;
            }

            if (!(LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(
                      comp, @this.nf, obj.nf)))
            {
                return false;
            }

            if (!string.Equals(@this.ng, obj.ng))
            {
                return false;
            }

            // The two last checks are joined with &&, so ni is compared only when nh matched.
            return
                (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp,
                    @this.nh, obj.nh))
                && (string.Equals(@this.ni, obj.ni));
        }

        /// <summary>
        /// An immutable record of two optional strings and a path string, exposed through read-only
        /// properties. Every one of its ordering, equality and hashing methods uses all three
        /// values.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ConfigFileContents : IEquatable<ConfigFileContents>,
            IStructuralEquatable, IComparable<ConfigFileContents>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The backing fields are hidden from the debugger, so only the properties show there.
            /// They are internal, and the comparison methods below read them directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> ConfigContentsValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> DefaultContentsValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string ConfigFileFullPathValue;

            /// <summary>
            /// The Field index gives this property's position as record field 0 for F# reflection;
            /// the next two are fields 1 and 2.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpOption<string> configContents
            {
                [DebuggerNonUserCode]
                get => ConfigContentsValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<string> defaultContents
            {
                [DebuggerNonUserCode]
                get => DefaultContentsValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string configFileFullPath
            {
                [DebuggerNonUserCode]
                get => ConfigFileFullPathValue;
            }

            /// <summary>
            /// DynamicDependency keeps this type's fields and properties from being removed by
            /// trimming, so reflection over the record still finds them. The constructor stores its
            /// arguments without checks. A null path is accepted and is handled by the ordinal
            /// comparison, string.Equals and the zero hash below.
            /// </summary>
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(ConfigFileContents))]
            public ConfigFileContents(
                FSharpOption<string> configContents,
                FSharpOption<string> defaultContents,
                string configFileFullPath)
            {
                ConfigContentsValue = configContents;
                DefaultContentsValue = defaultContents;
                ConfigFileFullPathValue = configFileFullPath;
            }

            /// <summary>
            /// "%+A" prints the record in F#'s structured format with field names. Each call builds
            /// a new format object.
            /// </summary>
            public override string ToString() =>
                ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ConfigFileContents, string>>(
                    new PrintfFormat<FSharpFunc<ConfigFileContents, string>, Unit, string, string,
                        ConfigFileContents>("%+A")).Invoke(this);


            /// <summary>
            /// Orders by ConfigContentsValue, then DefaultContentsValue, then the path ordinally. A
            /// null argument sorts before this instance, so the method returns 1.
            /// </summary>
            public int CompareTo(ConfigFileContents? obj)
            {
                if (this is null)
                {
                    return (obj is null) ? 0 : -1;
                }

                if (obj is null)
                {
                    return 1;
                }

                // The option fields use F#'s generic comparer, under which None sorts before Some.
                var contentsComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    LanguagePrimitives.GenericComparer, ConfigContentsValue, obj.ConfigContentsValue);
                if (contentsComparison < 0)
                {
                    return contentsComparison;
                }

                if (contentsComparison > 0)
                {
                    return contentsComparison;
                }

                var defaultsComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    LanguagePrimitives.GenericComparer, DefaultContentsValue, obj.DefaultContentsValue);
                if (defaultsComparison < 0)
                {
                    return defaultsComparison;
                }

                if (defaultsComparison > 0)
                {
                    return defaultsComparison;
                }

                return string.CompareOrdinal(ConfigFileFullPathValue, obj.ConfigFileFullPathValue);
            }

            /// <summary>
            /// Casts and then defers to the typed overload. A non-null object of another type
            /// throws InvalidCastException, while null casts to null and yields 1.
            /// </summary>
            public int CompareTo(object? obj) => CompareTo((ConfigFileContents)obj!);

            /// <summary>
            /// Same order as the typed CompareTo, but the option fields use comp. The cast comes
            /// before any check, so an argument of the wrong type throws before any comparison.
            /// </summary>
            public int CompareTo(object? obj, IComparer comp)
            {
                var other = (ConfigFileContents)obj!;
                if (this is null)
                {
                    return (other is null) ? 0 : -1;
                }

                if (other is null)
                {
                    return 1;
                }

                var contentsComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    comp, ConfigContentsValue, other.ConfigContentsValue);
                if (contentsComparison < 0)
                {
                    return contentsComparison;
                }

                if (contentsComparison > 0)
                {
                    return contentsComparison;
                }

                var defaultsComparison =
                    LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp,
                        DefaultContentsValue, other.DefaultContentsValue);
                if (defaultsComparison < 0)
                {
                    return defaultsComparison;
                }

                if (defaultsComparison > 0)
                {
                    return defaultsComparison;
                }

                return string.CompareOrdinal(ConfigFileFullPathValue, other.ConfigFileFullPathValue);
            }

            /// <summary>
            /// Hashes the path first, then the default contents, then the contents, which is the
            /// reverse of the order Equals checks them. The path uses string.GetHashCode whatever
            /// comp is, consistent with the ordinal string.Equals used for it.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }

                var hash = 0;
                var seed = -1640531527;
                var text = ConfigFileFullPathValue;
                int pathHash;
                if (text == null)
                {
                    pathHash = 0;
                }
                else
                {
                    pathHash = text.GetHashCode();
                }

                // With the running hash at 0, this step gives C plus the path hash; for a null
                // path that is -1640531527 itself.
                hash = seed + (pathHash + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, DefaultContentsValue) + ((hash << 6) + (hash >> 2)));
                return -1640531527 +
                       (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(
                            comp, ConfigContentsValue) + ((hash << 6) + (hash >> 2)));
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so the parameterless hash follows the same
            /// field hashing as the comparer-aware overload.
            /// </summary>
            public sealed override int GetHashCode() =>
                GetHashCode(LanguagePrimitives.GenericEqualityComparer);

            /// <summary>
            /// Option fields are compared with comp and the path with ordinal string.Equals. The
            /// method returns false at the first mismatch and false for a null argument.
            /// </summary>
            public bool Equals(ConfigFileContents? obj, IEqualityComparer comp)
            {
                if (this is null)
                {
                    return (obj is null);
                }

                if (obj is null)
                {
                    return false;
                }

                if (!(LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(
                          comp, ConfigContentsValue, obj.ConfigContentsValue)))
                {
                    return false;
                }

                if (!(LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(
                          comp, DefaultContentsValue, obj.DefaultContentsValue)))
                {
                    return false;
                }

                return string.Equals(ConfigFileFullPathValue, obj.ConfigFileFullPathValue);
            }

            /// <summary>
            /// Any object that is not a ConfigFileContents, including null, gives false rather than
            /// throwing.
            /// </summary>
            public bool Equals(object? obj, IEqualityComparer comp)
            {
                ConfigFileContents self = this;
                return (
                    obj is ConfigFileContents other && 
                    self.Equals(other, comp));
            }

            /// <summary>
            /// Compares the option fields with F#'s generic equality without an external comparer,
            /// then compares the path ordinally.
            /// </summary>
            public bool Equals(ConfigFileContents? obj)
            {
                if (this is null)
                {
                    return (obj is null);
                }

                if (obj is null)
                {
                    return false;
                }

                if (!(LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(ConfigContentsValue, obj.ConfigContentsValue)))
                {
                    return false;
                }

                if (!(LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(DefaultContentsValue, obj.DefaultContentsValue)))
                {
                    return false;
                }

                return string.Equals(ConfigFileFullPathValue, obj.ConfigFileFullPathValue);
            }

            /// <summary>
            /// Falls back to the typed Equals. Objects of other types and null give false.
            /// </summary>
            public sealed override bool Equals(object? obj) =>
                (
                    obj is ConfigFileContents other && 
                    Equals(other));
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class IPFilterModel : IEquatable<IPFilterModel>, IStructuralEquatable,
            IComparable<IPFilterModel>, IComparable, IStructuralComparable, IValidatable
        {
            /// <summary>
            /// Backing fields of a record holding an allow list and a deny list of strings, each
            /// with an optional message. Ordering compares them allow list, allow message, deny
            /// list, deny message; hashing folds them in the reverse order.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpList<string> AllowValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> AllowErrorValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpList<string> DenyValue;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> DenyErrorValue;

            /// <summary>
            /// Record field 0; the Field indexes below number the other three in the constructor's
            /// order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpList<string> allow
            {
                [DebuggerNonUserCode]
                get => AllowValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<string> allowError
            {
                [DebuggerNonUserCode]
                get => AllowErrorValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public FSharpList<string> deny
            {
                [DebuggerNonUserCode]
                get => DenyValue;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FSharpOption<string> denyError
            {
                [DebuggerNonUserCode]
                get => DenyErrorValue;
            }

            /// <summary>
            /// Stores the four values as given, without validation. Empty lists are accepted, and
            /// under F# list comparison they sort before any non-empty list.
            /// </summary>
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(IPFilterModel))]
            public IPFilterModel(
                FSharpList<string> allow,
                FSharpOption<string> allowError,
                FSharpList<string> deny,
                FSharpOption<string> denyError)
            {
                AllowValue = allow;
                AllowErrorValue = allowError;
                DenyValue = deny;
                DenyErrorValue = denyError;
            }

            public override string ToString() =>
                ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IPFilterModel, string>>(
                    new PrintfFormat<FSharpFunc<IPFilterModel, string>, Unit, string, string, IPFilterModel>(
                        "%+A")).Invoke(this);

            /// <summary>
            /// Orders by AllowValue, AllowErrorValue, DenyValue, then DenyErrorValue. The lists
            /// compare element by element through F# structural comparison, so a list that is a
            /// prefix of another sorts first; ["a"] sorts before ["a"; "b"].
            /// </summary>
            public int CompareTo(IPFilterModel? obj)
            {
                if (this is null)
                {
                    return (obj is null) ? 0 : -1;
                }

                if (obj is null)
                {
                    return 1;
                }

                // The generic comparer is passed to the list's own CompareTo, so elements compare
                // the way F# compares strings.
                IComparer comp = LanguagePrimitives.GenericComparer;
                var otherList = obj.AllowValue;
                var allowComparison = AllowValue.CompareTo(otherList, comp);
                if (allowComparison < 0)
                {
                    return allowComparison;
                }

                if (allowComparison > 0)
                {
                    return allowComparison;
                }

                var allowErrorComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    LanguagePrimitives.GenericComparer, AllowErrorValue, obj.AllowErrorValue);
                if (allowErrorComparison < 0)
                {
                    return allowErrorComparison;
                }

                if (allowErrorComparison > 0)
                {
                    return allowErrorComparison;
                }

                // comp is set again to the same generic comparer before the deny list is compared,
                // so both lists use identical rules.
                comp = LanguagePrimitives.GenericComparer;
                otherList = obj.DenyValue;
                var denyComparison = DenyValue.CompareTo(otherList, comp);
                if (denyComparison < 0)
                {
                    return denyComparison;
                }

                if (denyComparison > 0)
                {
                    return denyComparison;
                }

                // The last field's comparison is returned directly, whatever its sign.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    LanguagePrimitives.GenericComparer, DenyErrorValue, obj.DenyErrorValue);
            }

            public int CompareTo(object? obj) => CompareTo((IPFilterModel)obj!);

            /// <summary>
            /// Same field order as the typed CompareTo, with comp used for both the lists and the
            /// options. The cast runs first, so an argument that is not an IPFilterModel throws
            /// InvalidCastException.
            /// </summary>
            public int CompareTo(object? obj, IComparer comp)
            {
                var other = (IPFilterModel)obj!;
                if (this is null)
                {
                    return ((obj) is null) ? 0 : -1;
                }

                // A null argument sorts before this instance, so the method returns 1.
                if ((IPFilterModel)obj is null)
                {
                    return 1;
                }

                var otherList = other.AllowValue;
                var allowComparison = AllowValue.CompareTo(otherList, comp);
                if (allowComparison < 0)
                {
                    return allowComparison;
                }

                if (allowComparison > 0)
                {
                    return allowComparison;
                }

                var allowErrorComparison = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    comp, AllowErrorValue, other.AllowErrorValue);
                if (allowErrorComparison < 0)
                {
                    return allowErrorComparison;
                }

                if (allowErrorComparison > 0)
                {
                    return allowErrorComparison;
                }

                otherList = other.DenyValue;
                var denyComparison = DenyValue.CompareTo(otherList, comp);
                if (denyComparison < 0)
                {
                    return denyComparison;
                }

                if (denyComparison > 0)
                {
                    return denyComparison;
                }

                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                    comp, DenyErrorValue, other.DenyErrorValue);
            }

            /// <summary>
            /// Folds in DenyErrorValue, DenyValue, AllowErrorValue and AllowValue in that order,
            /// the reverse of the comparison order, using the same step as every other hash here.
            /// The lists hash themselves through GetHashCode(comp), so their elements follow the
            /// passed comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }

                var hash = 0;
                // With the running hash at 0, this first step is C plus the hash of
                // DenyErrorValue.
                hash = -1640531527 +
                      (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp,
                           DenyErrorValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (DenyValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 +
                      (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp,
                           AllowErrorValue) + ((hash << 6) + (hash >> 2)));
                return -1640531527 + (AllowValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so the parameterless hash walks the same fields
            /// as the comparer-aware overload.
            /// </summary>
            public sealed override int GetHashCode() =>
                GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }

}
