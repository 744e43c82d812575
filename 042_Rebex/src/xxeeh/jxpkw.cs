/*
 * Writes an xfeaa predicate set to an XmlWriter as a fixed sequence of optional children in the
 * types namespace. Three shapes repeat. A non-null string array becomes a t-prefixed wrapper with
 * one String item per entry. A flag that is true lets its paired value through ylrii.qazrt or
 * ylrii.rjvsn. Non-null address, date-range or size-range data is handed to kazst, gjbky or hrwjd
 * serializers obtained from their factories. hxwux calls this class for both Conditions and
 * Exceptions, and xqbif shares instances through zisuh keyed by namespace and name.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class jxpkw : sqdeb<xfeaa>
    {
        /// <summary>
        /// Holds the last kazst obtained for Address entries; it is reassigned for both
        /// FromAddresses and SentToAddresses.
        /// </summary>
        private kazst addressSerializer;
        /// <summary>
        /// Set only when gfrwk is non-null, to the WithinDateRange serializer.
        /// </summary>
        private gjbky dateRangeSerializer;
        /// <summary>
        /// Set only when qesyx is non-null, to the WithinSizeRange serializer.
        /// </summary>
        private hrwjd sizeRangeSerializer;

        /// <summary>
        /// Returns the zisuh entry under namespace + "/" + name. Conditions and Exceptions
        /// therefore use different keys, because their names differ.
        /// </summary>
        public static jxpkw xqbif(string name, string xmlNamespace)
        {
            jxpkw jxpkw0 = zisuh.wrqqn<jxpkw>(xmlNamespace + "/" + name);
            if (jxpkw0 == null)
            {
                jxpkw0 = new jxpkw(name, xmlNamespace);
                zisuh.gbcdu(jxpkw0);
            }
            return jxpkw0;
        }
        public jxpkw(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        /// <summary>
        /// Fields are visited in one fixed order and each is independent, so any mix of set and
        /// unset values keeps the same relative order among the elements written; reordering the
        /// blocks changes the output order.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, xfeaa data)
        {
            if (zimpc != null)
            {
                // The wrapper is opened only when zimpc is set and is closed by the matching check
                // at the end; every child below lands inside it.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null valrh skips Categories, but an empty array still writes an empty Categories
            // element, since the wrapper is opened before the loop.
            if (data.valrh != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "Categories", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] categories = data.valrh;
                for (var i = 0; i < categories.Length; i++)
                {
                    string category = categories[i];
                    // Each category is passed to ylrii.zvqnb as its own String item, in array
                    // order; for example, {"a","b"} gives two String items under Categories.
                    ylrii.zvqnb(
                            writer, 
                            category, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (data.lefut != null)
            {
                // ContainsBodyStrings is built from lefut in the same way: null skips it and an
                // empty array gives an empty wrapper.
                writer.WriteStartElement(
                        "t", 
                        "ContainsBodyStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] bodyStrings = data.lefut;
                for (var i = 0; i < bodyStrings.Length; i++)
                {
                    string bodyString = bodyStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            bodyString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // The header, recipient, sender, subject-or-body and subject string lists repeat this
            // shape, and each is skipped independently when its array is null.
            if (data.iqmlu != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ContainsHeaderStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] headerStrings = data.iqmlu;
                for (var i = 0; i < headerStrings.Length; i++)
                {
                    string headerString = headerStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            headerString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // ContainsRecipientStrings takes dogbz; each string is passed separately, so an array
            // of two strings produces two String items.
            if (data.dogbz != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ContainsRecipientStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] recipientStrings = data.dogbz;
                for (var i = 0; i < recipientStrings.Length; i++)
                {
                    string recipientString = recipientStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            recipientString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (data.ghoej != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ContainsSenderStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] senderStrings = data.ghoej;
                for (var i = 0; i < senderStrings.Length; i++)
                {
                    string senderString = senderStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            senderString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // ContainsSubjectOrBodyStrings (aqnvb) is a list separate from ContainsSubjectStrings
            // (xyats) and ContainsBodyStrings (lefut), and all three may be written together.
            if (data.aqnvb != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ContainsSubjectOrBodyStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] subjectOrBodyStrings = data.aqnvb;
                for (var i = 0; i < subjectOrBodyStrings.Length; i++)
                {
                    string subjectOrBodyString = subjectOrBodyStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            subjectOrBodyString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (data.xyats != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ContainsSubjectStrings", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] subjectStrings = data.xyats;
                for (var i = 0; i < subjectStrings.Length; i++)
                {
                    string subjectString = subjectStrings[i];
                    ylrii.zvqnb(
                            writer, 
                            subjectString, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // FlaggedForAction goes through ylrii.rjvsn rather than qazrt, as Importance and
            // Sensitivity do later; only a true axmaa lets obmbi through.
            if (data.axmaa == true)
            {
                ylrii.rjvsn(
                        writer, 
                        data.obmbi, 
                        "FlaggedForAction", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // FromAddresses wraps one Address element per pzsti, each written by the kazst
            // serializer. A null vlqxa skips the block, and an empty array leaves an empty
            // wrapper.
            if (data.vlqxa != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "FromAddresses", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                pzsti[] fromAddresses = data.vlqxa;
                for (var i = 0; i < fromAddresses.Length; i++)
                {
                    pzsti fromAddress = fromAddresses[i];
                    // The factory is called inside the loop, so three addresses mean three calls,
                    // and the field keeps the last result.
                    addressSerializer = kazst.eexws(
                            "Address", 
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                    addressSerializer.mrrhq(writer, fromAddress);
                }
                writer.WriteEndElement();
            }
            // FromConnectedAccounts follows the string-list pattern even though it sits between
            // the address block and the flag blocks; moving it changes the output order.
            if (data.kwqnp != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "FromConnectedAccounts", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] connectedAccounts = data.kwqnp;
                for (var i = 0; i < connectedAccounts.Length; i++)
                {
                    string connectedAccount = connectedAccounts[i];
                    ylrii.zvqnb(
                            writer, 
                            connectedAccount, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // From here on, each boolean condition depends on a companion flag. For example, xwxsl
            // true with eckqk false still passes eckqk to ylrii.qazrt as HasAttachments, while
            // xwxsl false omits it.
            if (data.xwxsl == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.eckqk, 
                        "HasAttachments", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // Importance is gated by fccrt and written through ylrii.rjvsn, the same helper used
            // for FlaggedForAction.
            if (data.fccrt == true)
            {
                ylrii.rjvsn(
                        writer, 
                        data.uqjjd, 
                        "Importance", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // IsApprovalRequest, IsAutomaticForward and IsAutomaticReply follow in that order as
            // three independently gated booleans.
            if (data.ialvm == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.oultp, 
                        "IsApprovalRequest", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.qtkbz == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.pvbwu, 
                        "IsAutomaticForward", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.adokl == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.allcz, 
                        "IsAutomaticReply", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // IsEncrypted and, further on, IsSigned are separate flags, and both can be emitted
            // for one predicate set.
            if (data.eudel == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.ptwut, 
                        "IsEncrypted", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.mrcub == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.hyesr, 
                        "IsMeetingRequest", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.jwapl == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.lddwg, 
                        "IsMeetingResponse", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.kuxll == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.kzlyo, 
                        "IsNDR", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.lreeh == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.zeejq, 
                        "IsPermissionControlled", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // IsReadReceipt is skipped when aiyow is false, regardless of hkvgv.
            if (data.aiyow == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.hkvgv, 
                        "IsReadReceipt", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.meavd == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.mmuez, 
                        "IsSigned", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.kmgpw == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.duadm, 
                        "IsVoicemail", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // ItemClasses and MessageClassifications return to the string-list pattern between the
            // boolean blocks.
            if (data.haook != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "ItemClasses", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] itemClasses = data.haook;
                for (var i = 0; i < itemClasses.Length; i++)
                {
                    string itemClass = itemClasses[i];
                    ylrii.zvqnb(
                            writer, 
                            itemClass, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // MessageClassifications takes zxabr, a string list like Categories, written with
            // String items.
            if (data.zxabr != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "MessageClassifications", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] classifications = data.zxabr;
                for (var i = 0; i < classifications.Length; i++)
                {
                    string classification = classifications[i];
                    ylrii.zvqnb(
                            writer, 
                            classification, 
                            "String", 
                            "http://schemas.microsoft.com/exchange/services/2006/types", 
                            psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // NotSentToMe, SentCcMe, SentOnlyToMe, SentToMe and SentToOrCcMe are each gated on
            // their own flag. SentToAddresses is written between SentOnlyToMe and SentToMe, so
            // these blocks are not contiguous in the output.
            if (data.zkcnf == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.tynpe, 
                        "NotSentToMe", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.gjmlo == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.tbtrp, 
                        "SentCcMe", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.uahop == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.apvag, 
                        "SentOnlyToMe", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // This block shares the kazst Address serializer with FromAddresses; a null zmloz
            // skips it, and an empty array writes an empty SentToAddresses.
            if (data.zmloz != null)
            {
                writer.WriteStartElement(
                        "t", 
                        "SentToAddresses", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                pzsti[] sentToAddresses = data.zmloz;
                for (var i = 0; i < sentToAddresses.Length; i++)
                {
                    pzsti sentToAddress = sentToAddresses[i];
                    addressSerializer = kazst.eexws(
                            "Address", 
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                    addressSerializer.mrrhq(writer, sentToAddress);
                }
                writer.WriteEndElement();
            }
            // SentToMe and SentToOrCcMe come after the SentToAddresses list, not alongside the
            // recipient flags above it.
            if (data.nzngl == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.kdwyi, 
                        "SentToMe", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.hoewd == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.paryo, 
                        "SentToOrCcMe", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // Sensitivity uses ylrii.rjvsn like Importance and is gated by afdqi.
            if (data.afdqi == true)
            {
                ylrii.rjvsn(
                        writer, 
                        data.zgnxh, 
                        "Sensitivity", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            // The date range is written only when gfrwk is non-null, delegating to gjbky under the
            // name WithinDateRange; its StartDateTime and EndDateTime carry their own flags.
            if (data.gfrwk != null)
            {
                dateRangeSerializer = gjbky.vmgtm(
                        "WithinDateRange", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                dateRangeSerializer.mrrhq(writer, data.gfrwk);
            }
            // WithinSizeRange comes last before the wrapper closes; hrwjd writes MinimumSize and
            // MaximumSize only where qesyx flags them.
            if (data.qesyx != null)
            {
                sizeRangeSerializer = hrwjd.rsfxx(
                        "WithinSizeRange", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                sizeRangeSerializer.mrrhq(writer, data.qesyx);
            }
            // This check must mirror the opening one at the top, because an unpaired
            // WriteEndElement would close the caller's element instead.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
