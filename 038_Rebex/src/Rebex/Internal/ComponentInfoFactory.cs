namespace Rebex.Internal;

/// <summary>
/// Every call builds a new instance with the same fixed build values.
/// </summary>
static class ComponentInfoFactory {
    // Returns a dynamically created component info object.
    public static ComponentInfo Create() { return new ComponentInfo(ComponentKind.Common, "Common", 9537, "8.0.9537", ".NET 8", BuildEdition.Default); }
}
