/*
 * Gives the XML text for the three MemberStatusType members, written to an XmlWriter by WriteValue
 * or returned by ToXmlString, with identical spellings in both switches.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class MemberStatusTypeSerializer
	{
		public static void WriteValue(XmlWriter writer, MemberStatusType value)
		{
			switch (value)
			{
				// Unrecognized is itself a listed member and is written as "Unrecognized"; only
				// values without a case reach the default and throw.
				case MemberStatusType.Unrecognized:
					writer.WriteValue("Unrecognized");
					return;
				case MemberStatusType.Normal:
					writer.WriteValue("Normal");
					return;
				case MemberStatusType.Demoted:
					writer.WriteValue("Demoted");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(MemberStatusType value)
		{
			switch (value)
			{
				case MemberStatusType.Unrecognized:
					return "Unrecognized";
				case MemberStatusType.Normal:
					return "Normal";
				case MemberStatusType.Demoted:
					return "Demoted";
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
