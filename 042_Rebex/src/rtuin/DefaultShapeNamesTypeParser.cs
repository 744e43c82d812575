/*
 * Maps the shape names "IdOnly", "Default" and "AllProperties" to itpfw members with exact,
 * case-sensitive matching. Anything else, null or an empty string included, throws
 * InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class DefaultShapeNamesTypeParser {
		public static itpfw Parse(string value) {
			switch (value) {
				case "IdOnly":
					return itpfw.gmppy;
				case "Default":
					return itpfw.kxuzk;
				case "AllProperties":
					return itpfw.nxkna;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", value));
			}
		}
	}
}
