/*
 * Declares two internal attributes: a module-level one holding a single integer and an empty
 * marker. It also declares a static method that returns a tgncq built from fixed constants.
 */
namespace byizj
{
    [InternalMarker]
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleIdAttribute : global::System.Attribute
    {
        public readonly int Value;

        public ModuleIdAttribute(int value)
        {
            this.Value = value;
        }
    }

    [InternalMarker]
    internal sealed class InternalMarkerAttribute : global::System.Attribute
    {
    }

    internal static class AssemblyVersionInfo
    {
        public static tgncq GetVersionInfo()
        {
            // Every call builds a new tgncq from the same literal values, and nothing is cached.
            return new tgncq((eqyxg)33554432, "Tls", 9048, "7.0.9048", ".NET 7.0", (cbamz)1);
        }
    }
}
