/*
 * Defines sixty-two shared object instances with no data of their own, each created once when the
 * class is first initialized and distinct from every other. Because plain objects compare by
 * reference, each one can serve as a unique token, such as a dictionary key or lock target,
 * wherever only identity matters. Nothing in the class reads or links them.
 */
namespace Rebex.FileSystem.Util
{
    /// <summary>
    /// The class holds only static members, so any instance created through the public constructor
    /// carries no state.
    /// </summary>
    internal class ResourceUtil
    {
        /// <summary>
        /// The constructor does nothing; every field below is reachable without an instance.
        /// </summary>
        public ResourceUtil()
        {
        }

        /// <summary>
        /// Each field is readonly, so its reference never changes after type initialization, and
        /// new() here yields an object whose Equals and GetHashCode fall back to reference
        /// identity.
        /// </summary>
        public static readonly object Key01 = new();
        public static readonly object Key02 = new();
        public static readonly object Key03 = new();
        public static readonly object Key04 = new();
        public static readonly object Key05 = new();
        public static readonly object Key06 = new();
        public static readonly object Key07 = new();

        public static readonly object Key08 = new();
        public static readonly object Key09 = new();
        public static readonly object Key10 = new();

        public static readonly object Key11 = new();

        public static readonly object Key12 = new();

        public static readonly object Key13 = new();
        public static readonly object Key14 = new();
        public static readonly object Key15 = new();
        public static readonly object Key16 = new();
        public static readonly object Key17 = new();
        public static readonly object Key18 = new();
        public static readonly object Key19 = new();
        public static readonly object Key20 = new();
        public static readonly object Key21 = new();
        public static readonly object Key22 = new();
        public static readonly object Key23 = new();
        public static readonly object Key24 = new();
        public static readonly object Key25 = new();
        public static readonly object Key26 = new();
        public static readonly object Key27 = new();
        public static readonly object Key28 = new();
        public static readonly object Key29 = new();
        public static readonly object Key30 = new();

        /// <summary>
        /// The blank-line grouping has no effect on behavior; every field here works the same way
        /// as those above.
        /// </summary>
        public static readonly object Key31 = new();
        public static readonly object Key32 = new();
        public static readonly object Key33 = new();
        public static readonly object Key34 = new();
        public static readonly object Key35 = new();
        public static readonly object Key36 = new();
        public static readonly object Key37 = new();

        public static readonly object Key38 = new();
        public static readonly object Key39 = new();

        public static readonly object Key40 = new();
        public static readonly object Key41 = new();
        public static readonly object Key42 = new();

        public static readonly object Key43 = new();
        public static readonly object Key44 = new();
        public static readonly object Key45 = new();
        public static readonly object Key46 = new();
        public static readonly object Key47 = new();
        public static readonly object Key48 = new();
        public static readonly object Key49 = new();
        public static readonly object Key50 = new();
        public static readonly object Key51 = new();
        public static readonly object Key52 = new();
        public static readonly object Key53 = new();

        public static readonly object Key54 = new();

        public static readonly object Key55 = new();
        public static readonly object Key56 = new();
        public static readonly object Key57 = new();
        public static readonly object Key58 = new();
        public static readonly object Key59 = new();

        public static readonly object Key60 = new();

        /// <summary>
        /// The last two fields follow the same pattern; two separate new() calls always produce two
        /// unequal references, so Key61 never equals Key62.
        /// </summary>
        public static readonly object Key61 = new();
        public static readonly object Key62 = new();
    }
}
