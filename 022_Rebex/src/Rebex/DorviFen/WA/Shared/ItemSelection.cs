/*
 * Represents a three-way selection state as an F# union: nothing selected, everything selected, or
 * an explicit list of selected items. NoneSelected and AllSelected are shared singletons, and
 * NewSomeSelected wraps a caller-supplied FSharpList. Every equality, hashing and ordering member
 * first works out the case through Tag. Values of the same case are then compared by their list,
 * and values of different cases by tag order. The nested proxy classes only shape how each case
 * appears in the debugger.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Shared
{
    /// <summary>
    /// Abstract base of the union; its constructor is internal, so callers obtain values only
    /// through NoneSelected, AllSelected and NewSomeSelected, and test them with the Is* properties
    /// or Tag.
    /// </summary>
    [Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class ItemSelection<T> : IEquatable<ItemSelection<T>>, IStructuralEquatable, IComparable<ItemSelection<T>>, IComparable, IStructuralComparable
    {

        /// <summary>
        /// Single shared instance returned by NoneSelected, created once per closed generic type T
        /// when the class is first used.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ItemSelection<T> _unique_NoneSelected = new _NoneSelected();

        /// <summary>
        /// Single shared instance returned by AllSelected; like the field above, it is allocated
        /// once per T and reused.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ItemSelection<T> _unique_AllSelected = new _AllSelected();

        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ItemSelection()
        {
        }

        /// <summary>
        /// Returns the same object on every call, so two NoneSelected values for the same T are
        /// also reference-equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Rebex.DorviFen.WA.Shared.ItemSelection<T> NoneSelected
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_NoneSelected;
            }
        }

        /// <summary>
        /// Type test rather than a tag comparison; true only for the _NoneSelected instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsNoneSelected
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this is _NoneSelected;
            }
        }

        /// <summary>
        /// Returns the shared _AllSelected instance; no list is involved, so this case carries no
        /// items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Rebex.DorviFen.WA.Shared.ItemSelection<T> AllSelected
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_AllSelected;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAllSelected
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this is _AllSelected;
            }
        }

        /// <summary>
        /// Stores the given list without checking it; an empty list still yields a SomeSelected
        /// value, which is not equal to NoneSelected because the tags differ (2 versus 0).
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static global::Rebex.DorviFen.WA.Shared.ItemSelection<T> NewSomeSelected(FSharpList<T> item)
        {
            return new SomeSelected(item);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSomeSelected
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this is SomeSelected;
            }
        }

        /// <summary>
        /// Numeric case index used by Equals, CompareTo and GetHashCode: 0 for NoneSelected, 1 for
        /// AllSelected, 2 for SomeSelected.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // SomeSelected is tested first; anything that is neither SomeSelected nor
                // _AllSelected falls through to 0.
                if (this is SomeSelected)
                {
                    return 2;
                }
                if (this is _AllSelected)
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Backs the DebuggerDisplay attributes; "%+0.8A" renders the value in F# structured format
        /// for the debugger's value column.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.ItemSelection<T>, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::System.String>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Uses F# "%+A" formatting, so SomeSelected prints with the contents of its list and the
        /// other cases print as their case names.
        /// </summary>
        public override string ToString()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.ItemSelection<T>, global::System.String>, global::Microsoft.FSharp.Core.Unit, global::System.String, global::System.String, global::Rebex.DorviFen.WA.Shared.ItemSelection<T>>("%+A")).Invoke(this);
        }

        /// <summary>CompareTo implementation.</summary>
        public int CompareTo(ItemSelection<T> obj)
        {
            // Null handling gives a total order in which null sorts before any instance; the inner
            // branches handle the non-null argument.
            if (this != null)
            {
                if (obj != null)
                {
                    // Collapses Tag into the range 0..2; the result is the sort key across cases,
                    // so NoneSelected < AllSelected < SomeSelected.
                    int thisTag = ((this.Tag == 2) ? 2 : ((this.Tag != 1) ? 0 : 1));
                    int otherTag = ((obj.Tag == 2) ? 2 : ((obj.Tag != 1) ? 0 : 1));
                    if (thisTag == otherTag)
                    {
                        // Equal tags mean both sides are the same case; only SomeSelected carries
                        // data that needs a further comparison.
                        if (this is SomeSelected someSelected)
                        {
                            SomeSelected other = (SomeSelected)obj;
                            // Casting is safe because Tag returns 2 only for SomeSelected; the
                            // lists are compared with F# generic comparison, element by element in
                            // list order.
                            return someSelected.item.CompareTo(other.item, LanguagePrimitives.GenericComparer);
                        }
                        // NoneSelected against NoneSelected, or AllSelected against AllSelected,
                        // compares as equal.
                        return 0;
                    }
                    // Different cases order by tag difference; for example, AllSelected against
                    // SomeSelected gives 1 - 2 = -1.
                    return thisTag - otherTag;
                }
                // A non-null instance compared with null returns 1, keeping null first in the
                // order.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>CompareTo implementation.</summary>
        public int CompareTo(object obj)
        {
            // Casts directly, so an argument of any other type throws InvalidCastException; null
            // becomes a null ItemSelection<T> and yields 1.
            return CompareTo((ItemSelection<T>)obj);
        }

        /// <summary>CompareTo implementation.</summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // Same cast rule as CompareTo(object): a non-ItemSelection argument throws, and null
            // is handled by the branches below.
            ItemSelection<T> other = (ItemSelection<T>)obj;
            if (this != null)
            {
                if (other != null)
                {
                    int thisTag = ((this.Tag == 2) ? 2 : ((this.Tag != 1) ? 0 : 1));
                    int otherTag = ((other.Tag == 2) ? 2 : ((other.Tag != 1) ? 0 : 1));
                    if (thisTag == otherTag)
                    {
                        if (this is SomeSelected someSelected)
                        {
                            SomeSelected otherSelected = (SomeSelected)other;
                            // Unlike CompareTo(ItemSelection<T>), the caller's comparer is passed
                            // down to the lists, so the element ordering follows comp.
                            return someSelected.item.CompareTo(otherSelected.item, comp);
                        }
                        return 0;
                    }
                    return thisTag - otherTag;
                }
                return 1;
            }
            if (other != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>GetHashCode implementation.</summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            // Hash is derived from the case and, for SomeSelected, from the list hash computed
            // with the supplied comparer.
            if (this != null)
            {
                int tag = 0;
                if (this is SomeSelected someSelected)
                {
                    tag = 2;
                    // With tag 2, (tag << 6) + (tag >> 2) is 128 + 0 = 128, so the result is
                    // -1640531527 + listHash + 128; equal lists under comp therefore hash alike.
                    return -1640531527 + (someSelected.item.GetHashCode(comp) + ((tag << 6) + (tag >> 2)));
                }
                // The data-free cases hash to their tag: 0 for NoneSelected and 1 for AllSelected.
                return Tag;
            }
            return 0;
        }

        /// <summary>GetHashCode implementation.</summary>
        public sealed override int GetHashCode()
        {
            // Sealed so subclasses cannot break the link between Equals and hashing; it delegates
            // to the comparer-based overload with F# generic equality.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>Equals implementation.</summary>
        public bool Equals(ItemSelection<T> obj, IEqualityComparer comp)
        {
            // Mirrors Equals(ItemSelection<T>) but routes list equality through the supplied
            // comparer, matching GetHashCode(IEqualityComparer).
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag = ((this.Tag == 2) ? 2 : ((this.Tag != 1) ? 0 : 1));
                    int otherTag = ((obj.Tag == 2) ? 2 : ((obj.Tag != 1) ? 0 : 1));
                    if (thisTag == otherTag)
                    {
                        if (this is SomeSelected someSelected)
                        {
                            SomeSelected otherSelected = (SomeSelected)obj;
                            // Safe cast because equal tags imply both values are SomeSelected; the
                            // lists are equal only when they have the same length and each pair of
                            // elements is equal under comp.
                            return someSelected.item.Equals(otherSelected.item, comp);
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            // Only reached when this is null; null equals only null.
            return obj == null;
        }
        
        /// <summary>Equals(object) implementation.</summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any object that is not an ItemSelection<T>, including null, is unequal rather than
            // throwing.
            if (obj is ItemSelection<T> rhs)
            {
                return Equals(rhs, comp);
            }
            return false;
        }

        /// <summary>Equals implementation.</summary>
        public bool Equals(ItemSelection<T> obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag = ((this.Tag == 2) ? 2 : ((this.Tag != 1) ? 0 : 1));
                    int otherTag = ((obj.Tag == 2) ? 2 : ((obj.Tag != 1) ? 0 : 1));
                    if (thisTag == otherTag)
                    {
                        if (this is SomeSelected someSelected)
                        {
                            SomeSelected otherSelected = (SomeSelected)obj;
                            // Compares the two lists with F# generic equality semantics instead of
                            // a caller-supplied comparer.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<T>>(someSelected.item, otherSelected.item);
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>Equals(object) implementation.</summary>
        public sealed override bool Equals(object obj)
        {
            // Sealed override; a non-ItemSelection<T> argument or null returns false, and the rest
            // goes to the typed Equals.
            if (obj is ItemSelection<T> rhs)
            {
                return Equals(rhs);
            }
            return false;
        }

        /// <summary>
        /// Case class for "nothing selected"; it is instantiated only for the shared
        /// _unique_NoneSelected field and holds no state.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ItemSelection<>.NoneSelectedProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _NoneSelected : ItemSelection<T>
        {
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal _NoneSelected()
                : base()
            {
            }
        }

        /// <summary>
        /// Case class for "everything selected"; like _NoneSelected, it exists only as a shared
        /// instance and carries no items.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ItemSelection<>.AllSelectedProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _AllSelected : ItemSelection<T>
        {
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal _AllSelected()
                : base()
            {
            }
        }

        /// <summary>
        /// The only case with data; it is public so callers can pattern-match on it and read Item.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ItemSelection<>.SomeSelectedProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class SomeSelected : ItemSelection<T>
        {
            /// <summary>
            /// Set once in the constructor and read directly by the comparison, equality and
            /// hashing members of the base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpList<T> item;

            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal SomeSelected(FSharpList<T> item)
                : base()
            {
                this.item = item;
            }

            /// <summary>
            /// Read-only access to the selected items, in the order they were supplied to
            /// NewSomeSelected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public FSharpList<T> Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }

        /// <summary>
        /// The debugger shows this proxy in place of _NoneSelected; it holds only the wrapped
        /// instance and exposes nothing else.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class NoneSelectedProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal _NoneSelected _obj;

            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public NoneSelectedProxy(_NoneSelected obj)
            {
                _obj = obj;
            }
        }

        /// <summary>
        /// Debugger view for _AllSelected; like the NoneSelected proxy, it shows no members because
        /// the case has no data.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class AllSelectedProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal _AllSelected _obj;

            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public AllSelectedProxy(_AllSelected obj)
            {
                _obj = obj;
            }
        }

        /// <summary>
        /// Debugger view for SomeSelected that surfaces the item list through its Item property,
        /// while the raw field stays hidden.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class SomeSelectedProxy
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal SomeSelected _obj;

            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::Rebex.DorviFen.WA.Shared.ItemSelection<>))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public SomeSelectedProxy(SomeSelected obj)
            {
                _obj = obj;
            }

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public FSharpList<T> Item
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    // Reads the internal field of the wrapped case directly, so the debugger shows
                    // the same list that equality and comparison use.
                    return _obj.item;
                }
            }
        }
    }
}
