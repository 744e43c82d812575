/*
 * Defines a marker attribute and a module-level attribute holding one build number.
 */
using System;
using sgqit;

namespace sgqit;

[BuildMarker]
internal sealed class BuildMarkerAttribute : Attribute { }

/// <summary>
/// Only one may appear per module, and it is not inherited.
/// </summary>
[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[BuildMarker]
internal sealed class BuildNumberAttribute(int f) : Attribute {
    public readonly int Build = f;
}
