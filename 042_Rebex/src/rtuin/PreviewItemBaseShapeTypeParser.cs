/*
 * Maps "Default" or "Compact" to a kqurf member using exact, case-sensitive matching. Every other
 * input, null included, throws InvalidOperationException.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class PreviewItemBaseShapeTypeParser {
		public static kqurf Parse(string value) {
			switch (value) {
				case "Default":
					return kqurf.hkepa;
				case "Compact":
					return kqurf.wefmn;
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", value));
			}
		}
	}
}
