/*
 * Maps "None", "Private", "Secret" or "Public" to a kbgpd member. "None" is a real accepted input
 * here, not an absent value. Null, empty or differently cased strings throw.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class ModernGroupTypeTypeParser {
		public static kbgpd Parse(string value) {
			switch (value) {
				case "None":
					return kbgpd.btoul;
				case "Private":
					return kbgpd.fhfbq;
				case "Secret":
					return kbgpd.fqslo;
				case "Public":
					return kbgpd.fpqee;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", value));
			}
		}
	}
}
