/*
 * Serializes PhoneNumberKeyType values by mapping each of nineteen members, from AssistantPhone
 * through TtyTddPhone, to a token spelled exactly like the member. Write sends the token to an
 * XmlWriter as text content through WriteValue, and Format returns the same token as a string.
 * Both methods carry the same case list and throw ArgumentOutOfRangeException for anything else. A
 * member added to the enum without a case in each method is therefore rejected by both.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PhoneNumberKeyTypeSerializer
    {
        /// <summary>
        /// Writes text only and opens or closes no element, so the caller is responsible for
        /// starting and ending the element or attribute around this call.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PhoneNumberKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhoneNumberKeyType.AssistantPhone:
                    writer.WriteValue("AssistantPhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.BusinessFax:
                    writer.WriteValue("BusinessFax");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.BusinessPhone:
                    writer.WriteValue("BusinessPhone");
                    break;

                // BusinessPhone and BusinessPhone2 are distinct keys with distinct tokens. The
                // trailing digit is part of the written text, as it is for HomePhone2.
                case Rebex.Exchange.PhoneNumberKeyType.BusinessPhone2:
                    writer.WriteValue("BusinessPhone2");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.Callback:
                    writer.WriteValue("Callback");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.CarPhone:
                    writer.WriteValue("CarPhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.CompanyMainPhone:
                    writer.WriteValue("CompanyMainPhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.HomeFax:
                    writer.WriteValue("HomeFax");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.HomePhone:
                    writer.WriteValue("HomePhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.HomePhone2:
                    writer.WriteValue("HomePhone2");
                    break;

                // Casing follows the member name, so Isdn is written as "Isdn" and TtyTddPhone as
                // "TtyTddPhone". The literal is emitted as is, so changing its case changes the
                // token.
                case Rebex.Exchange.PhoneNumberKeyType.Isdn:
                    writer.WriteValue("Isdn");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.MobilePhone:
                    writer.WriteValue("MobilePhone");
                    break;

                // OtherFax and OtherTelephone differ in their suffix: the second ends in
                // Telephone, not Phone, and is written that way.
                case Rebex.Exchange.PhoneNumberKeyType.OtherFax:
                    writer.WriteValue("OtherFax");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.OtherTelephone:
                    writer.WriteValue("OtherTelephone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.Pager:
                    writer.WriteValue("Pager");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.PrimaryPhone:
                    writer.WriteValue("PrimaryPhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.RadioPhone:
                    writer.WriteValue("RadioPhone");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.Telex:
                    writer.WriteValue("Telex");
                    break;

                case Rebex.Exchange.PhoneNumberKeyType.TtyTddPhone:
                    writer.WriteValue("TtyTddPhone");
                    break;

                // Any value not listed, such as an undefined integer cast to the enum, throws here
                // before anything is written to the writer.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors Write case for case but returns the token; for example,
        /// PhoneNumberKeyType.MobilePhone gives "MobilePhone". It needs no writer.
        /// </summary>
        public static string Format(Rebex.Exchange.PhoneNumberKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhoneNumberKeyType.AssistantPhone:
                    return "AssistantPhone";

                case Rebex.Exchange.PhoneNumberKeyType.BusinessFax:
                    return "BusinessFax";

                case Rebex.Exchange.PhoneNumberKeyType.BusinessPhone:
                    return "BusinessPhone";

                case Rebex.Exchange.PhoneNumberKeyType.BusinessPhone2:
                    return "BusinessPhone2";

                case Rebex.Exchange.PhoneNumberKeyType.Callback:
                    return "Callback";

                case Rebex.Exchange.PhoneNumberKeyType.CarPhone:
                    return "CarPhone";

                case Rebex.Exchange.PhoneNumberKeyType.CompanyMainPhone:
                    return "CompanyMainPhone";

                case Rebex.Exchange.PhoneNumberKeyType.HomeFax:
                    return "HomeFax";

                case Rebex.Exchange.PhoneNumberKeyType.HomePhone:
                    return "HomePhone";

                case Rebex.Exchange.PhoneNumberKeyType.HomePhone2:
                    return "HomePhone2";

                case Rebex.Exchange.PhoneNumberKeyType.Isdn:
                    return "Isdn";

                case Rebex.Exchange.PhoneNumberKeyType.MobilePhone:
                    return "MobilePhone";

                case Rebex.Exchange.PhoneNumberKeyType.OtherFax:
                    return "OtherFax";

                case Rebex.Exchange.PhoneNumberKeyType.OtherTelephone:
                    return "OtherTelephone";

                case Rebex.Exchange.PhoneNumberKeyType.Pager:
                    return "Pager";

                case Rebex.Exchange.PhoneNumberKeyType.PrimaryPhone:
                    return "PrimaryPhone";

                case Rebex.Exchange.PhoneNumberKeyType.RadioPhone:
                    return "RadioPhone";

                case Rebex.Exchange.PhoneNumberKeyType.Telex:
                    return "Telex";

                case Rebex.Exchange.PhoneNumberKeyType.TtyTddPhone:
                    return "TtyTddPhone";
            }
            // Every case above returns, so only an unlisted value falls through to this throw,
            // which uses the same message format as Write.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
