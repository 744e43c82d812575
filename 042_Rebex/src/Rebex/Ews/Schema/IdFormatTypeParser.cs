/*
 * Reads an ID-format name into IdFormatType by an exact match on six spellings and throws
 * InvalidOperationException for any other text.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class IdFormatTypeParser
	{
		public static IdFormatType Parse(string value)
		{
			switch (value)
			{
			case "EwsLegacyId":
				return IdFormatType.EwsLegacyId;
			case "EwsId":
				return IdFormatType.EwsId;
			case "EntryId":
				return IdFormatType.EntryId;
			// "HexEntryId" and "EntryId" are separate cases, so the hex form is not folded into
			// the plain one.
			case "HexEntryId":
				return IdFormatType.HexEntryId;
			case "OwaId":
				return IdFormatType.OwaId;
			case "StoreId":
				return IdFormatType.StoreId;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'IdFormatType'.", value));
		}
	}
}
