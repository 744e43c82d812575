/*
 * Turns one of eighteen file-as naming patterns, such as "LastCommaFirst" or "CompanyLastFirst",
 * into the matching member of rwfzn. A number from vwutq.kgglc first routes the string to a single
 * candidate, which an exact, case-sensitive comparison then confirms. Text that matches no
 * candidate raises InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class FileAsMappingTypeParser
	{
		public static rwfzn Parse(String value)
		{
			// Each case holds exactly one candidate name. A string like "lastfirst" reaches the
			// throw instead of returning, whether it lands in the default case or in a case whose
			// text comparison fails.
			switch (vwutq.kgglc(value)) {
			case 149186141u:
			{
				if ((value == "LastSpaceFirst"))
				{
					return rwfzn.qzwjl;
				}
				break;
			}
			case 232243002u:
			{
				if ((value == "FirstName"))
				{
					return rwfzn.bquod;
				}
				break;
			}
			case 233809449u:
			{
				if ((value == "LastFirstMiddleSuffix"))
				{
					return rwfzn.voofv;
				}
				break;
			}
			case 810547195u:
			{
				if ((value == "None"))
				{
					return rwfzn.pukxx;
				}
				break;
			}
			case 907271476u:
			{
				if ((value == "LastFirstCompany"))
				{
					return rwfzn.xyuxo;
				}
				break;
			}
			case 1066861764u:
			{
				if ((value == "LastSpaceFirstCompany"))
				{
					return rwfzn.cwgsg;
				}
				break;
			}
			case 1272170697u:
			{
				if ((value == "LastCommaFirstCompany"))
				{
					return rwfzn.vsgau;
				}
				break;
			}
			case 1758694427u:
			{
				if ((value == "CompanyLastCommaFirst"))
				{
					return rwfzn.pfbgn;
				}
				break;
			}
			case 1828253012u:
			{
				if ((value == "LastFirstSuffix"))
				{
					return rwfzn.izptz;
				}
				break;
			}
			case 2037035426u:
			{
				if ((value == "CompanyLastFirst"))
				{
					return rwfzn.vqjzr;
				}
				break;
			}
			case 2136580280u:
			{
				if ((value == "CompanyLastSpaceFirst"))
				{
					return rwfzn.zeant;
				}
				break;
			}
			case 2277379373u:
			{
				if ((value == "LastFirst"))
				{
					return rwfzn.cjjrf;
				}
				break;
			}
			case 3107340210u:
			{
				if ((value == "LastName"))
				{
					return rwfzn.zrvcv;
				}
				break;
			}
			case 3250523996u:
			{
				if ((value == "Company"))
				{
					return rwfzn.gbwwl;
				}
				break;
			}
			case 3512147854u:
			{
				// "Empty" and "None" are separate inputs mapped to different members, rwfzn.qvhwp
				// and rwfzn.pukxx.
				if ((value == "Empty"))
				{
					return rwfzn.qvhwp;
				}
				break;
			}
			case 3761390066u:
			{
				if ((value == "LastCommaFirst"))
				{
					return rwfzn.ohvgi;
				}
				break;
			}
			case 3913759253u:
			{
				if ((value == "FirstSpaceLast"))
				{
					return rwfzn.uvrgd;
				}
				break;
			}
			case 4176258230u:
			{
				if ((value == "DisplayName"))
				{
					return rwfzn.vplnv;
				}
				break;
			}
			default:
			{
				break;
			}
			}
			// Every unmatched path, both the default case and each failed comparison, ends here.
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'FileAsMappingType\'.", (object) value));
		}
	}
}
