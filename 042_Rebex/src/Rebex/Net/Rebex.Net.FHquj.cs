/*
 * Turns a ConflictResolutionMode into text spelled exactly like its member name, for example
 * AutoResolve becomes "AutoResolve", and either writes it to an XmlWriter or returns it. Both
 * methods keep the same table, so a member added to one belongs in the other too.
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Converts ConflictResolutionMode enumeration values to their protocol text.
	/// </summary>
	internal class ConflictResolutionModeConverter
	{
		public static void Write(XmlWriter writer, ConflictResolutionMode value)
		{
			switch (value)
			{
				case ConflictResolutionMode.NeverOverwrite: writer.WriteValue("NeverOverwrite"); break;
				case ConflictResolutionMode.AutoResolve: writer.WriteValue("AutoResolve"); break;
				case ConflictResolutionMode.AlwaysOverwrite: writer.WriteValue("AlwaysOverwrite"); break;
				// An unlisted value, such as an integer cast to the enum, throws before anything
				// reaches the writer.
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(ConflictResolutionMode value)
		{
			switch (value)
			{
				case ConflictResolutionMode.NeverOverwrite: return "NeverOverwrite";
				case ConflictResolutionMode.AutoResolve: return "AutoResolve";
				case ConflictResolutionMode.AlwaysOverwrite: return "AlwaysOverwrite";
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
