/*
 * Maps "Ascending" or "Descending" to an izslo member. Short forms such as "Asc", other casings
 * and null are rejected with InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class SortDirectionTypeParser {
		public static izslo Parse(string value) {
			switch (value) {
				case "Ascending":
					return izslo.rksil;
				case "Descending":
					return izslo.bqigc;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", value));
			}
		}
	}
}
