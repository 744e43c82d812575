/*
 * Converts strings into two enum types using the same scheme. A case-sensitive switch returns the
 * member whose name exactly equals the input. Anything else, null and empty included, ends in an
 * InvalidOperationException whose message is formatted with the input as its one argument. Neither
 * parser keeps state, so calls can come in any order.
 */
namespace Rebex.Mail.Ews
{
    using System;

    internal class IdFormatTypeParser
    {
        public static IdFormatType Parse(string p0)
        {
            switch (p0)
            {
                case "EwsLegacyId":
                    return IdFormatType.EwsLegacyId;

                case "EwsId":
                    return IdFormatType.EwsId;

                case "EntryId":
                    return IdFormatType.EntryId;

                case "HexEntryId":
                    return IdFormatType.HexEntryId;

                case "StoreId":
                    return IdFormatType.StoreId;

                case "OwaId":
                    return IdFormatType.OwaId;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'IdFormatType'.", new object[] { p0 }));
        }
    }

    /// <summary>
    /// Accepts four names. "ReadFlagChange" sets it apart from ItemsChoiceType1Parser, which takes
    /// only Create, Delete and Update and throws on "ReadFlagChange".
    /// </summary>
    internal class ItemsChoiceType2Parser
    {
        public static ItemsChoiceType2 Parse(string p0)
        {
            switch (p0)
            {
                case "Create":
                    return ItemsChoiceType2.Create;

                case "Delete":
                    return ItemsChoiceType2.Delete;

                case "ReadFlagChange":
                    return ItemsChoiceType2.ReadFlagChange;

                case "Update":
                    return ItemsChoiceType2.Update;
            }
            // A C# switch on a null string matches no case label, so null reaches this throw
            // instead of raising a NullReferenceException.
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType2'.", new object[] { p0 }));
        }
    }
}
