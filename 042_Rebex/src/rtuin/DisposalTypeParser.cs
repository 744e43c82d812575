/*
 * Maps "HardDelete", "SoftDelete" or "MoveToDeletedItems" to the matching ugtpk member. Spelling
 * and case must match exactly; any other string, or null, ends in InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class DisposalTypeParser {
		public static ugtpk Parse(string value) {
			switch (value) {
				case "HardDelete":
					return ugtpk.znklk;
				case "SoftDelete":
					return ugtpk.sqcok;
				case "MoveToDeletedItems":
					return ugtpk.jbyxo;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DisposalType'.", value));
			}
		}
	}
}
