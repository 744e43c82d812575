using System;

namespace Rebex.Tracing;

/// <summary>
/// Marks classes that belong to the assembly tracing infrastructure.
/// </summary>
[AssemblyTraceClass]
internal sealed class AssemblyTraceClassAttribute : Attribute
{
}
