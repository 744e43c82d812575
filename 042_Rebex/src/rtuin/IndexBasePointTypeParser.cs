/*
 * Maps "Beginning" or "End" to a bhgke member. Matching is ordinal, so "end" or "END" are rejected
 * and, like null, throw InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class IndexBasePointTypeParser {
		public static bhgke Parse(string value) {
			switch (value) {
				case "Beginning":
					return bhgke.tpvrz;
				case "End":
					return bhgke.mwfjf;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", value));
			}
		}
	}
}
