/*
 * Gives the XML text for a VersionScope, All, Current or Old, which Write puts into an XmlWriter
 * and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class VersionScopeSerializer
	{
		public static void Write(XmlWriter writer, VersionScope value)
		{
			VersionScope option = value;
			switch (option)
			{
			case VersionScope.All:
				writer.WriteValue("All");
				return;
			case VersionScope.Current:
				writer.WriteValue("Current");
				return;
			case VersionScope.Old:
				writer.WriteValue("Old");
				return;
			}
			// Any value outside the three cases throws ArgumentOutOfRangeException before anything
			// is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(VersionScope value)
		{
			VersionScope option = value;
			switch (option)
			{
			case VersionScope.All:
				return "All";
			case VersionScope.Current:
				return "Current";
			case VersionScope.Old:
				return "Old";
			}
			// ToXmlString rejects the same values.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
