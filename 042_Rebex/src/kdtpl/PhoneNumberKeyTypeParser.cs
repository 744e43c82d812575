/*
 * Converts one of nineteen phone-number slot names, such as "MobilePhone", "BusinessFax" or
 * "TtyTddPhone", to the matching kobky member. A number computed by vwutq.kgglc picks the single
 * case to test, and that case compares the full string. Any input not among the nineteen raises
 * InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class PhoneNumberKeyTypeParser
	{
		public static kobky Parse(String value)
		{
			// Every case re-checks the text with ==, so an unlisted string whose computed number
			// equals a case label still cannot yield a member; it breaks out and throws.
			switch (vwutq.kgglc(value)) {
			case 413009687u:
			{
				if ((value == "Isdn"))
				{
					return kobky.krmgq;
				}
				break;
			}
			case 1611060879u:
			{
				if ((value == "Telex"))
				{
					return kobky.iewwb;
				}
				break;
			}
			case 1662822323u:
			{
				if ((value == "PrimaryPhone"))
				{
					return kobky.tmrww;
				}
				break;
			}
			case 1766946353u:
			{
				// "BusinessPhone2" and "BusinessPhone" are distinct keys in separate cases,
				// returning kobky.efhac and kobky.mfipp, so the trailing digit decides which
				// member comes back.
				if ((value == "BusinessPhone2"))
				{
					return kobky.efhac;
				}
				break;
			}
			case 1777979097u:
			{
				if ((value == "HomeFax"))
				{
					return kobky.qygik;
				}
				break;
			}
			case 2037511776u:
			{
				if ((value == "OtherFax"))
				{
					return kobky.yflcz;
				}
				break;
			}
			case 2095884780u:
			{
				if ((value == "Pager"))
				{
					return kobky.smnxt;
				}
				break;
			}
			case 2176945190u:
			{
				if ((value == "Callback"))
				{
					return kobky.xvwqr;
				}
				break;
			}
			case 2240423779u:
			{
				if ((value == "CompanyMainPhone"))
				{
					return kobky.jlstk;
				}
				break;
			}
			case 2378203163u:
			{
				if ((value == "CarPhone"))
				{
					return kobky.filal;
				}
				break;
			}
			case 2459145113u:
			{
				if ((value == "BusinessPhone"))
				{
					return kobky.mfipp;
				}
				break;
			}
			case 3270885006u:
			{
				if ((value == "BusinessFax"))
				{
					return kobky.pjdtg;
				}
				break;
			}
			case 3300199556u:
			{
				if ((value == "TtyTddPhone"))
				{
					return kobky.kgtiw;
				}
				break;
			}
			case 3412482416u:
			{
				if ((value == "RadioPhone"))
				{
					return kobky.wtklq;
				}
				break;
			}
			case 3530485877u:
			{
				if ((value == "MobilePhone"))
				{
					return kobky.lrkzi;
				}
				break;
			}
			case 3993287038u:
			{
				if ((value == "HomePhone"))
				{
					return kobky.jcrop;
				}
				break;
			}
			case 4045861349u:
			{
				if ((value == "AssistantPhone"))
				{
					return kobky.cvrwc;
				}
				break;
			}
			case 4246524359u:
			{
				if ((value == "OtherTelephone"))
				{
					return kobky.isask;
				}
				break;
			}
			case 4251955876u:
			{
				// In the same way, "HomePhone2" returns kobky.lcqwi while "HomePhone" returns
				// kobky.jcrop.
				if ((value == "HomePhone2"))
				{
					return kobky.lcqwi;
				}
				break;
			}
			default:
			{
				break;
			}
			}
			// Reached from the default case and from every failed comparison.
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'PhoneNumberKeyType\'.", (object) value));
		}
	}
}
