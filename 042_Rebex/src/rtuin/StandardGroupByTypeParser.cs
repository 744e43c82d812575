/*
 * Accepts only "ConversationTopic", returning the one kbfwm member, chwfv. Every other string,
 * null included, throws InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class StandardGroupByTypeParser {
		public static kbfwm Parse(string value) {
			switch (value) {
				case "ConversationTopic":
					return kbfwm.chwfv;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", value));
			}
		}
	}
}
