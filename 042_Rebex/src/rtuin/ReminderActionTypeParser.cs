/*
 * Maps "Dismiss" or "Snooze" to a pcrmc member. Matching is ordinal and case-sensitive, and any
 * other value, null included, throws InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class ReminderActionTypeParser {
		public static pcrmc Parse(string value) {
			switch (value) {
				case "Dismiss":
					return pcrmc.mjocb;
				case "Snooze":
					return pcrmc.iohxu;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", value));
			}
		}
	}
}
