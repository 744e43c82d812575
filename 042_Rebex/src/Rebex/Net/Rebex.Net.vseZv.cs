/*
 * Turns a FolderQueryTraversal member, Shallow, Deep or SoftDeleted, into text matching its name,
 * and either writes it into an XmlWriter or returns it as a string.
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Converts FolderQueryTraversal enumeration values to their protocol text.
	/// </summary>
	internal class FolderQueryTraversalConverter
	{
		public static void Write(XmlWriter writer, FolderQueryTraversal value)
		{
			switch (value)
			{
				case FolderQueryTraversal.Shallow: writer.WriteValue("Shallow"); break;
				case FolderQueryTraversal.Deep: writer.WriteValue("Deep"); break;
				case FolderQueryTraversal.SoftDeleted: writer.WriteValue("SoftDeleted"); break;
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(FolderQueryTraversal value)
		{
			switch (value)
			{
				case FolderQueryTraversal.Shallow: return "Shallow";
				case FolderQueryTraversal.Deep: return "Deep";
				case FolderQueryTraversal.SoftDeleted: return "SoftDeleted";
				// An unlisted value throws instead of falling back to a default traversal, so an
				// unexpected value is never passed on as one of the three names.
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
