/*
 * Writes objects of several types as XML elements in the Exchange Web Services types and messages
 * namespaces, with one serializer class per type. Each class derives from sqdeb<T> and overrides
 * mrrhq to write its fields. Each class also has a static factory that looks the serializer up in
 * zisuh under the key namespace + "/" + element name and, when none is found, builds one and
 * registers it through zisuh.gbcdu. When the base member zimpc is set, mrrhq opens an element of
 * that name in namespace xtwsz and closes it at the end; otherwise the fields go into whatever
 * element the caller has open. Derived types first run a hyhzx serializer built with a null
 * element name, then write their own fields, and hand nested objects to the factory-obtained
 * serializer of their type, so one top-level call writes a nested object tree depth first.
 */
using System;

namespace xxeeh
{
    /// <summary>
    /// Serializes ctubc: five flag-gated scalar values (IndexedPagingOffset through
    /// TotalItemsInView), followed by one Mailbox element for each qualifying entry of the tbodv
    /// array.
    /// </summary>
    internal class oswdn : sqdeb<ctubc>
    {
        /// <summary>
        /// Holds the Mailbox serializer from the most recent loop pass; mrrhq fetches it again
        /// through the factory for every item instead of keeping it across calls.
        /// </summary>
        kazst mailboxSerializer;
        /// <summary>
        /// Returns the serializer registered for this element, creating and registering one on the
        /// first request. For element "Foo" in namespace "urn:x" the lookup key is "urn:x/Foo", so
        /// the same name in two namespaces gives two separate entries.
        /// </summary>
        public static oswdn xghhj(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<oswdn>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new oswdn(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        
        public oswdn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        /// <summary>
        /// Writes o's content in a fixed order, and that order is the element order in the output;
        /// o is dereferenced without a null test, so callers must pass a non-null object.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, ctubc o)
        {
            // A null zimpc means no enclosing element, so the fields are written straight into the
            // caller's open element. The prefix comes from xhyby.ddnpf applied to the namespace.
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            
            // Each scalar here is written only when its paired boolean flag on o is true. A
            // flagged 0 or false is still written, and an unflagged field is left out entirely.
            // All five use the psgpe.bsajy mode, unlike most fields in this document.
            if (o.esgkm)
            {
                ylrii.kivny(writer, o.kzagr, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            
            if (o.ihyes)
            {
                ylrii.kivny(writer, o.appcn, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            
            if (o.qlsqy)
            {
                ylrii.kivny(writer, o.nowfv, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            
            if (o.grbed)
            {
                ylrii.qazrt(writer, o.ksduv, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            
            if (o.eirvr)
            {
                ylrii.kivny(writer, o.jynqz, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            
            // A null tbodv writes nothing, and so does an empty array, because no element is
            // opened around the list itself.
            if (o.tbodv!=null)
            {
                pzsti[] mailboxes=o.tbodv;
                for (int ctr=0; ctr<mailboxes.Length; ctr++)
                {
                    pzsti item=mailboxes[ctr];
                    // The test compares exact runtime types, so an instance of a class derived
                    // from pzsti fails it and is skipped without output.
                    if(item.GetType()==typeof(global::xxeeh.pzsti))
                    {
                        // Each qualifying item becomes a Mailbox element in the types namespace,
                        // written by the serializer the factory returns for the key ending in
                        // "/types/Mailbox".
                        mailboxSerializer=kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                        mailboxSerializer.mrrhq(writer, item);
                    }
                }
            }
            
            // Closes the element opened above under the same condition, so start and end calls
            // stay balanced.
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes bzgau: the fields written by the hyhzx serializer, followed by an AudioData value
    /// in the messages namespace.
    /// </summary>
    internal class jhmpg : sqdeb<bzgau>
    {
        hyhzx baseSerializer;
        public static jhmpg qzzjc(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<jhmpg>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new jhmpg(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The base serializer is fetched once per instance, with a null element name and this
        /// serializer's namespace, and reused on every mrrhq call.
        /// </summary>
        public jhmpg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, bzgau o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            
            // Writes the inherited fields before AudioData, so they come first in the output;
            // passing o here compiles only because bzgau converts to the type hyhzx writes.
            baseSerializer.mrrhq(writer, o);
            // AudioData has no flag or null test, so sibyq is called for every object, whatever
            // wayxh holds.
            ylrii.sibyq(writer, o.wayxh, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes kwphd: the hyhzx fields, then an optional PromptNames list of strings.
    /// </summary>
    internal class fboiu : sqdeb<kwphd>
    {
        hyhzx baseSerializer;
        public static fboiu chywh(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<fboiu>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new fboiu(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        
        public fboiu(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, kwphd o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, o);
            // A null nvtxm leaves PromptNames out entirely. An empty array still writes an empty
            // PromptNames element, because the start and end calls surround the loop whatever its
            // length.
            if(o.nvtxm!=null)
            {
                // The prefix "m" and the messages namespace are fixed here rather than taken from
                // xhyby, unlike the enclosing element.
                writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                string[] promptNames=o.nvtxm;
                for (int ctr=0; ctr<promptNames.Length; ctr++)
                {
                    string item=promptNames[ctr];
                    // Each entry becomes a String element in the types namespace, in array order;
                    // for example, {"a","b"} gives two String children.
                    ylrii.zvqnb(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                // Closes PromptNames before the outer element is closed, which keeps the nesting
                // correct.
                writer.WriteEndElement();
            }
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes raebq with only the fields the hyhzx serializer writes, wrapped in this
    /// serializer's own element when zimpc is set.
    /// </summary>
    internal class hdnfy : sqdeb<raebq>
    {
        hyhzx baseSerializer;
        public static hdnfy omaqc(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<hdnfy>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new hdnfy(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public hdnfy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, raebq o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, o);
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same pattern for elgzt: base fields only, inside the optional wrapper element.
    /// </summary>
    internal class uexuy : sqdeb<elgzt>
    {
        hyhzx baseSerializer;
        public static uexuy vgqkz(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<uexuy>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new uexuy(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        
        public uexuy(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, elgzt o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, o);
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Same pattern for fxkmb: base fields only, inside the optional wrapper element.
    /// </summary>
    internal class fjgle : sqdeb<fxkmb>
    {
        hyhzx baseSerializer;
        public static fjgle khhlq(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<fjgle>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new fjgle(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public fjgle(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, fxkmb o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            
            baseSerializer.mrrhq(writer, o);
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes nvifx: the hyhzx fields, then an optional PhoneCallInformation child written by
    /// wuhih.
    /// </summary>
    internal class sdpbf : sqdeb<nvifx>
    {
        hyhzx baseSerializer;
        wuhih phoneCallInformationSerializer;
        public static sdpbf uahnw(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<sdpbf>(xmlNamespace+"/"+elementName);
            
            if(serializer==null)
            {
                serializer=new sdpbf(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public sdpbf(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, nvifx o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, o);
            // A null xwqym leaves PhoneCallInformation out. Otherwise the child element uses the
            // messages namespace, while wuhih writes its own values in the types namespace.
            if(o.xwqym!=null)
            {
                phoneCallInformationSerializer=wuhih.ydxvy("PhoneCallInformation", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallInformationSerializer.mrrhq(writer, o.xwqym);
            }
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes mnida, which sdpbf uses for PhoneCallInformation: two values through rjvsn, a
    /// text value, and a flag-gated numeric code.
    /// </summary>
    internal class wuhih : sqdeb<mnida>
    {
        public static wuhih ydxvy(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<wuhih>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new wuhih(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public wuhih(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, mnida o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // PhoneCallState, ConnectionFailureCause and SIPResponseText go to the helpers on
            // every call; how an empty value is rendered is left to those helpers.
            ylrii.rjvsn(writer, o.wjvtx, "PhoneCallState", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.rjvsn(writer, o.nvsve, "ConnectionFailureCause", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, o.jbjph, "SIPResponseText", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            
            // SIPResponseCode follows the flag pattern: it is written only when rdzaq is true, and
            // then it is always last.
            if (o.rdzaq)
            {
                ylrii.kivny(writer, o.acjao, "SIPResponseCode", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Serializes kojva: the hyhzx fields, then an optional PhoneCallId child written by bhjor.
    /// </summary>
    internal class xwodk : sqdeb<kojva>
    {
        hyhzx baseSerializer;
        bhjor phoneCallIdSerializer;
        public static xwodk bvwvj(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<xwodk>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new xwodk(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public xwodk(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, kojva o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            baseSerializer.mrrhq(writer, o);
            // PhoneCallId is left out when crswu is null. Its element is in the messages
            // namespace, while its Id value uses the types namespace.
            if(o.crswu!=null)
            {
                phoneCallIdSerializer=bhjor.lvujq("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallIdSerializer.mrrhq(writer, o.crswu);
            }
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes pvlpx as a single Id value, which sdpbf's sibling xwodk writes as the content of
    /// PhoneCallId.
    /// </summary>
    internal class bhjor : sqdeb<pvlpx>
    {
        public static bhjor lvujq(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<bhjor>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new bhjor(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }return serializer;
        }
        
        public bhjor(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, pvlpx o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Id is the only value and uses the psgpe.bsajy mode, as do the scalars in oswdn and
            // lang in zwltg. In every method here those values come before any psgpe.yshws value
            // or child serializer.
            ylrii.zvqnb(writer, o.uhwrz, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes vwwjk: the hyhzx fields, then an optional MailTips child written by rjhps.
    /// </summary>
    internal class oellm : sqdeb<vwwjk>
    {
        hyhzx baseSerializer;
        rjhps mailTipsSerializer;
        public static oellm wrwoj(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<oellm>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new oellm(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
        
        public oellm(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer=hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, vwwjk o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            
            baseSerializer.mrrhq(writer, o);
            // A null piahk leaves MailTips out. Otherwise rjhps is fetched for a MailTips element
            // in the messages namespace and writes its children in the types namespace.
            if(o.piahk!=null)
            {
                mailTipsSerializer=rjhps.zxjqz("MailTips", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailTipsSerializer.mrrhq(writer, o.piahk);
            }
            
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes gqffe, the MailTips content: a recipient address, pending tips, an out-of-office
    /// block and a run of flag-gated counts and booleans, always in the order below.
    /// </summary>
    internal class rjhps : sqdeb<gqffe>
    {
        kazst recipientAddressSerializer;
        iawsu outOfOfficeSerializer;
        public static rjhps zxjqz(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<rjhps>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new rjhps(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public rjhps(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, gqffe o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // RecipientAddress reuses kazst, the same serializer type that writes Mailbox in
            // oswdn, but under its own key because the element name differs.
            if(o.knrit!=null)
            {
                recipientAddressSerializer=kazst.eexws("RecipientAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                recipientAddressSerializer.mrrhq(writer, o.knrit);
            }
            // PendingMailTips is written for every object, with no flag or null test.
            ylrii.rjvsn(writer, o.huaqc, "PendingMailTips", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if(o.vtsoi!=null)
            {
                // OutOfOffice is written by iawsu, which writes ReplyBody and Duration inside it;
                // a null vtsoi leaves the whole block out.
                outOfOfficeSerializer=iawsu.xbvbn("OutOfOffice", "http://schemas.microsoft.com/exchange/services/2006/types");
                outOfOfficeSerializer.mrrhq(writer, o.vtsoi);
            }
            
            // From here most values follow the flag pattern. MailboxFull, TotalMemberCount,
            // ExternalMemberCount, MaxMessageSize, DeliveryRestricted, IsModerated,
            // InvalidRecipient and Scope appear only when their paired flag is true, and a flagged
            // false or 0 is still written.
            if (o.tvloz)
            {
                ylrii.qazrt(writer, o.lusrz, "MailboxFull", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            // CustomMailTip sits among the flag-gated fields but is itself unconditional, so its
            // position relative to them never changes.
            ylrii.zvqnb(writer, o.shgmd, "CustomMailTip", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            
            if (o.tslfl)
            {
                ylrii.kivny(writer, o.xnkjt, "TotalMemberCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.myhfs)
            {
                ylrii.kivny(writer, o.veeju, "ExternalMemberCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.punxe)
            {
                ylrii.kivny(writer, o.agtcy, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.whfky)
            {
                ylrii.qazrt(writer, o.duanq, "DeliveryRestricted", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.junas)
            {
                ylrii.qazrt(writer, o.selfd, "IsModerated", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.dmgyh)
            {
                ylrii.qazrt(writer, o.blxtq, "InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if (o.goxpo)
            {
                // Scope goes through kivny, the same helper as the member counts and
                // MaxMessageSize.
                ylrii.kivny(writer, o.cylsx, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes ofkpl, the OutOfOffice content: an optional ReplyBody followed by an optional
    /// Duration.
    /// </summary>
    internal class iawsu : sqdeb<ofkpl>
    {
        zwltg replyBodySerializer;
        zllbe durationSerializer;
        public static iawsu xbvbn(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<iawsu>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new iawsu(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public iawsu(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, ofkpl o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Each child is written only when its object is non-null. With both null, the output
            // is just the wrapper element, or nothing at all when zimpc is null.
            if(o.aguhl!=null)
            {
                replyBodySerializer=zwltg.qfdio("ReplyBody", "http://schemas.microsoft.com/exchange/services/2006/types");
                replyBodySerializer.mrrhq(writer, o.aguhl);
            }
            if(o.ryiwh!=null)
            {
                durationSerializer=zllbe.bdxvm("Duration", "http://schemas.microsoft.com/exchange/services/2006/types");
                durationSerializer.mrrhq(writer, o.ryiwh);
            }
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Serializes tbnfk as the ReplyBody content: a lang value and a Message text.
    /// </summary>
    internal class zwltg : sqdeb<tbnfk>
    {
        public static zwltg qfdio(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<zwltg>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new zwltg(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public zwltg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, tbnfk o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // lang is written first and uses psgpe.bsajy, which keeps it ahead of Message, as with
            // every bsajy value in this document.
            ylrii.zvqnb(writer, o.oymam, "lang", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, o.qdege, "Message", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            
            if(zimpc!=null)
            {
                    writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Serializes pheuz as the Duration content: a StartTime and an EndTime value.
    /// </summary>
    internal class zllbe : sqdeb<pheuz>
    {
        public static zllbe bdxvm(string elementName, string xmlNamespace)
        {
            var serializer=zisuh.wrqqn<zllbe>(xmlNamespace+"/"+elementName);
            if(serializer==null)
            {
                serializer=new zllbe(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            
            return serializer;
        }
        
        public zllbe(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        public override void mrrhq(System.Xml.XmlWriter writer, pheuz o)
        {
            if(zimpc!=null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Both times go through jupmx on every call, with StartTime before EndTime, so their
            // order in the output is fixed.
            ylrii.jupmx(writer, o.puigz, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.jupmx(writer, o.iumob, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            
            if(zimpc!=null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
