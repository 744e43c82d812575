/*
 * Supplies the XML text for a CreateAction, CreateNew, Update or UpdateOrCreate, which Write puts
 * into an XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class CreateActionSerializer
	{
		public static void Write(XmlWriter writer, CreateAction value)
		{
			CreateAction option = value;
			switch (option)
			{
			case CreateAction.CreateNew:
				writer.WriteValue("CreateNew");
				return;
			case CreateAction.Update:
				writer.WriteValue("Update");
				return;
			case CreateAction.UpdateOrCreate:
				writer.WriteValue("UpdateOrCreate");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		/// <summary>
		/// Returns the same strings that Write emits, so the two methods must list identical cases.
		/// </summary>
		public static string ToXmlString(CreateAction value)
		{
			CreateAction option = value;
			switch (option)
			{
			case CreateAction.CreateNew:
				return "CreateNew";
			case CreateAction.Update:
				return "Update";
			case CreateAction.UpdateOrCreate:
				return "UpdateOrCreate";
			}
			// An unlisted value throws instead of returning null or an empty string.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
