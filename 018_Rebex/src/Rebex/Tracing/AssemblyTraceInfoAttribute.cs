/*
 * An attribute that attaches a one-byte trace level to a class, struct, method, interface or
 * delegate. It may appear once per element and is not inherited by derived types.
 */
using System;

namespace Rebex.Tracing;

/// <summary>
/// Specifies trace level of the annotated element.
/// </summary>
[AssemblyTraceClass]
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate,
    AllowMultiple = false, Inherited = false)]
internal sealed class AssemblyTraceInfoAttribute : Attribute
{
#pragma warning disable CA1051 // Do not declare visible instance fields
    /// <summary>
    /// Stored exactly as given; this attribute checks no range.
    /// </summary>
    public readonly byte Level;

    public AssemblyTraceInfoAttribute(byte level)
    {
        Level = level;
    }
}
