/*
 * An attribute that carries a byte-array identifier on classes, properties, fields, events,
 * parameters, return values and generic parameters. The single-byte constructor wraps its value in
 * a one-element array, so Id has the same shape either way.
 */
using System;

namespace Rebex.Tracing;

/// <summary>
/// Defines unique identifier.
/// </summary>
[AssemblyTraceClass]
[AttributeUsage(
    AttributeTargets.Class |
    AttributeTargets.Property |
    AttributeTargets.Field |
    AttributeTargets.Event |
    AttributeTargets.Parameter |
    AttributeTargets.ReturnValue |
    AttributeTargets.GenericParameter,
    AllowMultiple = false,
    Inherited = false)]
internal sealed class TraceIdAttribute : Attribute
{
#pragma warning disable CA1051 // Do not declare visible instance fields
    public readonly byte[] Id;

    public TraceIdAttribute(byte id)
    {
        Id = [id];
    }

    public TraceIdAttribute(byte[] id)
    {
        // The array reference is stored as given, so later changes to the caller's array show
        // through Id.
        Id = id;
    }
}
