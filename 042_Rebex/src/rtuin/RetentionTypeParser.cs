/*
 * Maps "Delete" or "Archive" to an xydsm member. The match is exact, so "delete" and null both
 * fall to the default and throw.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class RetentionTypeParser {
		public static xydsm Parse(string value) {
			switch (value) {
				case "Delete":
					return xydsm.nlwas;
				case "Archive":
					return xydsm.irynd;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'RetentionType'.", value));
			}
		}
	}
}
