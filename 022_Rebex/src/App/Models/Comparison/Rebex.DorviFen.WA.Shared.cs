/*
 * Orders, hashes and tests for equality several record types: SSH bindings, app status details,
 * version check results, licenses, certificates, private keys and public keys. It also supplies
 * small function objects for async wrapping and validation. Each compare method walks fields in a
 * fixed order and returns the first nonzero result. Long field lists are split across methods that
 * hand off to one another, sometimes passing a partial result in as n. Hash methods fold fields
 * with one shift-and-add step starting from zero, equality methods stop at the first mismatch, and
 * methods ending in With use the caller's IComparer instead of F#'s GenericComparer.
 */
namespace App.Models.Comparison
{
    /// <summary>
    /// Holds only static helpers and nested closure classes, so there is no instance state; the two
    /// static fields are the only shared mutable-looking data, and they are hidden from debugger
    /// variable windows.
    /// </summary>
    internal static class ModelComparers
    {
        /// <summary>
        /// Built once in the static constructor and read-only afterwards, so every reader sees the
        /// same instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.IDisposable EmptyDisposable;
        /// <summary>
        /// Mutable static int hidden from debugger windows; nothing in this class reads or writes
        /// it, so any synchronisation is up to its users.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter;
        /// <summary>
        /// Runs once before first use of the class, which guarantees EmptyDisposable is set before
        /// any member can read it.
        /// </summary>
        static ModelComparers()
        {
            // Builds the shared disposable from Disposable.create with Disposable.be.oe as its
            // argument.
            EmptyDisposable = Rebex.DorviFen.WA.Shared.Disposable.create(Rebex.DorviFen.WA.Shared.Disposable.be.oe);
        }
        /// <summary>
        /// Second half of the SshBindingModel ordering, covering ce, cf, cg, ch and then ci;
        /// CompareSshBindingModels calls it only after ca to cd tie. The trailing Unit argument is
        /// ignored and callers here pass null for it.
        /// </summary>
        internal static int CompareSshBindingOptionsAndIds(
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Rebex.DorviFen.WA.Shared.SshBindingModel obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // Option comparison uses F#'s structural rules, under which None sorts before any
            // Some, and two Somes compare by their strings.
            int ceOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ce, obj.ce);
            if (ceOrder < 0)
                return ceOrder;
            if (ceOrder > 0)
                return ceOrder;
            // Booleans are turned into 0 or 1 and subtracted, so false sorts before true; for
            // example cf false against true gives 0 - 1 = -1 and the method returns at once.
            bool flag = @this.cf;
            bool otherFlag = obj.cf;
            int cfOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (cfOrder < 0)
                return cfOrder;
            if (cfOrder > 0)
                return cfOrder;
            // The locals flag and otherFlag are reused for each boolean field; only the freshly
            // computed order value is tested each time.
            flag = @this.cg;
            otherFlag = obj.cg;
            int cgOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (cgOrder < 0)
                return cgOrder;
            if (cgOrder > 0)
                return cgOrder;
            flag = @this.ch;
            otherFlag = obj.ch;
            int chOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (chOrder < 0)
                return chOrder;
            if (chOrder > 0)
                return chOrder;
            // Last tie-breaker; its result is returned as is, so two bindings compare equal only
            // if ci also matches.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Guid>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ci, obj.ci);
        }

        /// <summary>
        /// Orders two SshBindingModel values field by field: ca, cb and cc (optional strings), cd
        /// (optional int), then the remaining fields through CompareSshBindingOptionsAndIds. The
        /// first nonzero result wins and is returned without normalising to -1 or 1.
        /// </summary>
        internal static int CompareSshBindingModels(
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Rebex.DorviFen.WA.Shared.SshBindingModel obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int result;
            // A null obj makes the method return 1, placing any instance after null; @this itself
            // is not checked, so it must be non-null.
            if (obj != null)
            {
                // Each field is tested for a negative and then a positive result; only a zero
                // falls through to the next field.
                int caOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ca, obj.ca);
                if (caOrder < 0)
                    return caOrder;
                if (caOrder > 0)
                    return caOrder;
                int cbOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.cb, obj.cb);
                if (cbOrder < 0)
                    return cbOrder;
                if (cbOrder > 0)
                    return cbOrder;
                int ccOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.cc, obj.cc);
                if (ccOrder < 0)
                    return ccOrder;
                if (ccOrder > 0)
                    return ccOrder;
                // cd is an optional int, compared with the same None-first option rule as the
                // string fields.
                int cdOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<int>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.cd, obj.cd);
                if (cdOrder < 0)
                    return cdOrder;
                if (cdOrder > 0)
                    return cdOrder;
                // Delegates the remaining five fields; passing null stands in for the ignored Unit
                // argument.
                result = CompareSshBindingOptionsAndIds(@this, obj, null!);
            }
            else
                result = 1;
            return result;
        }

        /// <summary>
        /// Same field order as CompareSshBindingOptionsAndIds, but both option and Guid comparisons
        /// go through the supplied comp. This lets a caller's comparer decide how nested values
        /// order, while booleans still use the fixed false-before-true rule.
        /// </summary>
        internal static int CompareSshBindingOptionsAndIdsWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Rebex.DorviFen.WA.Shared.SshBindingModel objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // comp is passed straight to the F# comparison helper, so whatever ordering it defines
            // for strings applies inside the option.
            int ceOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ce, objTemp.ce);
            if (ceOrder < 0)
                return ceOrder;
            if (ceOrder > 0)
                return ceOrder;
            bool flag = @this.cf;
            bool otherFlag = objTemp.cf;
            int cfOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (cfOrder < 0)
                return cfOrder;
            if (cfOrder > 0)
                return cfOrder;
            flag = @this.cg;
            otherFlag = objTemp.cg;
            int cgOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (cgOrder < 0)
                return cgOrder;
            if (cgOrder > 0)
                return cgOrder;
            flag = @this.ch;
            otherFlag = objTemp.ch;
            int chOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (chOrder < 0)
                return chOrder;
            if (chOrder > 0)
                return chOrder;
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Guid>(comp, @this.ci, objTemp.ci);
        }

        /// <summary>
        /// Comparer-aware counterpart of CompareSshBindingModels. obj is used only for the null
        /// test; all fields are read from objTemp, so callers pass the same instance in both
        /// arguments.
        /// </summary>
        internal static int CompareSshBindingModelsWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          object obj,
          Rebex.DorviFen.WA.Shared.SshBindingModel objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int result;
            // The cast throws InvalidCastException when obj is a non-null object of another type;
            // a null obj yields 1, as in the default variant.
            if ((Rebex.DorviFen.WA.Shared.SshBindingModel)obj != null)
            {
                // From here on objTemp, not obj, supplies the other side's fields.
                int caOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ca, objTemp.ca);
                if (caOrder < 0)
                    return caOrder;
                if (caOrder > 0)
                    return caOrder;
                int cbOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cb, objTemp.cb);
                if (cbOrder < 0)
                    return cbOrder;
                if (cbOrder > 0)
                    return cbOrder;
                int ccOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cc, objTemp.cc);
                if (ccOrder < 0)
                    return ccOrder;
                if (ccOrder > 0)
                    return ccOrder;
                int cdOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<int>>(comp, @this.cd, objTemp.cd);
                if (cdOrder < 0)
                    return cdOrder;
                if (cdOrder > 0)
                    return cdOrder;
                // Hands the remaining fields to the comparer-aware second half, keeping the same
                // comp.
                result = CompareSshBindingOptionsAndIdsWith(comp, @this, objTemp, null!);
            }
            else
                result = 1;
            return result;
        }

        /// <summary>
        /// Hashes all nine SshBindingModel fields, folding them in reverse order from ci back to
        /// ca. Options and the Guid are hashed through comp, so values that comp treats as equal
        /// should also hash alike.
        /// </summary>
        internal static int HashSshBindingModel(
          System.Collections.IEqualityComparer comp,
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // The fold starts at zero, so on the first step both shifted terms vanish and hash
            // becomes -1640531527 plus the hash of ci.
            int hash = 0;
            // Each step adds the field hash to hash shifted left by six and hash shifted right by
            // two (arithmetic shift on a signed int), then adds the constant. For example, with
            // hash 100 and a field hash of 1: 6400 + 25 + 1 = 6426, and 6426 - 1640531527 =
            // -1640525101. In the default unchecked context the additions wrap instead of
            // throwing.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Guid>(comp, @this.ci) + ((hash << 6) + (hash >> 2)));
            // A boolean field contributes 1 for true and 0 for false before being mixed in.
            hash = -1640531527 + ((@this.ch ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.cg ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.cf ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ce) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<int>>(comp, @this.cd) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cc) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cb) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ca) + ((hash << 6) + (hash >> 2)));
            // The result depends on field order, so reordering these lines changes every hash
            // value; that matters only for hashes stored or compared across runs.
            return hash;
        }

        /// <summary>
        /// Field-by-field equality for SshBindingModel in the same order used for comparison,
        /// returning false on the first mismatch. obj is not null-checked, so a null obj throws
        /// when its fields are read.
        /// </summary>
        internal static bool EqualsSshBindingModel(
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Rebex.DorviFen.WA.Shared.SshBindingModel obj,
          System.Collections.IEqualityComparer comp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // Option equality goes through comp; None equals only None.
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ca, obj.ca))
            {
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cb, obj.cb))
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.cc, obj.cc))
                    {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<int>>(comp, @this.cd, obj.cd))
                        {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ce, obj.ce))
                            {
                                // Booleans and the later fields are tested only after all option
                                // fields have matched, so cheaper checks do not run first.
                                if (@this.cf == obj.cf)
                                {
                                    if (@this.cg == obj.cg)
                                    {
                                        if (@this.ch == obj.ch)
                                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Guid>(comp, @this.ci, obj.ci);
                                        return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same checks as EqualsSshBindingModel, but using F#'s built-in equality with no comparer
        /// argument, and returning false for a null obj instead of throwing.
        /// </summary>
        internal static bool EqualsSshBindingModelDefault(
          Rebex.DorviFen.WA.Shared.SshBindingModel @this,
          Rebex.DorviFen.WA.Shared.SshBindingModel obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // Null obj gives false; @this is still assumed non-null.
            if (obj != null)
            {
                // GenericEqualityERIntrinsic is F#'s default structural equality for the option
                // type, applied here without any caller-supplied comparer.
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.ca, obj.ca))
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.cb, obj.cb))
                    {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.cc, obj.cc))
                        {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<int>>(@this.cd, obj.cd))
                            {
                                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.ce, obj.ce))
                                {
                                    if (@this.cf == obj.cf)
                                    {
                                        if (@this.cg == obj.cg)
                                        {
                                            if (@this.ch == obj.ch)
                                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Guid>(@this.ci, obj.ci);
                                            return false;
                                        }
                                        else
                                            return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Last stage of the AppStatusDetails ordering chain. n is the du result from
        /// CompareAppStatusDetails; a positive n is returned at once, while zero continues with dv,
        /// dw, dx and dy.
        /// </summary>
        internal static int CompareAppStatusTail(
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails obj,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // Only a positive n short-circuits. A negative n would fall through to the field
            // comparisons, so callers return negative results themselves before calling, as
            // CompareAppStatusDetails does.
            if (n > 0)
                return n;
            bool flag = @this.dv;
            bool otherFlag = obj.dv;
            int dvOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dvOrder < 0)
                return dvOrder;
            if (dvOrder > 0)
                return dvOrder;
            // Takes F#'s default comparer for the list comparison below, since this non-With chain
            // has no caller-supplied comparer.
            System.Collections.IComparer comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            int dwOrder;
            Microsoft.FSharp.Collections.FSharpList<string> thisList = @this.dw;
            Microsoft.FSharp.Collections.FSharpList<string> otherList = obj.dw;
            // F# lists compare element by element; if one list is a prefix of the other, the
            // shorter sorts first.
            dwOrder = thisList.CompareTo((object)otherList, comparer);
            if (dwOrder < 0)
                return dwOrder;
            if (dwOrder > 0)
                return dwOrder;
            int dxOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.dx, obj.dx);
            if (dxOrder < 0)
                return dxOrder;
            if (dxOrder > 0)
                return dxOrder;
            // dy is an enum and is compared through its underlying int values.
            Rebex.DorviFen.WA.Shared.ServiceStatus thisStatus = @this.dy;
            Rebex.DorviFen.WA.Shared.ServiceStatus otherStatus = obj.dy;
            // (greater - less) yields exactly -1, 0 or 1 without subtracting the raw values, so no
            // overflow is possible; for example values 2 and 5 give 0 - 1 = -1.
            int greater = (int)thisStatus > (int)otherStatus ? 1 : 0;
            int less = (int)thisStatus < (int)otherStatus ? 1 : 0;
            return greater - less;
        }

        /// <summary>
        /// Middle stage of the chain started by CompareAppStatusIdentity: it checks dr, ds, dt and
        /// du, then hands du's result to CompareAppStatusTail as its n.
        /// </summary>
        internal static int CompareAppStatusDetails(
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails obj,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // n is the dq result from CompareAppStatusIdentity; a positive value is already the
            // answer, zero means the fields so far tie.
            if (n > 0)
                return n;
            int drOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.dr, obj.dr);
            if (drOrder < 0)
                return drOrder;
            if (drOrder > 0)
                return drOrder;
            bool flag = @this.ds;
            bool otherFlag = obj.ds;
            int dsOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dsOrder < 0)
                return dsOrder;
            if (dsOrder > 0)
                return dsOrder;
            flag = @this.dt;
            otherFlag = obj.dt;
            int dtOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dtOrder < 0)
                return dtOrder;
            if (dtOrder > 0)
                return dtOrder;
            flag = @this.du;
            otherFlag = obj.du;
            int duOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (duOrder < 0)
                return duOrder;
            // Only the negative case is returned here, so CompareAppStatusTail receives zero or
            // positive and returns a positive value immediately.
            return CompareAppStatusTail(@this, obj, duOrder, null!);
        }

        /// <summary>
        /// Entry point of the default AppStatusDetails ordering: dl, dm, dn, dp and dq first, then
        /// CompareAppStatusDetails and CompareAppStatusTail, for fourteen fields in all. Results
        /// can be any negative or positive int, so callers should test the sign only.
        /// </summary>
        internal static int CompareAppStatusIdentity(
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // string.CompareOrdinal compares by character code, sorts null before any non-null
            // string, and can return magnitudes other than 1; for example "a" against "b" is
            // negative.
            int dlOrder = string.CompareOrdinal(@this.dl, obj.dl);
            if (dlOrder < 0)
                return dlOrder;
            if (dlOrder > 0)
                return dlOrder;
            int dmOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.dm, obj.dm);
            if (dmOrder < 0)
                return dmOrder;
            if (dmOrder > 0)
                return dmOrder;
            // dn is an option of ConfiguredSettings.ba, ordered by F#'s generic comparison of that
            // type, with None first.
            int dnOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.WA.Shared.ConfiguredSettings.ba>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.dn, obj.dn);
            if (dnOrder < 0)
                return dnOrder;
            if (dnOrder > 0)
                return dnOrder;
            int dpOrder = string.CompareOrdinal(@this.dp, obj.dp);
            if (dpOrder < 0)
                return dpOrder;
            if (dpOrder > 0)
                return dpOrder;
            // If dq ties, 0 is passed on; if dq is greater, CompareAppStatusDetails returns that
            // positive value unchanged.
            int dqOrder = string.CompareOrdinal(@this.dq, obj.dq);
            if (dqOrder < 0)
                return dqOrder;
            return CompareAppStatusDetails(@this, obj, dqOrder, null!);
        }

        /// <summary>
        /// Comparer-aware last stage: du, dv, dw, dx and dy, with comp used for the list and the
        /// option. Unlike CompareAppStatusTail it takes no n and always starts by comparing du.
        /// </summary>
        internal static int CompareAppStatusTailWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            bool flag = @this.du;
            bool otherFlag = objTemp.du;
            int duOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (duOrder < 0)
                return duOrder;
            if (duOrder > 0)
                return duOrder;
            flag = @this.dv;
            otherFlag = objTemp.dv;
            int dvOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dvOrder < 0)
                return dvOrder;
            if (dvOrder > 0)
                return dvOrder;
            int dwOrder;
            Microsoft.FSharp.Collections.FSharpList<string> thisList = @this.dw;
            Microsoft.FSharp.Collections.FSharpList<string> otherList = objTemp.dw;
            // The list comparison receives comp, so element strings are ordered by the caller's
            // comparer rather than the default one.
            dwOrder = thisList.CompareTo((object)otherList, comp);
            if (dwOrder < 0)
                return dwOrder;
            if (dwOrder > 0)
                return dwOrder;
            int dxOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dx, objTemp.dx);
            if (dxOrder < 0)
                return dxOrder;
            if (dxOrder > 0)
                return dxOrder;
            Rebex.DorviFen.WA.Shared.ServiceStatus thisStatus = @this.dy;
            Rebex.DorviFen.WA.Shared.ServiceStatus otherStatus = objTemp.dy;
            int greater = (int)thisStatus > (int)otherStatus ? 1 : 0;
            int less = (int)thisStatus < (int)otherStatus ? 1 : 0;
            return greater - less;
        }

        /// <summary>
        /// Comparer-aware middle stage covering dq, dr, ds and dt, then CompareAppStatusTailWith.
        /// Fields before dq are not examined here and are expected to be settled by whatever
        /// produced n.
        /// </summary>
        internal static int CompareAppStatusDetailsWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails objTemp,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // As in the default chain, only a positive n returns early; zero or negative continues
            // with the field comparisons.
            if (n > 0)
                return n;
            // dq is compared ordinally and ignores comp, which affects only the option and list
            // fields.
            int dqOrder = string.CompareOrdinal(@this.dq, objTemp.dq);
            if (dqOrder < 0)
                return dqOrder;
            if (dqOrder > 0)
                return dqOrder;
            int drOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dr, objTemp.dr);
            if (drOrder < 0)
                return drOrder;
            if (drOrder > 0)
                return drOrder;
            bool flag = @this.ds;
            bool otherFlag = objTemp.ds;
            int dsOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dsOrder < 0)
                return dsOrder;
            if (dsOrder > 0)
                return dsOrder;
            flag = @this.dt;
            otherFlag = objTemp.dt;
            int dtOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (dtOrder < 0)
                return dtOrder;
            if (dtOrder > 0)
                return dtOrder;
            // Passes comp on so the tail compares the list and dx with the same comparer.
            return CompareAppStatusTailWith(comp, @this, objTemp, null!);
        }

        /// <summary>
        /// Hashes all fourteen AppStatusDetails fields, folding them from dy back to dl with the
        /// same shift-and-add step as the other hash methods.
        /// </summary>
        internal static int HashAppStatusDetails(
          System.Collections.IEqualityComparer comp,
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int hash = 0;
            // The enum contributes its underlying int value directly.
            hash = -1640531527 + ((int)@this.dy + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dx) + ((hash << 6) + (hash >> 2)));
            // The list's own structural hash is asked for with comp, so element hashing follows
            // the caller's comparer.
            hash = -1640531527 + (@this.dw.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.dv ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.du ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.dt ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + ((@this.ds ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dr) + ((hash << 6) + (hash >> 2)));
            // Plain string fields use String.GetHashCode, which ignores comp; a null string
            // contributes 0.
            string dq = @this.dq;
            int dqHash;
            if (dq == null)
                dqHash = 0;
            else
                dqHash = dq.GetHashCode();
            hash = -1640531527 + (dqHash + ((hash << 6) + (hash >> 2)));
            string dp = @this.dp;
            int dpHash;
            if (dp == null)
                dpHash = 0;
            else
                dpHash = dp.GetHashCode();
            hash = -1640531527 + (dpHash + ((hash << 6) + (hash >> 2)));
            // Options and the ConfiguredSettings.ba option are hashed through comp.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.WA.Shared.ConfiguredSettings.ba>>(comp, @this.dn) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dm) + ((hash << 6) + (hash >> 2)));
            string dl = @this.dl;
            int dlHash;
            if (dl == null)
                dlHash = 0;
            else
                dlHash = dl.GetHashCode();
            // dl is folded in last, so it has the least mixing applied of any field.
            hash = -1640531527 + (dlHash + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// Equality over dq, dr, ds, dt, du, dv, dw, dx and dy, in that order, stopping at the
        /// first mismatch. obj must be non-null, since its fields are read without a check.
        /// </summary>
        internal static bool EqualsAppStatusDetails(
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails obj,
          System.Collections.IEqualityComparer comp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // The static String.Equals is ordinal and accepts nulls on either side; two nulls
            // count as equal.
            if (System.String.Equals(@this.dq, obj.dq))
            {
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dr, obj.dr))
                {
                    if (@this.ds == obj.ds)
                    {
                        if (@this.dt == obj.dt)
                        {
                            if (@this.du == obj.du)
                            {
                                if (@this.dv == obj.dv)
                                {
                                    Microsoft.FSharp.Collections.FSharpList<string> thisList = @this.dw;
                                    Microsoft.FSharp.Collections.FSharpList<string> otherList = obj.dw;
                                    // List equality compares lengths and elements, using comp for
                                    // the elements.
                                    if (thisList.Equals((object)otherList, comp))
                                    {
                                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.dx, obj.dx))
                                            return @this.dy == obj.dy;
                                        return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Default-equality variant: it checks dp before the same fields as EqualsAppStatusDetails
        /// and uses F#'s built-in equality for options and the list. There is no null check on obj.
        /// </summary>
        internal static bool EqualsAppStatusDetailsDefault(
          Rebex.DorviFen.WA.Shared.AppStatusDetails @this,
          Rebex.DorviFen.WA.Shared.AppStatusDetails obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // dp is compared first here, one field earlier than in the comparer-based method.
            if (System.String.Equals(@this.dp, obj.dp))
            {
                if (System.String.Equals(@this.dq, obj.dq))
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.dr, obj.dr))
                    {
                        if (@this.ds == obj.ds)
                        {
                            if (@this.dt == obj.dt)
                            {
                                if (@this.du == obj.du)
                                {
                                    if (@this.dv == obj.dv)
                                    {
                                        // The list is compared with F#'s default structural
                                        // equality rather than its comp-taking Equals overload.
                                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Collections.FSharpList<string>>(@this.dw, obj.dw))
                                        {
                                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.dx, obj.dx))
                                                return @this.dy == obj.dy;
                                            return false;
                                        }
                                        else
                                            return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Orders CheckVersionResult by eb, ec, ed, ee and ef, returning the first nonzero result.
        /// </summary>
        internal static int CompareCheckVersionResult(
          Rebex.DorviFen.WA.Shared.CheckVersionResult @this,
          Rebex.DorviFen.WA.Shared.CheckVersionResult obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // eb is a VersionExt compared through F#'s generic comparison, so its own comparison
            // logic decides the order.
            int ebOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Rebex.DorviFen.Shared.VersionExt>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.eb, obj.eb);
            if (ebOrder < 0)
                return ebOrder;
            if (ebOrder > 0)
                return ebOrder;
            int ecOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ec, obj.ec);
            if (ecOrder < 0)
                return ecOrder;
            if (ecOrder > 0)
                return ecOrder;
            // ed is ordinal, so case and culture play no part.
            int edOrder = string.CompareOrdinal(@this.ed, obj.ed);
            if (edOrder < 0)
                return edOrder;
            if (edOrder > 0)
                return edOrder;
            // ee is an optional DateTime; None sorts before any date.
            int eeOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<System.DateTime>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ee, obj.ee);
            if (eeOrder < 0)
                return eeOrder;
            if (eeOrder > 0)
                return eeOrder;
            // DateTime.Compare looks at ticks only, not the Kind, so two DateTime values at the
            // same instant but with different Kind values can compare unequal.
            return System.DateTime.Compare(@this.ef, obj.ef);
        }

        /// <summary>
        /// Comparer-aware counterpart of CompareCheckVersionResult, with the same field order; comp
        /// is used for eb, ec and ee, while ed stays ordinal and ef uses DateTime.Compare.
        /// </summary>
        internal static int CompareCheckVersionResultWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.CheckVersionResult @this,
          Rebex.DorviFen.WA.Shared.CheckVersionResult objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int ebOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Rebex.DorviFen.Shared.VersionExt>(comp, @this.eb, objTemp.eb);
            if (ebOrder < 0)
                return ebOrder;
            if (ebOrder > 0)
                return ebOrder;
            int ecOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ec, objTemp.ec);
            if (ecOrder < 0)
                return ecOrder;
            if (ecOrder > 0)
                return ecOrder;
            int edOrder = string.CompareOrdinal(@this.ed, objTemp.ed);
            if (edOrder < 0)
                return edOrder;
            if (edOrder > 0)
                return edOrder;
            int eeOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<System.DateTime>>(comp, @this.ee, objTemp.ee);
            if (eeOrder < 0)
                return eeOrder;
            if (eeOrder > 0)
                return eeOrder;
            return System.DateTime.Compare(@this.ef, objTemp.ef);
        }

        /// <summary>
        /// Hashes CheckVersionResult from ef back to dz with the shared fold. ea and dz are
        /// included here even though the compare methods do not look at them.
        /// </summary>
        internal static int HashCheckVersionResult(
          System.Collections.IEqualityComparer comp,
          Rebex.DorviFen.WA.Shared.CheckVersionResult @this,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int hash = 0;
            // The DateTime is hashed through comp, using the generic F# hash.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.DateTime>(comp, @this.ef) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<System.DateTime>>(comp, @this.ee) + ((hash << 6) + (hash >> 2)));
            // Null ed contributes 0; otherwise its standard string hash is used.
            string ed = @this.ed;
            int edHash;
            if (ed == null)
                edHash = 0;
            else
                edHash = ed.GetHashCode();
            hash = -1640531527 + (edHash + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ec) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Rebex.DorviFen.Shared.VersionExt>(comp, @this.eb) + ((hash << 6) + (hash >> 2)));
            // ea is an optional VersionExt and is hashed through comp like the other option
            // fields.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Shared.VersionExt>>(comp, @this.ea) + ((hash << 6) + (hash >> 2)));
            string dz = @this.dz;
            int dzHash;
            if (dz == null)
                dzHash = 0;
            else
                dzHash = dz.GetHashCode();
            // dz is folded last, after the nullable-string check.
            hash = -1640531527 + (dzHash + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// Orders ProLicenseModel by ej, ek, el, em and en. The final boolean result is returned
        /// directly, with false sorting before true.
        /// </summary>
        internal static int CompareProLicenseModel(
            Rebex.DorviFen.WA.Shared.ProLicenseModel @this,
            Rebex.DorviFen.WA.Shared.ProLicenseModel obj,
            Microsoft.FSharp.Core.Unit unitVar)
        {
            int ejOrder = string.CompareOrdinal(@this.ej, obj.ej);
            if (ejOrder < 0)
                return ejOrder;
            if (ejOrder > 0)
                return ejOrder;
            // Both dates use DateTime.Compare, which returns -1, 0 or 1.
            int ekOrder = System.DateTime.Compare(@this.ek, obj.ek);
            if (ekOrder < 0)
                return ekOrder;
            if (ekOrder > 0)
                return ekOrder;
            int elOrder = System.DateTime.Compare(@this.el, obj.el);
            if (elOrder < 0)
                return elOrder;
            if (elOrder > 0)
                return elOrder;
            int emOrder;
            int thisValue = @this.em;
            int otherValue = obj.em;
            // Comparing with (>) and (<) avoids overflow: raw subtraction of int.MinValue minus 1
            // would wrap to a positive value, while this form yields -1. For example em 7 against
            // 9 gives 0 - 1 = -1.
            emOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (emOrder < 0)
                return emOrder;
            if (emOrder > 0)
                return emOrder;
            // en is the last tie-breaker; two licences equal in every field compare as 0.
            bool flag = @this.en;
            bool otherFlag = obj.en;
            int enOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            return enOrder;
        }

        /// <summary>
        /// Same logic and field order as CompareProLicenseModel, with identical results for the
        /// same inputs; the parameter name is its only difference.
        /// </summary>
        internal static int CompareProLicenseModelOrdinal(
          Rebex.DorviFen.WA.Shared.ProLicenseModel @this,
          Rebex.DorviFen.WA.Shared.ProLicenseModel objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int ejOrder = string.CompareOrdinal(@this.ej, objTemp.ej);
            if (ejOrder < 0)
                return ejOrder;
            if (ejOrder > 0)
                return ejOrder;
            int ekOrder = System.DateTime.Compare(@this.ek, objTemp.ek);
            if (ekOrder < 0)
                return ekOrder;
            if (ekOrder > 0)
                return ekOrder;
            int elOrder = System.DateTime.Compare(@this.el, objTemp.el);
            if (elOrder < 0)
                return elOrder;
            if (elOrder > 0)
                return elOrder;
            int emOrder;
            int thisValue = @this.em;
            int otherValue = objTemp.em;
            emOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (emOrder < 0)
                return emOrder;
            if (emOrder > 0)
                return emOrder;
            bool flag = @this.en;
            bool otherFlag = objTemp.en;
            int enOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            return enOrder;
        }

        /// <summary>
        /// Final stage of the CertificateInfo ordering: fh, fi and fj ordinally, then fk, then the
        /// optional fl through the default comparer.
        /// </summary>
        internal static int CompareCertificateIdentity(
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // All string fields in this chain use CompareOrdinal, so null sorts first and
            // uppercase letters sort before lowercase ones.
            int fhOrder = string.CompareOrdinal(@this.fh, obj.fh);
            if (fhOrder < 0)
                return fhOrder;
            if (fhOrder > 0)
                return fhOrder;
            int fiOrder = string.CompareOrdinal(@this.fi, obj.fi);
            if (fiOrder < 0)
                return fiOrder;
            if (fiOrder > 0)
                return fiOrder;
            int fjOrder = string.CompareOrdinal(@this.fj, obj.fj);
            if (fjOrder < 0)
                return fjOrder;
            if (fjOrder > 0)
                return fjOrder;
            // fk follows the false-before-true rule used throughout the class.
            bool flag = @this.fk;
            bool otherFlag = obj.fk;
            int fkOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (fkOrder < 0)
                return fkOrder;
            if (fkOrder > 0)
                return fkOrder;
            // Any result from fl, including zero, is the overall answer.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.fl, obj.fl);
        }

        /// <summary>
        /// Middle stage: a positive n is returned as is; otherwise fd, fe, ff and fg are compared
        /// before handing off to CompareCertificateIdentity.
        /// </summary>
        internal static int CompareCertificateSubjects(
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo obj,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // n comes from CompareCertificateDates, which has already returned negative values, so
            // only 0 or a positive value reaches here from that caller.
            if (n > 0)
                return n;
            int fdOrder = string.CompareOrdinal(@this.fd, obj.fd);
            if (fdOrder < 0)
                return fdOrder;
            if (fdOrder > 0)
                return fdOrder;
            int feOrder = string.CompareOrdinal(@this.fe, obj.fe);
            if (feOrder < 0)
                return feOrder;
            if (feOrder > 0)
                return feOrder;
            int ffOrder = string.CompareOrdinal(@this.ff, obj.ff);
            if (ffOrder < 0)
                return ffOrder;
            if (ffOrder > 0)
                return ffOrder;
            int fgOrder = string.CompareOrdinal(@this.fg, obj.fg);
            if (fgOrder < 0)
                return fgOrder;
            if (fgOrder > 0)
                return fgOrder;
            // CompareCertificateIdentity takes no n, because this method only reaches the call
            // when every field so far has tied.
            return CompareCertificateIdentity(@this, obj, null!);
        }

        /// <summary>
        /// Entry point of the default CertificateInfo ordering: ez, fa, fb and fc, then the subject
        /// and identity stages, giving thirteen fields in all.
        /// </summary>
        internal static int CompareCertificateDates(
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo obj,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // Only a positive n short-circuits; a zero or negative n lets comparison continue from
            // ez.
            if (n > 0)
                return n;
            // Date and boolean fields alternate, so a later date loses to a difference in an
            // earlier date but wins over every field after it.
            int ezOrder = System.DateTime.Compare(@this.ez, obj.ez);
            if (ezOrder < 0)
                return ezOrder;
            if (ezOrder > 0)
                return ezOrder;
            bool flag = @this.fa;
            bool otherFlag = obj.fa;
            int faOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (faOrder < 0)
                return faOrder;
            if (faOrder > 0)
                return faOrder;
            int fbOrder = System.DateTime.Compare(@this.fb, obj.fb);
            if (fbOrder < 0)
                return fbOrder;
            if (fbOrder > 0)
                return fbOrder;
            flag = @this.fc;
            otherFlag = obj.fc;
            int fcOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            // Only a negative fc result returns here; zero or positive goes on as n, and the
            // subject stage returns a positive one immediately.
            if (fcOrder < 0)
                return fcOrder;
            return CompareCertificateSubjects(@this, obj, fcOrder, null!);
        }

        /// <summary>
        /// Comparer-aware identity stage. comp matters only for fl, because the strings are ordinal
        /// and fk is a boolean.
        /// </summary>
        internal static int CompareCertificateIdentityWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int fhOrder = string.CompareOrdinal(@this.fh, objTemp.fh);
            if (fhOrder < 0)
                return fhOrder;
            if (fhOrder > 0)
                return fhOrder;
            int fiOrder = string.CompareOrdinal(@this.fi, objTemp.fi);
            if (fiOrder < 0)
                return fiOrder;
            if (fiOrder > 0)
                return fiOrder;
            int fjOrder = string.CompareOrdinal(@this.fj, objTemp.fj);
            if (fjOrder < 0)
                return fjOrder;
            if (fjOrder > 0)
                return fjOrder;
            bool flag = @this.fk;
            bool otherFlag = objTemp.fk;
            int fkOrder = (flag ? 1 : 0) - (otherFlag ? 1 : 0);
            if (fkOrder < 0)
                return fkOrder;
            if (fkOrder > 0)
                return fkOrder;
            // fl, the optional string, is ordered by the caller's comparer.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fl, objTemp.fl);
        }

        /// <summary>
        /// Comparer-aware subject stage with the same n rule as CompareCertificateSubjects,
        /// forwarding comp to CompareCertificateIdentityWith.
        /// </summary>
        internal static int CompareCertificateSubjectsWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo objTemp,
          int n,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            if (n > 0)
                return n;
            int fdOrder = string.CompareOrdinal(@this.fd, objTemp.fd);
            if (fdOrder < 0)
                return fdOrder;
            if (fdOrder > 0)
                return fdOrder;
            int feOrder = string.CompareOrdinal(@this.fe, objTemp.fe);
            if (feOrder < 0)
                return feOrder;
            if (feOrder > 0)
                return feOrder;
            int ffOrder = string.CompareOrdinal(@this.ff, objTemp.ff);
            if (ffOrder < 0)
                return ffOrder;
            if (ffOrder > 0)
                return ffOrder;
            int fgOrder = string.CompareOrdinal(@this.fg, objTemp.fg);
            if (fgOrder < 0)
                return fgOrder;
            if (fgOrder > 0)
                return fgOrder;
            // Passes comp on to the identity stage; this is the only place comp is used in this
            // method.
            return CompareCertificateIdentityWith(comp, @this, objTemp, null!);
        }

        /// <summary>
        /// Equality over fd through fj, fk and then fl via comp, stopping at the first mismatch.
        /// Date fields and fc are not part of this test, and obj must be non-null.
        /// </summary>
        internal static bool EqualsCertificateInfo(
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo obj,
          System.Collections.IEqualityComparer comp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // The string checks use ordinal static String.Equals, which accepts null.
            if (System.String.Equals(@this.fd, obj.fd))
            {
                if (System.String.Equals(@this.fe, obj.fe))
                {
                    if (System.String.Equals(@this.ff, obj.ff))
                    {
                        if (System.String.Equals(@this.fg, obj.fg))
                        {
                            if (System.String.Equals(@this.fh, obj.fh))
                            {
                                if (System.String.Equals(@this.fi, obj.fi))
                                {
                                    if (System.String.Equals(@this.fj, obj.fj))
                                    {
                                        // fl, compared through comp, decides the result once fk
                                        // matches.
                                        if (@this.fk == obj.fk)
                                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fl, obj.fl);
                                        return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Default-equality variant that also checks fc first, then the same fields as
        /// EqualsCertificateInfo, with F#'s built-in equality for fl. There is no null check on
        /// obj.
        /// </summary>
        internal static bool EqualsCertificateInfoDefault(
          Rebex.DorviFen.WA.Shared.CertificateInfo @this,
          Rebex.DorviFen.WA.Shared.CertificateInfo obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            // fc is a boolean and is tested before any string, so a cheap difference ends the
            // check early.
            if (@this.fc == obj.fc)
            {
                if (System.String.Equals(@this.fd, obj.fd))
                {
                    if (System.String.Equals(@this.fe, obj.fe))
                    {
                        if (System.String.Equals(@this.ff, obj.ff))
                        {
                            if (System.String.Equals(@this.fg, obj.fg))
                            {
                                if (System.String.Equals(@this.fh, obj.fh))
                                {
                                    if (System.String.Equals(@this.fi, obj.fi))
                                    {
                                        if (System.String.Equals(@this.fj, obj.fj))
                                        {
                                            // ER equality is used for the fl option, as in the
                                            // other Default methods.
                                            if (@this.fk == obj.fk)
                                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(@this.fl, obj.fl);
                                            return false;
                                        }
                                        else
                                            return false;
                                    }
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Orders PrivateKeyInfo by fp, then the four strings fq to ft, ordinally; the final string
        /// result is returned directly.
        /// </summary>
        internal static int ComparePrivateKeyInfo(
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo @this,
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int fpOrder;
            int thisValue = @this.fp;
            int otherValue = obj.fp;
            // The overflow-proof three-way int comparison: fp 3 against 3 gives 0 and moves on to
            // fq.
            fpOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (fpOrder < 0)
                return fpOrder;
            if (fpOrder > 0)
                return fpOrder;
            // Ordinal string order: "B" sorts before "a", because uppercase letters have lower
            // character codes.
            int fqOrder = string.CompareOrdinal(@this.fq, obj.fq);
            if (fqOrder < 0)
                return fqOrder;
            if (fqOrder > 0)
                return fqOrder;
            int frOrder = string.CompareOrdinal(@this.fr, obj.fr);
            if (frOrder < 0)
                return frOrder;
            if (frOrder > 0)
                return frOrder;
            int fsOrder = string.CompareOrdinal(@this.fs, obj.fs);
            if (fsOrder < 0)
                return fsOrder;
            if (fsOrder > 0)
                return fsOrder;
            // ft is the last tie-breaker; its result may be any magnitude, not just -1 or 1.
            return string.CompareOrdinal(@this.ft, obj.ft);
        }

        /// <summary>
        /// Same logic and field order as ComparePrivateKeyInfo, giving the same results.
        /// </summary>
        internal static int ComparePrivateKeyInfoOrdinal(
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo @this,
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int fpOrder;
            int thisValue = @this.fp;
            int otherValue = objTemp.fp;
            fpOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (fpOrder < 0)
                return fpOrder;
            if (fpOrder > 0)
                return fpOrder;
            int fqOrder = string.CompareOrdinal(@this.fq, objTemp.fq);
            if (fqOrder < 0)
                return fqOrder;
            if (fqOrder > 0)
                return fqOrder;
            int frOrder = string.CompareOrdinal(@this.fr, objTemp.fr);
            if (frOrder < 0)
                return frOrder;
            if (frOrder > 0)
                return frOrder;
            int fsOrder = string.CompareOrdinal(@this.fs, objTemp.fs);
            if (fsOrder < 0)
                return fsOrder;
            if (fsOrder > 0)
                return fsOrder;
            return string.CompareOrdinal(@this.ft, objTemp.ft);
        }

        /// <summary>
        /// Hashes PrivateKeyInfo from ft back to fm. This includes fn, fo and the fm certificate
        /// list, which the compare methods do not look at.
        /// </summary>
        internal static int HashPrivateKeyInfo(
          System.Collections.IEqualityComparer comp,
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo @this,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int hash = 0;
            // Each nullable string contributes 0 when null, so null and any other string whose
            // hash happens to be 0 mix in the same way.
            string ft = @this.ft;
            int ftHash;
            if (ft == null)
                ftHash = 0;
            else
                ftHash = ft.GetHashCode();
            hash = -1640531527 + (ftHash + ((hash << 6) + (hash >> 2)));
            string fs = @this.fs;
            int fsHash;
            if (fs == null)
                fsHash = 0;
            else
                fsHash = fs.GetHashCode();
            hash = -1640531527 + (fsHash + ((hash << 6) + (hash >> 2)));
            string fr = @this.fr;
            int frHash;
            if (fr == null)
                frHash = 0;
            else
                frHash = fr.GetHashCode();
            hash = -1640531527 + (frHash + ((hash << 6) + (hash >> 2)));
            string fq = @this.fq;
            int fqHash;
            if (fq == null)
                fqHash = 0;
            else
                fqHash = fq.GetHashCode();
            hash = -1640531527 + (fqHash + ((hash << 6) + (hash >> 2)));
            // fp, an int, is added as its own value without further hashing.
            hash = -1640531527 + (@this.fp + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fo) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fn) + ((hash << 6) + (hash >> 2)));
            // The list hash is computed with comp, which passes it to the CertificateInfo
            // elements' hashing.
            hash = -1640531527 + (@this.fm.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// Equality over fm, fn, fo, fp and fq to ft, checked in that order. obj must be non-null.
        /// </summary>
        internal static bool EqualsPrivateKeyInfo(
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo @this,
          Rebex.DorviFen.WA.Shared.PrivateKeyInfo obj,
          System.Collections.IEqualityComparer comp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            Microsoft.FSharp.Collections.FSharpList<Rebex.DorviFen.WA.Shared.CertificateInfo> thisList = @this.fm;
            Microsoft.FSharp.Collections.FSharpList<Rebex.DorviFen.WA.Shared.CertificateInfo> otherList = obj.fm;
            // The certificate list is compared first, element by element through comp, so two keys
            // with different chains differ even if every scalar field matches.
            if (thisList.Equals((object)otherList, comp))
            {
                if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fn, obj.fn))
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fo, obj.fo))
                    {
                        // fp is a plain int equality check.
                        if (@this.fp == obj.fp)
                        {
                            if (System.String.Equals(@this.fq, obj.fq))
                            {
                                if (System.String.Equals(@this.fr, obj.fr))
                                {
                                    if (System.String.Equals(@this.fs, obj.fs))
                                        return System.String.Equals(@this.ft, obj.ft);
                                    return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Orders PublicKeyModel by fw and fx ordinally, fy as an int, fz as a Guid, and finally
        /// the optional ga.
        /// </summary>
        internal static int ComparePublicKeyModel(
          Rebex.DorviFen.WA.Shared.PublicKeyModel @this,
          Rebex.DorviFen.WA.Shared.PublicKeyModel obj,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int fwOrder = string.CompareOrdinal(@this.fw, obj.fw);
            if (fwOrder < 0)
                return fwOrder;
            if (fwOrder > 0)
                return fwOrder;
            int fxOrder = string.CompareOrdinal(@this.fx, obj.fx);
            if (fxOrder < 0)
                return fxOrder;
            if (fxOrder > 0)
                return fxOrder;
            int fyOrder;
            int thisValue = @this.fy;
            int otherValue = obj.fy;
            fyOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (fyOrder < 0)
                return fyOrder;
            if (fyOrder > 0)
                return fyOrder;
            // The Guid goes through F#'s generic comparison with the default comparer.
            int fzOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Guid>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.fz, obj.fz);
            if (fzOrder < 0)
                return fzOrder;
            if (fzOrder > 0)
                return fzOrder;
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this.ga, obj.ga);
        }

        /// <summary>
        /// Comparer-aware counterpart of ComparePublicKeyModel; comp is used for fz and ga only.
        /// </summary>
        internal static int ComparePublicKeyModelWith(
          System.Collections.IComparer comp,
          Rebex.DorviFen.WA.Shared.PublicKeyModel @this,
          Rebex.DorviFen.WA.Shared.PublicKeyModel objTemp,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int fwOrder = string.CompareOrdinal(@this.fw, objTemp.fw);
            if (fwOrder < 0)
                return fwOrder;
            if (fwOrder > 0)
                return fwOrder;
            int fxOrder = string.CompareOrdinal(@this.fx, objTemp.fx);
            if (fxOrder < 0)
                return fxOrder;
            if (fxOrder > 0)
                return fxOrder;
            int fyOrder;
            int thisValue = @this.fy;
            int otherValue = objTemp.fy;
            fyOrder = (thisValue > otherValue ? 1 : 0) - (thisValue < otherValue ? 1 : 0);
            if (fyOrder < 0)
                return fyOrder;
            if (fyOrder > 0)
                return fyOrder;
            int fzOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Guid>(comp, @this.fz, objTemp.fz);
            if (fzOrder < 0)
                return fzOrder;
            if (fzOrder > 0)
                return fzOrder;
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ga, objTemp.ga);
        }

        /// <summary>
        /// Hashes PublicKeyModel from ga back to fu. fv and fu are folded in even though the
        /// compare methods do not look at them.
        /// </summary>
        internal static int HashPublicKeyModel(
          System.Collections.IEqualityComparer comp,
          Rebex.DorviFen.WA.Shared.PublicKeyModel @this,
          Microsoft.FSharp.Core.Unit unitVar)
        {
            int hash = 0;
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.ga) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Guid>(comp, @this.fz) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (@this.fy + ((hash << 6) + (hash >> 2)));
            string fx = @this.fx;
            int fxHash;
            if (fx == null)
                fxHash = 0;
            else
                fxHash = fx.GetHashCode();
            hash = -1640531527 + (fxHash + ((hash << 6) + (hash >> 2)));
            string fw = @this.fw;
            int fwHash;
            if (fw == null)
                fwHash = 0;
            else
                fwHash = fw.GetHashCode();
            hash = -1640531527 + (fwHash + ((hash << 6) + (hash >> 2)));
            // fv is an optional string hashed through comp, between the plain-string steps for fw
            // and fu.
            hash = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, @this.fv) + ((hash << 6) + (hash >> 2)));
            string fu = @this.fu;
            int fuHash;
            if (fu == null)
                fuHash = 0;
            else
                fuHash = fu.GetHashCode();
            hash = -1640531527 + (fuHash + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        /// <summary>
        /// F# function object that completes an async continuation with the value it holds. The
        /// TModel constraint ties it to IValidatable types.
        /// </summary>
        [System.Serializable]
        internal sealed class AsyncSuccess<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<TModel>, Microsoft.FSharp.Control.AsyncReturn> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
        {
            /// <summary>
            /// The captured value; it is a public field, so it can be read or replaced from outside
            /// before Invoke runs.
            /// </summary>
            public TModel x;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AsyncSuccess(TModel x) => this.x = x;

            /// <summary>
            /// Resumes the given async activation through its success path, carrying x as the
            /// result.
            /// </summary>
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<TModel> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncActivation<TModel>.Success(ctxt, this.x);
            }
        }

        /// <summary>
        /// Function object that, for each call, produces a new FSharpAsync which finishes at once
        /// with the captured x.
        /// </summary>
        [System.Serializable]
        internal sealed class AsyncValueFactory<TModel> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<TModel>> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
        {
            public TModel x;

            [System.Diagnostics.DebuggerNonUserCode]
            internal AsyncValueFactory(TModel x) => this.x = x;

            /// <summary>
            /// The Unit argument is ignored; every call builds a fresh async rather than reusing
            /// one.
            /// </summary>
            public override Microsoft.FSharp.Control.FSharpAsync<TModel> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // MakeAsync wraps an AsyncSuccess holding x, so running the returned async just
                // hands x to its continuation without any waiting.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<TModel>((Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<TModel>, Microsoft.FSharp.Control.AsyncReturn>)new ModelComparers.AsyncSuccess<TModel>(this.x));
            }
        }

        /// <summary>
        /// Stateless predicate that reads isOk from an IValidatable model, held in one shared
        /// Instance.
        /// </summary>
        [System.Serializable]
        internal sealed class IsValidPredicate<TModel> : Microsoft.FSharp.Core.FSharpFunc<TModel, bool> where TModel : Rebex.DorviFen.WA.Shared.IValidatable
        {
            /// <summary>
            /// Shared singleton; the class has no fields, so one instance serves every caller for a
            /// given TModel.
            /// </summary>
            internal static readonly ModelComparers.IsValidPredicate<TModel> Instance = new ModelComparers.IsValidPredicate<TModel>();

            [System.Diagnostics.DebuggerNonUserCode]
            internal IsValidPredicate()
            {
            }

            /// <summary>
            /// Reads isOk through a local copy of the argument.
            /// </summary>
            public override bool Invoke(TModel value)
            {
                TModel model = value;
                return model.isOk;
            }
        }

        /// <summary>
        /// Stateless predicate over optional strings that returns true for None.
        /// </summary>
        [System.Serializable]
        internal sealed class IsNonePredicate : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, bool>
        {
            internal static readonly ModelComparers.IsNonePredicate Instance = new ModelComparers.IsNonePredicate();

            [System.Diagnostics.DebuggerNonUserCode]
            internal IsNonePredicate()
            {
            }

            public override bool Invoke(Microsoft.FSharp.Core.FSharpOption<string> option)
            {
                // F# represents None as null, so a null reference check is the None test; Some of
                // any string, including an empty one, returns false.
                return (object)option == null;
            }
        }

        /// <summary>
        /// Captures an inclusive range and a name, then checks int values through
        /// Validation.betweenIncl.
        /// </summary>
        [System.Serializable]
        internal sealed class BetweenInclusiveCheck : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public int min;
            public int max;
            public string name;

            [System.Diagnostics.DebuggerNonUserCode]
            internal BetweenInclusiveCheck(int min, int max, string name)
            {
                this.min = min;
                this.max = max;
                this.name = name;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(int value)
            {
                // Forwards the captured min, max and name, with the tested value passed last.
                return Rebex.DorviFen.WA.Shared.Validation.betweenIncl(this.min, this.max, this.name, value);
            }
        }

        /// <summary>
        /// Generic check that forwards a captured bound and name, together with the tested value,
        /// to Validation.greater.
        /// </summary>
        [System.Serializable]
        internal sealed class GreaterThanCheck<TValue, TName> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public TValue i;
            public TName name;

            [System.Diagnostics.DebuggerNonUserCode]
            internal GreaterThanCheck(TValue i, TName name)
            {
                this.i = i;
                this.name = name;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(TValue value)
            {
                // Argument order is bound, name, value, matching the order in which the fields
                // were captured.
                return Rebex.DorviFen.WA.Shared.Validation.greater<TValue, TName>(this.i, this.name, value);
            }
        }

        /// <summary>
        /// Same shape as GreaterThanCheck but forwarding to Validation.greaterOrEqual.
        /// </summary>
        [System.Serializable]
        internal sealed class GreaterOrEqualCheck<TValue, TName> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public TValue i;
            public TName name;

            [System.Diagnostics.DebuggerNonUserCode]
            internal GreaterOrEqualCheck(TValue i, TName name)
            {
                this.i = i;
                this.name = name;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(TValue value)
            {
                return Rebex.DorviFen.WA.Shared.Validation.greaterOrEqual<TValue, TName>(this.i, this.name, value);
            }
        }

        /// <summary>
        /// Same shape again, forwarding to Validation.zeroOrGreaterOrEqual with the captured bound
        /// and name.
        /// </summary>
        [System.Serializable]
        internal sealed class ZeroOrGreaterOrEqualCheck<TValue, TName> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public TValue i;
            public TName name;

            [System.Diagnostics.DebuggerNonUserCode]
            internal ZeroOrGreaterOrEqualCheck(TValue i, TName name)
            {
                this.i = i;
                this.name = name;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(TValue value)
            {
                return Rebex.DorviFen.WA.Shared.Validation.zeroOrGreaterOrEqual<TValue, TName>(this.i, this.name, value);
            }
        }

        /// <summary>
        /// Variant whose second captured value is a message of any type rather than a name, and
        /// whose result is an option of that message type, via Validation.greaterOrEqualMsg.
        /// </summary>
        [System.Serializable]
        internal sealed class GreaterOrEqualMessageCheck<TValue, TMessage> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<TMessage>>
        {
            public TValue i;
            public TMessage msg;

            [System.Diagnostics.DebuggerNonUserCode]
            internal GreaterOrEqualMessageCheck(TValue i, TMessage msg)
            {
                this.i = i;
                this.msg = msg;
            }

            public override Microsoft.FSharp.Core.FSharpOption<TMessage> Invoke(TValue value)
            {
                return Rebex.DorviFen.WA.Shared.Validation.greaterOrEqualMsg<TValue, TMessage>(this.i, this.msg, value);
            }
        }

        /// <summary>
        /// Message-carrying variant that forwards to Validation.zeroOrGreaterOrEqualMsg.
        /// </summary>
        [System.Serializable]
        internal sealed class ZeroOrGreaterOrEqualMessageCheck<TValue, TMessage> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<TMessage>>
        {
            public TValue i;
            public TMessage msg;

            [System.Diagnostics.DebuggerNonUserCode]
            internal ZeroOrGreaterOrEqualMessageCheck(TValue i, TMessage msg)
            {
                this.i = i;
                this.msg = msg;
            }

            public override Microsoft.FSharp.Core.FSharpOption<TMessage> Invoke(TValue value)
            {
                return Rebex.DorviFen.WA.Shared.Validation.zeroOrGreaterOrEqualMsg<TValue, TMessage>(this.i, this.msg, value);
            }
        }

        /// <summary>
        /// Checks a string against a pattern kept as text, returning Some(message) when the string
        /// does not match and None when it does.
        /// </summary>
        [System.Serializable]
        internal sealed class RegexPatternCheck : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public string pattern;
            public string message;

            [System.Diagnostics.DebuggerNonUserCode]
            internal RegexPatternCheck(string pattern, string message)
            {
                this.pattern = pattern;
                this.message = message;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(string value)
            {
                // The static Regex.IsMatch parses pattern or takes it from Regex's internal cache
                // on each call. A null value makes it throw ArgumentNullException, and an invalid
                // pattern throws ArgumentException.
                return !System.Text.RegularExpressions.Regex.IsMatch(value, this.pattern) ? Microsoft.FSharp.Core.FSharpOption<string>.Some(this.message) : (Microsoft.FSharp.Core.FSharpOption<string>)null!;
            }
        }

        /// <summary>
        /// Same contract as RegexPatternCheck but using a prebuilt Regex instance, so the pattern
        /// is parsed once, when that instance is built.
        /// </summary>
        [System.Serializable]
        internal sealed class CompiledRegexCheck : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public System.Text.RegularExpressions.Regex pattern;
            public string message;

            [System.Diagnostics.DebuggerNonUserCode]
            internal CompiledRegexCheck(System.Text.RegularExpressions.Regex pattern, string message)
            {
                this.pattern = pattern;
                this.message = message;
            }

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(string value)
            {
                // Mismatch gives Some(message), match gives None; a null value throws
                // ArgumentNullException from IsMatch.
                return !this.pattern.IsMatch(value) ? Microsoft.FSharp.Core.FSharpOption<string>.Some(this.message) : (Microsoft.FSharp.Core.FSharpOption<string>)null!;
            }
        }

        /// <summary>
        /// Check that rejects null, empty or whitespace-only strings with a message built from the
        /// captured name.
        /// </summary>
        [System.Serializable]
        internal sealed class RequiredTextCheck : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            public string name;

            [System.Diagnostics.DebuggerNonUserCode]
            internal RequiredTextCheck(string name) => this.name = name;

            public override Microsoft.FSharp.Core.FSharpOption<string> Invoke(string value)
            {
                // Any non-blank value yields None; otherwise the message is the name plus " is
                // required.", so a name of "Port" gives "Port is required.".
                return !System.String.IsNullOrWhiteSpace(value) ? (Microsoft.FSharp.Core.FSharpOption<string>)null! : Microsoft.FSharp.Core.FSharpOption<string>.Some(this.name + " is required.");
            }
        }
    }
}
