/*
 * Turns "None", "Known" or "All" into the ExternalAudience member of the same name, and throws for
 * any other string.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ExternalAudienceParser {
		
		public static ExternalAudience Parse(string value) {
			switch (value) {
				case "None":
					return ExternalAudience.None;
				case "Known":
					return ExternalAudience.Known;
				case "All":
					return ExternalAudience.All;
			}
			// No default value is returned, so unknown text always fails here.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", value));
		}
	}
}
