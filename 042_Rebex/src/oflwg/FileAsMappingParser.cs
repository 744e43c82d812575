/*
 * Converts a file-as pattern string into an lomfs member by exact, case-sensitive match against
 * eighteen labels. Unknown or null input throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class FileAsMappingParser {
		public static lomfs Parse (string value)
		{
			string text = value;
			switch (text) {
			// "None" and "Empty" are separate labels that yield different members, xroia and
			// jtlmp.
			case "None":
				return lomfs.xroia;
			// Similar names differ only in their separators. For example, "LastCommaFirst" maps to
			// fyisd and "LastSpaceFirst" maps to xjhwn.
			case "LastCommaFirst":
				return lomfs.fyisd;
			case "FirstSpaceLast":
				return lomfs.jhocg;
			case "Company":
				return lomfs.vuxlv;
			case "LastCommaFirstCompany":
				return lomfs.fwjfo;
			case "CompanyLastFirst":
				return lomfs.kdhpd;
			case "LastFirst":
				return lomfs.mlhsh;
			case "LastFirstCompany":
				return lomfs.eapgz;
			case "CompanyLastCommaFirst":
				return lomfs.djqon;
			case "LastFirstSuffix":
				return lomfs.nyweq;
			case "LastSpaceFirstCompany":
				return lomfs.chhpo;
			case "CompanyLastSpaceFirst":
				return lomfs.vansz;
			case "LastSpaceFirst":
				return lomfs.xjhwn;
			case "DisplayName":
				return lomfs.gborv;
			case "FirstName":
				return lomfs.rjloz;
			case "LastFirstMiddleSuffix":
				return lomfs.sfgxs;
			case "LastName":
				return lomfs.irdin;
			case "Empty":
				return lomfs.jtlmp;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'FileAsMappingType\'.", value));
			}
		}

	}
}
