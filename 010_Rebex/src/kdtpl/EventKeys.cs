/*
 * Holds 62 distinct, immutable object references that carry no data, so each one is useful only by
 * identity, as a key that can never equal another key or any outside object under default
 * equality. All members are static, so callers read them straight off the type and no instance is
 * needed.
 */
namespace kdtpl
{
    /// <summary>
    /// The class has no access modifier, so it is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class EventKeys
    {
        /// <summary>
        /// The constructor does nothing, and an instance holds no state because every field is
        /// static.
        /// </summary>
        public EventKeys() { }

        /// <summary>
        /// Each field is set once by its initializer when the type initializes, before any field is
        /// first read, and readonly keeps the reference from being replaced afterwards. Plain
        /// object does not override Equals or GetHashCode, so two keys match only when they are the
        /// same reference: Key01 and Key02 never compare equal, even though both are bare objects.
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
        /// A new key needs another field in the same form. Reusing an existing field for a second
        /// purpose would make both uses share one key, since identity is the only thing that tells
        /// keys apart.
        /// </summary>
        public static readonly object Key62 = new object();
    }
}
