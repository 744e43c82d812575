/*
 * Marker attribute with no members, itself tagged with this attribute.
 */
namespace Rebex.Internal {
    [ReducedAssembly]
    internal sealed class ReducedAssemblyAttribute : System.Attribute {
        public ReducedAssemblyAttribute() {
        }
    }
}
