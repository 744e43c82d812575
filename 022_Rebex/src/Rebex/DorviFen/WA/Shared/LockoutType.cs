/*
 * Models a two-case value. The Unlock case carries no data and is shared as one cached instance.
 * The Lock case carries an optional T, where a null FSharpOption stands for None. Callers build
 * values through the Unlock property and NewLock, then inspect them with IsUnlock, IsLock,
 * isLocked or Tag. Equality and ordering compare the case first, with Unlock before Lock, and only
 * for two Locks go on to the carried options; hashing mixes in the option only for Lock, and map
 * transforms a Lock's payload while keeping the case.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rebex.DorviFen.WA.Shared
{
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class LockoutType<T> : IEquatable<LockoutType<T>>, System.Collections.IStructuralEquatable, IComparable<LockoutType<T>>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// The one shared Unlock instance that the Unlock property hands out, so every Unlock
        /// obtained that way is the same reference, though Equals treats any two Unlock instances
        /// as equal without relying on that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LockoutType<T> _unique_Unlock = new _Unlock();

        /// <summary>
        /// The data-less case; its constructor is internal, so code outside the assembly reaches it
        /// only through the Unlock property.
        /// </summary>
        [DebuggerTypeProxy(typeof(LockoutType<>.UnlockDebugProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [SpecialName]
        internal class _Unlock : LockoutType<T>
        {
            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LockoutType<>))]
            internal _Unlock()
                : base()
            {
            }
        }

        /// <summary>
        /// The case carrying an optional payload, created through NewLock; a null item is a valid
        /// value meaning None, which map handles without calling its function.
        /// </summary>
        [DebuggerTypeProxy(typeof(LockoutType<>.LockDebugProxy)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [SpecialName]
        public class Lock : LockoutType<T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpOption<T> item;

            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LockoutType<>))]
            internal Lock(FSharpOption<T> item)
                : base()
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<T> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// Debugger view for Unlock; its only field is hidden from the debugger, so the case shows
        /// no members.
        /// </summary>
        [SpecialName]
        internal class UnlockDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _Unlock _obj;

            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LockoutType<>))]
            public UnlockDebugProxy(_Unlock obj)
            {
                _obj = obj;
            }
        }

        /// <summary>
        /// Debugger view for Lock that shows only Item and hides the wrapped reference.
        /// </summary>
        [SpecialName]
        internal class LockDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Lock _obj;

            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LockoutType<>))]
            public LockDebugProxy(Lock obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public FSharpOption<T> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item;
                }
            }
        }

        /// <summary>
        /// The internal constructor limits subclassing to this assembly; the type tests below treat
        /// anything that is not Lock as the Unlock case.
        /// </summary>
        [DebuggerNonUserCode]
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LockoutType<>))]
        internal LockoutType()
            : base()
        {
        }

        /// <summary>
        /// Returns the cached instance rather than allocating a new one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static LockoutType<T> Unlock
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_Unlock;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsUnlock
        {
            [DebuggerNonUserCode]
            get
            {
                return this is _Unlock;
            }
        }

        /// <summary>
        /// Public way to build a Lock; passing null stores None.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static LockoutType<T> NewLock(FSharpOption<T> item)
        {
            return new Lock(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsLock
        {
            [DebuggerNonUserCode]
            get
            {
                return this is Lock;
            }
        }

        /// <summary>
        /// Case number used by the ordering: Lock is 1 and anything else is 0, so Unlock sorts
        /// first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                if (this is Lock)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        [DebuggerNonUserCode]
        [SpecialName]
        internal object __DebugDisplay()
        {
            // Uses the same F# %A structured printer as ToString, with a format string that
            // carries extra flags.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LockoutType<T>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LockoutType<T>, string>, Unit, string, string, LockoutType<T>>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by case first, then by payload. Example: Unlock against NewLock(Some 5) gives 0 -
        /// 1 = -1, while NewLock(Some 3) against NewLock(Some 5) defers to generic comparison of
        /// the options and comes out negative. A null argument makes this instance greater.
        /// </summary>
        public int CompareTo(LockoutType<T> obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // Tags are computed inline with the same 1-for-Lock, 0-otherwise rule as Tag.
                    int num = (this is Lock) ? 1 : 0;
                    int num2 = (obj is Lock) ? 1 : 0;
                    if (num == num2)
                    {
                        if (this is Lock)
                        {
                            Lock lock2 = (Lock)this;
                            Lock lock3 = (Lock)obj;
                            // Both sides are Lock, so the options are compared with the default
                            // generic comparer, under which None sorts before any Some.
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, lock2.item, lock3.item);
                        }
                        return 0;
                    }
                    // The cases differ, so the result is -1 or 1 from the tag difference.
                    return num - num2;
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is not a LockoutType&lt;T&gt;; a null obj
        /// casts to null and compares as 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((LockoutType<T>)obj);
        }

        /// <summary>
        /// Follows the same ordering as the typed CompareTo, but the payloads are compared with the
        /// supplied comparer, so nested structural comparison uses the caller's comparer.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // The cast runs before any check, so an obj of another type throws
            // InvalidCastException instead of returning a result.
            LockoutType<T> lockoutType = (LockoutType<T>)obj;
            if (this != null)
            {
                if (lockoutType != null)
                {
                    int num = (this is Lock) ? 1 : 0;
                    int num2 = (lockoutType is Lock) ? 1 : 0;
                    if (num == num2)
                    {
                        if (this is Lock)
                        {
                            Lock lock2 = (Lock)this;
                            Lock lock3 = (Lock)(object)lockoutType;
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, lock2.item, lock3.item);
                        }
                        return 0;
                    }
                    return num - num2;
                }
                return 1;
            }
            if ((LockoutType<T>)obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Unlock hashes to 0, and Lock combines the option's hash, taken with the supplied
        /// comparer, with a fixed offset.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                if (this is Lock)
                {
                    Lock lock2 = (Lock)(object)this;
                    num = 1;
                    // With num = 1, the term (1 << 6) + (1 >> 2) is 64, so an item hashing to 10
                    // gives -1640531527 + 74 = -1640531453.
                    return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, lock2.item) + ((num << 6) + (num >> 2)));
                }
                // Reached only for instances that are not Lock, so this yields 0.
                return (this is Lock) ? 1 : 0;
            }
            return 0;
        }

        /// <summary>
        /// Sealed, and routed through the F# generic equality comparer, so the hash agrees with the
        /// structural Equals below.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Cases must match; two Unlocks are equal, and two Locks are equal only if the supplied
        /// comparer finds their options equal.
        /// </summary>
        public bool Equals(LockoutType<T> obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = (this is Lock) ? 1 : 0;
                    int num2 = (obj is Lock) ? 1 : 0;
                    if (num == num2)
                    {
                        if (this is Lock)
                        {
                            Lock lock2 = (Lock)this;
                            Lock lock3 = (Lock)(object)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, lock2.item, lock3.item);
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// An argument that is not a LockoutType&lt;T&gt;, including null, is unequal rather than
        /// causing a throw.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (obj is LockoutType<T> lockoutType)
            {
                return Equals(lockoutType, comp);
            }
            return false;
        }

        /// <summary>
        /// Performs the same test as IsLock under a second name.
        /// </summary>
        public bool isLocked => this is Lock;

        /// <summary>
        /// Maps a Lock's payload while keeping the case, and the T of the enclosing type plays no
        /// part. Example with f = x =&gt; x * 10: Lock(Some 2) gives Lock(Some 20), Lock(None)
        /// stays Lock(None) without calling f, and Unlock becomes the cached Unlock of the result
        /// type.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static LockoutType<b> map<a, b>(FSharpFunc<a, b> f, LockoutType<a> x)
        {
            if (x is LockoutType<a>.Lock lock2)
            {
                // A null option is None, so f runs only when a value is present.
                if (lock2.item != null)
                {
                    a value = lock2.item.Value;
                    return LockoutType<b>.NewLock(FSharpOption<b>.Some(f.Invoke(value)));
                }
                return LockoutType<b>.NewLock(null);
            }
            return LockoutType<b>.Unlock;
        }

        /// <summary>
        /// Default equality uses the same case rules as the comparer overload, with the payloads
        /// compared by the equivalence-relation form of F# generic equality.
        /// </summary>
        public bool Equals(LockoutType<T> obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = (this is Lock) ? 1 : 0;
                    int num2 = (obj is Lock) ? 1 : 0;
                    if (num == num2)
                    {
                        if (this is Lock)
                        {
                            Lock lock2 = (Lock)this;
                            Lock lock3 = (Lock)(object)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(lock2.item, lock3.item);
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// Sealed so that object equality always goes through the typed Equals above; anything that
        /// is not a LockoutType&lt;T&gt; is unequal.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is LockoutType<T> obj2)
            {
                return Equals(obj2);
            }
            return false;
        }
    }
}
