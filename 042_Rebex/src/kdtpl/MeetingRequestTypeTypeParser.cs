/*
 * Maps seven meeting-request kinds, from "NewMeetingRequest" and "FullUpdate" to "Outdated" and
 * "None", onto members of vtjdl, and throws InvalidOperationException for anything unlisted.
 */
using System;

namespace kdtpl
{
	internal class MeetingRequestTypeTypeParser
	{
		public static vtjdl Parse(String value)
		{
			// vwutq.kgglc narrows value to at most one case, and that case then checks the exact
			// text. Only the seven listed spellings return a member; all other input reaches the
			// throw.
			switch (vwutq.kgglc(value)) {
			case 139663473u:
			{
				if ((value == "InformationalUpdate"))
				{
					return vtjdl.thjaj;
				}
				break;
			}
			case 724820205u:
			{
				if ((value == "Outdated"))
				{
					return vtjdl.vebcm;
				}
				break;
			}
			case 810547195u:
			{
				if ((value == "None"))
				{
					return vtjdl.blfvr;
				}
				break;
			}
			case 1094121381u:
			{
				if ((value == "PrincipalWantsCopy"))
				{
					return vtjdl.wstuk;
				}
				break;
			}
			case 1341062717u:
			{
				if ((value == "FullUpdate"))
				{
					return vtjdl.sdafg;
				}
				break;
			}
			case 2633647523u:
			{
				if ((value == "NewMeetingRequest"))
				{
					return vtjdl.lhaup;
				}
				break;
			}
			case 3879831685u:
			{
				if ((value == "SilentUpdate"))
				{
					return vtjdl.wdihg;
				}
				break;
			}
			default:
			{
				break;
			}
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'MeetingRequestTypeType\'.", (object) value));
		}
	}
}
