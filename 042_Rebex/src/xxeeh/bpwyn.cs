/*
 * Declares six free/busy states for XML and data-contract serialization in the Exchange types
 * namespace, and a parser that maps each exact member name back to its member. Renaming a member
 * changes both the serialized text and the text the parser must accept.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	/// <summary>
	/// The namespace is split into two literals that the compiler joins, so it is the same string
	/// as the data-contract namespace on the next line.
	/// </summary>
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum LegacyFreeBusyType
	{
		Free,

		Tentative,

		Busy,

		OOF,

		WorkingElsewhere,

		NoData,
	} // end enum LegacyFreeBusyType

	internal class LegacyFreeBusyTypeParser
	{
		public static LegacyFreeBusyType Parse(string value)
		{
			switch (value)
			{
				case "Free":
					return LegacyFreeBusyType.Free;
				case "Tentative":
					return LegacyFreeBusyType.Tentative;
				case "Busy":
					return LegacyFreeBusyType.Busy;
				case "OOF":
					return LegacyFreeBusyType.OOF;
				case "WorkingElsewhere":
					return LegacyFreeBusyType.WorkingElsewhere;
				case "NoData":
					return LegacyFreeBusyType.NoData;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", value));
			}
		}
	}
}
