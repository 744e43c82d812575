/*
 * Gives the XML text Shallow or Deep for a FolderTraversal. Write puts the text into an XmlWriter,
 * and ToXmlString returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class FolderTraversalSerializer
	{
		public static void Write(XmlWriter writer, FolderTraversal value)
		{
			FolderTraversal option = value;
			switch (option)
			{
			case FolderTraversal.Shallow:
				writer.WriteValue("Shallow");
				return;
			case FolderTraversal.Deep:
				writer.WriteValue("Deep");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(FolderTraversal value)
		{
			FolderTraversal option = value;
			// Mirrors Write case for case; each text is the member name, spelled the same way.
			switch (option)
			{
			case FolderTraversal.Shallow:
				return "Shallow";
			case FolderTraversal.Deep:
				return "Deep";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
