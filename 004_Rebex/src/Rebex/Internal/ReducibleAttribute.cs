namespace Rebex.Internal {
    /// <summary>
    /// Marks a member that a reduced build of the assembly may leave out (a marker like
    /// <see cref="ReducedAssemblyAttribute"/>; nothing reads it). Written from its callers.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Constructor | System.AttributeTargets.Property, Inherited = false)]
    internal sealed class ReducibleAttribute : System.Attribute {
    }
}
