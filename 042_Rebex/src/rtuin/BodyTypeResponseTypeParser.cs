/*
 * Turns "Best", "HTML" or "Text" into the matching azmvx member through an ordinal, case-sensitive
 * switch. Inputs such as "html" or " Text" fall to the default and throw.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class BodyTypeResponseTypeParser {
		public static azmvx Parse(string value) {
			switch (value) {
				case "Best":
					return azmvx.vvvdz;
				case "HTML":
					return azmvx.ecjmf;
				case "Text":
					return azmvx.sgang;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", value));
			}
		}
	}
}
