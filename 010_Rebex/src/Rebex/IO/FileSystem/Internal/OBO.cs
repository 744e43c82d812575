/*
 * Holds a fixed set of static objects whose only property is their own identity. Each field is
 * created once, during type initialization, and cannot be reassigned, so a given field always
 * refers to the same object for the life of the program. Code can lock on one of these objects, or
 * compare against it by reference, without any other field matching or blocking it.
 */
namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Object based operation constants (design pattern is used to ensure syncronized checks).
    /// These values are used as constants for selected operations which must be performed thread-safe.
    /// </summary>
    internal class OBO
    {
        /// <summary>
        /// Each field gets its own new object. Distinct fields therefore never compare equal by
        /// reference, and a lock held on one does not block a lock on another.
        /// </summary>
        public static readonly object D = new object();

        public static readonly object N = new object();

        public static readonly object T = new object();

        public static readonly object O = new object();

        public static readonly object J = new object();

        public static readonly object L = new object();

        public static readonly object A = new object();

        public static readonly object V = new object();

        public static readonly object R = new object();

        public static readonly object U = new object();

        public static readonly object B = new object();

        public static readonly object C = new object();

        public static readonly object M = new object();

        public static readonly object Z = new object();

        public static readonly object Q = new object();

        public static readonly object I = new object();

        public static readonly object DN = new object();

        public static readonly object NN = new object();

        public static readonly object TN = new object();

        public static readonly object XN = new object();

        public static readonly object ON = new object();

        public static readonly object WN = new object();

        public static readonly object JN = new object();

        public static readonly object LN = new object();

        public static readonly object AN = new object();

        public static readonly object VN = new object();

        public static readonly object KN = new object();

        public static readonly object RN = new object();

        public static readonly object HN = new object();

        public static readonly object UN = new object();

        public static readonly object BN = new object();

        public static readonly object GN = new object();

        public static readonly object PN = new object();

        public static readonly object EN = new object();

        public static readonly object FN = new object();

        public static readonly object MN = new object();

        public static readonly object ZN = new object();

        public static readonly object YN = new object();

        public static readonly object QN = new object();

        public static readonly object IN = new object();

        public static readonly object SN = new object();

        /// <summary>
        /// DT, NT, TT and XT share their names with types used elsewhere in this namespace. Within
        /// this class, though, the simple name resolves to the object field, not to the type. MN
        /// and ON above overlap with other names in the same way.
        /// </summary>
        public static readonly object DT = new object();

        public static readonly object NT = new object();

        public static readonly object TT = new object();

        public static readonly object XT = new object();

        public static readonly object OT = new object();

        public static readonly object WT = new object();

        public static readonly object JT = new object();

        public static readonly object LT = new object();

        public static readonly object AT = new object();

        public static readonly object VT = new object();

        public static readonly object KT = new object();

        public static readonly object RT = new object();

        public static readonly object HT = new object();

        public static readonly object UT = new object();

        public static readonly object BT = new object();

        public static readonly object CT = new object();

        public static readonly object GT = new object();

        public static readonly object PT = new object();

        /// <summary>
        /// Like every field here, this is readonly, so its reference cannot change after type
        /// initialization. That keeps the identity stable for any lock or comparison that relies on
        /// it.
        /// </summary>
        public static readonly object ET = new object();
    }
}
