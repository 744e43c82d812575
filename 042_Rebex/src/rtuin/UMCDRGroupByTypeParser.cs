/*
 * Maps the grouping names "Day", "Month" and "Total" to jpidk members. Plural forms such as
 * "Days", other casings and null all throw InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class UMCDRGroupByTypeParser {
		public static jpidk Parse(string value) {
			switch (value) {
				case "Day":
					return jpidk.shzrp;
				case "Month":
					return jpidk.jjeod;
				case "Total":
					return jpidk.jscqc;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", value));
			}
		}
	}
}
