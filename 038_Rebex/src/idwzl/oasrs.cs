/*
 * Declares an empty marker attribute that may be placed only on fields.
 */
using System;

namespace idwzl {
	[AttributeUsage(AttributeTargets.Field)]
	internal class oasrs : Attribute {
	}
}
