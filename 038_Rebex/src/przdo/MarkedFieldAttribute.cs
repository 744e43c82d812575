/*
 * A marker attribute with no members that can be applied only to fields.
 */
using System;

namespace przdo
{
	[AttributeUsage(AttributeTargets.Field)]
	internal class MarkedFieldAttribute : Attribute
	{
	}
}
