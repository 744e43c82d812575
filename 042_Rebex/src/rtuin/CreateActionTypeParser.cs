/*
 * Maps "CreateNew", "Update" or "UpdateOrCreate" to a vpxjv member. "Update" does not match
 * "UpdateOrCreate", because each case compares the whole string, case-sensitively. Any other value
 * throws.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class CreateActionTypeParser {
		public static vpxjv Parse(string value) {
			switch (value) {
				case "CreateNew":
					return vpxjv.xeyxi;
				case "Update":
					return vpxjv.onogf;
				case "UpdateOrCreate":
					return vpxjv.vgvwm;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", value));
			}
		}
	}
}
