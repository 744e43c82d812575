using System;

namespace Rebex;

/// <summary>
/// Marker attribute applicable to fields.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
internal class FieldMarkerAttribute : Attribute
{
}
