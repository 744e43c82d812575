/*
 * Attribute with no members, usable on properties, fields and parameters.
 */
using System;

namespace Common;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
public class MarkerAttribute : Attribute
{
}
