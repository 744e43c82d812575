/*
 * Holds a fixed set of sixty-two shared object instances, Key01 through Key62, each created once
 * by its static initializer and never reassigned. Each field holds its own stateless object with
 * no overridden equality, so keys compare equal only by reference, and each one works as a unique
 * token that other code in the assembly can match against.
 */
namespace Rebex.FileSystem
{
    /// <summary>
    /// There are no instance members, so all state lives in the static fields, and being internal
    /// keeps them visible only inside this assembly.
    /// </summary>
    internal class EventKeys
    {
        /// <summary>
        /// The constructor does nothing, and creating an instance neither creates nor changes any
        /// key.
        /// </summary>
        public EventKeys()
        {
        }

        /// <summary>
        /// A plain object has no value to compare, so a lookup or equality check keyed on it
        /// matches only this exact instance; readonly stops a later assignment from swapping it and
        /// orphaning entries already stored under it.
        /// </summary>
        public static readonly object Key01 = new object();

        public static readonly object Key02 = new object();

        public static readonly object Key03 = new object();

        public static readonly object Key04 = new object();

        public static readonly object Key05 = new object();

        public static readonly object Key06 = new object();

        public static readonly object Key07 = new object();

        public static readonly object Key08 = new object();

        public static readonly object Key09 = new object();

        public static readonly object Key10 = new object();

        public static readonly object Key11 = new object();

        public static readonly object Key12 = new object();

        public static readonly object Key13 = new object();

        public static readonly object Key14 = new object();

        public static readonly object Key15 = new object();

        public static readonly object Key16 = new object();

        public static readonly object Key17 = new object();

        public static readonly object Key18 = new object();

        public static readonly object Key19 = new object();

        public static readonly object Key20 = new object();

        public static readonly object Key21 = new object();

        public static readonly object Key22 = new object();

        public static readonly object Key23 = new object();

        public static readonly object Key24 = new object();

        public static readonly object Key25 = new object();

        public static readonly object Key26 = new object();

        public static readonly object Key27 = new object();

        public static readonly object Key28 = new object();

        public static readonly object Key29 = new object();

        public static readonly object Key30 = new object();

        /// <summary>
        /// The numbers only order the names, and no key depends on another, so reordering the
        /// fields leaves each key distinct.
        /// </summary>
        public static readonly object Key31 = new object();

        public static readonly object Key32 = new object();

        public static readonly object Key33 = new object();

        public static readonly object Key34 = new object();

        public static readonly object Key35 = new object();

        public static readonly object Key36 = new object();

        public static readonly object Key37 = new object();

        public static readonly object Key38 = new object();

        public static readonly object Key39 = new object();

        public static readonly object Key40 = new object();

        public static readonly object Key41 = new object();

        public static readonly object Key42 = new object();

        public static readonly object Key43 = new object();

        public static readonly object Key44 = new object();

        public static readonly object Key45 = new object();

        public static readonly object Key46 = new object();

        public static readonly object Key47 = new object();

        public static readonly object Key48 = new object();

        public static readonly object Key49 = new object();

        public static readonly object Key50 = new object();

        public static readonly object Key51 = new object();

        public static readonly object Key52 = new object();

        public static readonly object Key53 = new object();

        public static readonly object Key54 = new object();

        public static readonly object Key55 = new object();

        public static readonly object Key56 = new object();

        public static readonly object Key57 = new object();

        public static readonly object Key58 = new object();

        public static readonly object Key59 = new object();

        public static readonly object Key60 = new object();

        public static readonly object Key61 = new object();

        /// <summary>
        /// A new key needs its own new object field, because reusing an existing field for a second
        /// purpose would make the two uses indistinguishable.
        /// </summary>
        public static readonly object Key62 = new object();
    }
}
