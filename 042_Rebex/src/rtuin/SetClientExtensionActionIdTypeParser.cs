/*
 * Maps the extension actions "Install", "Uninstall" and "Configure" to bugxt members. "Install"
 * does not match "Uninstall", because the whole string is compared. Unknown values throw.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class SetClientExtensionActionIdTypeParser {
		public static bugxt Parse(string value) {
			switch (value) {
				case "Install":
					return bugxt.gakie;
				case "Uninstall":
					return bugxt.lcujl;
				case "Configure":
					return bugxt.xjend;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", value));
			}
		}
	}
}
