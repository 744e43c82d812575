/*
 * Maps "FilterByUser" or "FilterByDate" to a kepeo member. Matching is exact and case-sensitive,
 * and any other value, null included, throws InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class UMCDRFilterByTypeParser {
		public static kepeo Parse(string value) {
			switch (value) {
				case "FilterByUser":
					return kepeo.rzuop;
				case "FilterByDate":
					return kepeo.wksdc;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", value));
			}
		}
	}
}
