/*
 * An attribute applied at most once per module to attach an integer trace identifier. The
 * identifier is exposed through the read-only Id field set by the constructor.
 */
using System;

namespace Rebex.Tracing;

/// <summary>
/// Specifies trace identifier for the module.
/// </summary>
[AssemblyTraceClass]
[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
internal sealed class AssemblyTraceIdAttribute : Attribute
{
#pragma warning disable CA1051 // Do not declare visible instance fields
    public readonly int Id;

    public AssemblyTraceIdAttribute(int id)
    {
        Id = id;
    }
}
