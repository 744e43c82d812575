/*
 * Maps the six free/busy view names to FreeBusyViewType members; text outside that set raises
 * InvalidOperationException naming both the value and the target type.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class FreeBusyViewTypeParser {
		
		public static FreeBusyViewType Parse(string value) {
			// "FreeBusy" and "FreeBusyMerged" are separate cases compared as whole strings, so a
			// prefix never selects the shorter member.
			switch (value) {
				case "None":
					return FreeBusyViewType.None;
				case "MergedOnly":
					return FreeBusyViewType.MergedOnly;
				case "FreeBusy":
					return FreeBusyViewType.FreeBusy;
				case "FreeBusyMerged":
					return FreeBusyViewType.FreeBusyMerged;
				case "Detailed":
					return FreeBusyViewType.Detailed;
				case "DetailedMerged":
					return FreeBusyViewType.DetailedMerged;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'FreeBusyViewType'.", value));
		}
	}
}
