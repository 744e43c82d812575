/*
 * Gives the XML text Calendar or Contacts for a SharingFolderType, which Write puts into an
 * XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class SharingFolderTypeSerializer
	{
		public static void Write(XmlWriter writer, SharingFolderType value)
		{
			SharingFolderType option = value;
			switch (option)
			{
			case SharingFolderType.Calendar:
				writer.WriteValue("Calendar");
				return;
			case SharingFolderType.Contacts:
				writer.WriteValue("Contacts");
				return;
			}
			// Any value besides Calendar and Contacts throws, with the value formatted into the
			// message.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(SharingFolderType value)
		{
			SharingFolderType option = value;
			switch (option)
			{
			case SharingFolderType.Calendar:
				return "Calendar";
			case SharingFolderType.Contacts:
				return "Contacts";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
