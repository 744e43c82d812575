/*
 * Holds sixty static read-only objects, each a separate new object created once when the type is
 * initialized. They carry no data, so reference identity is the only thing that tells them apart.
 * Any comparison against one must therefore use the field itself and never an equal-looking
 * object.
 */
namespace Rebex.IO.FileSystem.Internal
{
    /// <summary>
    /// Has no instance state and no declared constructor. C# supplies a parameterless one, but an
    /// instance would carry nothing, so the fields are read through the type name.
    /// </summary>
    internal class GZM
    {
        /// <summary>
        /// Object has no value equality: Equals and GetHashCode fall back to reference identity. N
        /// therefore equals only N and never M, although both are plain objects.
        /// </summary>
        public static readonly object N = new object();
        public static readonly object M = new object();
        public static readonly object U = new object();
        public static readonly object I = new object();
        public static readonly object Q = new object();
        public static readonly object L = new object();
        public static readonly object O = new object();
        public static readonly object D = new object();
        public static readonly object C = new object();
        public static readonly object J = new object();
        public static readonly object B = new object();
        /// <summary>
        /// The two-letter fields follow the same rule; adding another field gives a token distinct
        /// from every existing one.
        /// </summary>
        public static readonly object PE = new object();
        public static readonly object EE = new object();
        public static readonly object ZE = new object();
        public static readonly object GE = new object();
        public static readonly object NE = new object();
        public static readonly object ME = new object();
        public static readonly object YE = new object();
        public static readonly object UE = new object();
        public static readonly object IE = new object();
        public static readonly object HE = new object();
        public static readonly object XE = new object();
        public static readonly object FE = new object();
        public static readonly object KE = new object();
        public static readonly object SE = new object();
        public static readonly object QE = new object();
        public static readonly object WE = new object();
        public static readonly object AE = new object();
        public static readonly object LE = new object();
        public static readonly object OE = new object();
        public static readonly object DE = new object();
        public static readonly object CE = new object();
        public static readonly object TE = new object();
        public static readonly object VE = new object();
        public static readonly object RE = new object();
        public static readonly object JE = new object();
        public static readonly object BE = new object();
        public static readonly object PZ = new object();
        public static readonly object EZ = new object();
        public static readonly object ZZ = new object();
        public static readonly object GZ = new object();
        public static readonly object NZ = new object();
        public static readonly object MZ = new object();
        public static readonly object YZ = new object();
        public static readonly object UZ = new object();
        public static readonly object IZ = new object();
        public static readonly object HZ = new object();
        public static readonly object XZ = new object();
        public static readonly object FZ = new object();
        public static readonly object KZ = new object();
        public static readonly object SZ = new object();
        public static readonly object QZ = new object();
        public static readonly object WZ = new object();
        public static readonly object AZ = new object();
        public static readonly object LZ = new object();
        public static readonly object OZ = new object();
        public static readonly object DZ = new object();
        public static readonly object CZ = new object();
        public static readonly object TZ = new object();
        /// <summary>
        /// Readonly prevents reassignment after type initialization, so each field keeps one
        /// instance and a comparison made earlier stays valid later.
        /// </summary>
        public static readonly object VZ = new object();
    }
}
