/*
 * Converts a ConflictResolution into the text NeverOverwrite, AutoResolve or AlwaysOverwrite.
 * Write sends the text to an XmlWriter, and ToXmlString hands back the same string without needing
 * a writer.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ConflictResolutionSerializer
	{
		public static void Write(XmlWriter writer, ConflictResolution value)
		{
			ConflictResolution option = value;
			switch (option)
			{
			case ConflictResolution.NeverOverwrite:
				writer.WriteValue("NeverOverwrite");
				return;
			case ConflictResolution.AutoResolve:
				writer.WriteValue("AutoResolve");
				return;
			case ConflictResolution.AlwaysOverwrite:
				writer.WriteValue("AlwaysOverwrite");
				return;
			}
			// Reached only when the value matches none of the three cases; the exception names
			// parameter value, and the message has the rejected value formatted into it.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ConflictResolution value)
		{
			ConflictResolution option = value;
			switch (option)
			{
			case ConflictResolution.NeverOverwrite:
				return "NeverOverwrite";
			case ConflictResolution.AutoResolve:
				return "AutoResolve";
			case ConflictResolution.AlwaysOverwrite:
				return "AlwaysOverwrite";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
