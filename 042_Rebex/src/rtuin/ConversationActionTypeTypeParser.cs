/*
 * Converts one of nine conversation action names into a bycle member. Each case returns at once
 * and compares the whole string, so the order of the cases has no effect on the result.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class ConversationActionTypeTypeParser {
		public static bycle Parse(string value) {
			switch (value) {
				case "AlwaysCategorize":
					return bycle.pfaof;
				case "AlwaysDelete":
					return bycle.zghhm;
				case "AlwaysMove":
					return bycle.vaour;
				case "Delete":
					return bycle.qxsrg;
				case "Move":
					return bycle.ezkxk;
				case "Copy":
					return bycle.gaupz;
				case "SetReadState":
					return bycle.opsxi;
				case "SetRetentionPolicy":
					return bycle.cdmzz;
				case "Flag":
					return bycle.righj;
				// A null value matches no case and lands here as well, so callers get
				// InvalidOperationException and not NullReferenceException. The value is passed
				// alongside a template that has a {0} slot.
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", value));
			}
		}
	}
}
