/*
 * Maps "Excellent", "Good", "Fair" or "Poor" to the SuggestionQuality member with the same name.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class SuggestionQualityParser {
		
		public static SuggestionQuality Parse(string value) {
			switch (value) {
				case "Excellent":
					return SuggestionQuality.Excellent;
				case "Good":
					return SuggestionQuality.Good;
				case "Fair":
					return SuggestionQuality.Fair;
				case "Poor":
					return SuggestionQuality.Poor;
			}
			// Unrecognised text, such as "excellent" or an empty string, never gets a fallback
			// quality; it throws here.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", value));
		}
	}
}
