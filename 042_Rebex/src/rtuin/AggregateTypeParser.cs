/*
 * Maps the strings "Minimum" and "Maximum" to the matching qdhpz member. The match is exact and
 * case-sensitive, and any other input, null included, throws InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class AggregateTypeParser {
		public static qdhpz Parse(string value) {
			switch (value) {
				case "Minimum":
					return qdhpz.rxgti;
				case "Maximum":
					return qdhpz.raqzi;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'AggregateType'.", value));
			}
		}
	}
}
