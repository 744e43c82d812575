/*
 * Returns an object's ToString text, or "<Null>" for a null reference, so callers need not check
 * for null first.
 */
namespace Rebex.Net.Tls13.Utils
{
    internal static class Tls13ObjectExtensions
    {
        public static string NullAwareToString(this object obj)
        {
            return obj == null ? "<Null>" : obj.ToString();
        }
    }
}
