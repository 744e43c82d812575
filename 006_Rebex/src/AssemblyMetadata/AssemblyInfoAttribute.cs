/*
 * Defines an attribute that takes a string but keeps no state, so it only marks its target.
 */
namespace AssemblyMetadata {
    internal class AssemblyInfoAttribute : System.Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}
