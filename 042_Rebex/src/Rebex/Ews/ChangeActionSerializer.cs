/*
 * Maps the three ChangeAction members to their XML text, Create, Update or Remove, which Write
 * emits through an XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ChangeActionSerializer
	{
		public static void Write(XmlWriter writer, ChangeAction value)
		{
			ChangeAction option = value;
			switch (option)
			{
			case ChangeAction.Create:
				writer.WriteValue("Create");
				return;
			case ChangeAction.Update:
				writer.WriteValue("Update");
				return;
			case ChangeAction.Remove:
				writer.WriteValue("Remove");
				return;
			}
			// Nothing is written before this point is reached, so an unknown value leaves the
			// writer untouched and surfaces as ArgumentOutOfRangeException on parameter value.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ChangeAction value)
		{
			ChangeAction option = value;
			switch (option)
			{
			case ChangeAction.Create:
				return "Create";
			case ChangeAction.Update:
				return "Update";
			case ChangeAction.Remove:
				return "Remove";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
