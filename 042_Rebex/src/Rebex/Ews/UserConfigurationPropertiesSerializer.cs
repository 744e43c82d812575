/*
 * Maps the five UserConfigurationProperties members, Id, Dictionary, XmlData, BinaryData and All,
 * to XML text equal to their names. Write emits the text through an XmlWriter, and ToXmlString
 * returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class UserConfigurationPropertiesSerializer
	{
		public static void Write(XmlWriter writer, UserConfigurationProperties value)
		{
			UserConfigurationProperties option = value;
			// Each member is matched by exact value, so only these five values produce text; any
			// other value falls through to the exception.
			switch (option)
			{
			case UserConfigurationProperties.Id:
				writer.WriteValue("Id");
				return;
			case UserConfigurationProperties.Dictionary:
				writer.WriteValue("Dictionary");
				return;
			case UserConfigurationProperties.XmlData:
				writer.WriteValue("XmlData");
				return;
			case UserConfigurationProperties.BinaryData:
				writer.WriteValue("BinaryData");
				return;
			case UserConfigurationProperties.All:
				writer.WriteValue("All");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(UserConfigurationProperties value)
		{
			UserConfigurationProperties option = value;
			switch (option)
			{
			case UserConfigurationProperties.Id:
				return "Id";
			case UserConfigurationProperties.Dictionary:
				return "Dictionary";
			case UserConfigurationProperties.XmlData:
				return "XmlData";
			case UserConfigurationProperties.BinaryData:
				return "BinaryData";
			case UserConfigurationProperties.All:
				return "All";
			}
			// ToXmlString has the same cases and texts as Write, so a new member must be added to
			// both.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
