/*
 * Converts an EmailPositionType to its XML token, which is one of LatestReply, Other, Subject or
 * Signature, spelled as the enum member. Write emits the token as text content through
 * XmlWriter.WriteValue, and Format returns the same token as a string. Neither method accepts a
 * value outside these four.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class EmailPositionTypeSerializer
    {
        /// <summary>
        /// If writer is null, a listed value fails with NullReferenceException at WriteValue. An
        /// unlisted value throws ArgumentOutOfRangeException first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.EmailPositionType value)
        {
            switch (value)
            {
                case Rebex.Exchange.EmailPositionType.LatestReply:
                    writer.WriteValue("LatestReply");
                    break;

                case Rebex.Exchange.EmailPositionType.Other:
                    writer.WriteValue("Other");
                    break;

                case Rebex.Exchange.EmailPositionType.Subject:
                    writer.WriteValue("Subject");
                    break;

                case Rebex.Exchange.EmailPositionType.Signature:
                    writer.WriteValue("Signature");
                    break;

                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.EmailPositionType value)
        {
            switch (value)
            {
                case Rebex.Exchange.EmailPositionType.LatestReply:
                    return "LatestReply";

                case Rebex.Exchange.EmailPositionType.Other:
                    return "Other";

                case Rebex.Exchange.EmailPositionType.Subject:
                    return "Subject";

                case Rebex.Exchange.EmailPositionType.Signature:
                    return "Signature";
            }
            // The message embeds the rejected value through string.Format, so the caller sees
            // which value failed.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
