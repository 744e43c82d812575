/*
 * Converts values of many internal enumerations into the exact text tokens used in XML, with one
 * converter class per enumeration. Every class gives the same mapping in two forms. WriteXml
 * pushes the token through an XmlWriter as content of whatever element or attribute the caller
 * already has open. ToXmlString returns the token as a string for callers that build the text
 * themselves. The two switches in a class are separate copies, so a member added to an enumeration
 * needs a case in both, or one path will throw while the other succeeds. No class holds state, all
 * methods are static, and any value outside the listed members raises ArgumentOutOfRangeException
 * before anything reaches the writer.
 */
using System;
using System.Xml;
using Rebex.Ews;

namespace xxeeh
{
    /// <summary>
    /// Accepts only the five jpggr members. For example, jpggr.zrwql comes out as
    /// CannotObtainTokenFromSTS, and the letter case of every literal is emitted exactly as
    /// written.
    /// </summary>
    internal class InvalidRecipientResponseCodeConverter
    {
        /// <summary>
        /// Writes the token through writer.WriteValue, so the writer must already be positioned
        /// inside an element or attribute that can take text. This method never starts, ends or
        /// flushes anything on the writer.
        /// </summary>
        public static void WriteXml(System.Xml.XmlWriter writer, jpggr value)
        {
            // The switch compares the numeric value of the enum. An integer cast to jpggr that
            // equals a member's number therefore takes that member's case, just as the named
            // member would.
            switch (value)
            {
                case jpggr.vdfqa:
                    writer.WriteValue("OtherError");
                    break;
                case jpggr.wlbap:
                    writer.WriteValue("RecipientOrganizationNotFederated");
                    break;
                case jpggr.zrwql:
                    writer.WriteValue("CannotObtainTokenFromSTS");
                    break;
                case jpggr.flfao:
                    writer.WriteValue("SystemPolicyBlocksSharingWithThisRecipient");
                    break;
                case jpggr.vzwji:
                    writer.WriteValue("RecipientOrganizationFederatedWithUnknownTokenIssuer");
                    break;
                // Reached by any value that is not one of the five members, such as (jpggr)99, or
                // an OR of two members whose result is not itself a member. Nothing is called on
                // writer before this throw, so no partial token is left in the output.
                default:
                    // The template and the offending value are passed to ujacn.ovpqj, and its
                    // result becomes the exception message. The first argument is the literal
                    // parameter name "value", which matches this method's argument.
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same token WriteXml would write, but from its own switch. Both switches must
        /// list identical cases and strings, or the string form and the written form of a member
        /// will disagree.
        /// </summary>
        public static string ToXmlString(jpggr value)
        {
            switch (value)
            {
                case jpggr.vdfqa:
                    return "OtherError";
                case jpggr.wlbap:
                    return "RecipientOrganizationNotFederated";
                case jpggr.zrwql:
                    return "CannotObtainTokenFromSTS";
                case jpggr.flfao:
                    return "SystemPolicyBlocksSharingWithThisRecipient";
                case jpggr.vzwji:
                    return "RecipientOrganizationFederatedWithUnknownTokenIssuer";
                // Same failure rule as in WriteXml: there is no fallback token, so a caller never
                // receives null or an empty string from this method.
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts two nwmki members only: hsrxp becomes Anonymous and mjijt becomes Default. Every
    /// other value throws.
    /// </summary>
    internal class DistinguishedUserTypeConverter
    {
        /// <summary>
        /// If writer is null, a valid value fails at the WriteValue call with
        /// NullReferenceException. An invalid value still throws ArgumentOutOfRangeException,
        /// because the default branch never touches writer.
        /// </summary>
        public static void WriteXml(System.Xml.XmlWriter writer, nwmki value)
        {
            switch (value)
            {
                case nwmki.hsrxp:
                    writer.WriteValue("Anonymous");
                    break;
                case nwmki.mjijt:
                    writer.WriteValue("Default");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// With only two cases, any nwmki value other than hsrxp or mjijt lands in default. This
        /// includes the enum's zero value if zero is not one of those two members.
        /// </summary>
        public static string ToXmlString(nwmki value)
        {
            switch (value)
            {
                case nwmki.hsrxp:
                    return "Anonymous";
                case nwmki.mjijt:
                    return "Default";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts five cedbw permission levels. takdk maps to the literal token None, which is a real
    /// value to be written, not a signal to write nothing.
    /// </summary>
    internal class DelegateFolderPermissionLevelConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, cedbw value)
        {
            switch (value)
            {
                // writer.WriteValue("None") emits the four characters None as text content; the
                // element is not left empty.
                case cedbw.takdk:
                    writer.WriteValue("None");
                    break;
                case cedbw.meelt:
                    writer.WriteValue("Editor");
                    break;
                case cedbw.thlsq:
                    writer.WriteValue("Reviewer");
                    break;
                case cedbw.fyume:
                    writer.WriteValue("Author");
                    break;
                case cedbw.kqzma:
                    writer.WriteValue("Custom");
                    break;
                // Any cedbw value beyond the five listed ones, including a future member added to
                // the enumeration, throws here until a case is added to both switches in this
                // class.
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors WriteXml case for case. For example, cedbw.kqzma returns "Custom", the same
        /// string the writer path emits.
        /// </summary>
        public static string ToXmlString(cedbw value)
        {
            switch (value)
            {
                case cedbw.takdk:
                    return "None";
                case cedbw.meelt:
                    return "Editor";
                case cedbw.thlsq:
                    return "Reviewer";
                case cedbw.fyume:
                    return "Author";
                case cedbw.kqzma:
                    return "Custom";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts four fuoko members, each mapped to one fixed token. No token is built from parts, so
    /// each literal must be kept exactly as written.
    /// </summary>
    internal class DeliverMeetingRequestsConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, fuoko value)
        {
            switch (value)
            {
                case fuoko.mrvhg:
                    writer.WriteValue("DelegatesOnly");
                    break;
                case fuoko.lzdxm:
                    writer.WriteValue("DelegatesAndMe");
                    break;
                // zlvdg yields the longest token in this class, DelegatesAndSendInformationToMe,
                // written as one run of words with no separators.
                case fuoko.zlvdg:
                    writer.WriteValue("DelegatesAndSendInformationToMe");
                    break;
                case fuoko.nwdwi:
                    writer.WriteValue("NoForward");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the token as a new reference only in the sense that C# string literals are
        /// interned. Callers comparing the result should use string equality rather than relying on
        /// identity.
        /// </summary>
        public static string ToXmlString(fuoko value)
        {
            switch (value)
            {
                case fuoko.mrvhg:
                    return "DelegatesOnly";
                case fuoko.lzdxm:
                    return "DelegatesAndMe";
                case fuoko.zlvdg:
                    return "DelegatesAndSendInformationToMe";
                case fuoko.nwdwi:
                    return "NoForward";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts six risep members. The tokens for kvtnv and herwr differ only by the Hex prefix, so
    /// swapping those two cases would change the emitted format without raising any error.
    /// </summary>
    internal class IdFormatConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, risep value)
        {
            switch (value)
            {
                // dizxl maps to EwsLegacyId and ctnvm to EwsId. The two literals share a prefix,
                // so a change to one does not carry over to the other.
                case risep.dizxl:
                    writer.WriteValue("EwsLegacyId");
                    break;
                case risep.ctnvm:
                    writer.WriteValue("EwsId");
                    break;
                case risep.kvtnv:
                    writer.WriteValue("EntryId");
                    break;
                case risep.herwr:
                    writer.WriteValue("HexEntryId");
                    break;
                case risep.uvegg:
                    writer.WriteValue("StoreId");
                    break;
                case risep.wnsjn:
                    writer.WriteValue("OwaId");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// The string path for the same six members. Any mismatch between this switch and WriteXml
        /// would appear only for the affected member, so the two are best compared side by side
        /// when either is edited.
        /// </summary>
        public static string ToXmlString(risep value)
        {
            switch (value)
            {
                case risep.dizxl:
                    return "EwsLegacyId";
                case risep.ctnvm:
                    return "EwsId";
                case risep.kvtnv:
                    return "EntryId";
                case risep.herwr:
                    return "HexEntryId";
                case risep.uvegg:
                    return "StoreId";
                case risep.wnsjn:
                    return "OwaId";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts four rpqwj change kinds. Create, Delete and Update are also produced by
    /// FolderSyncChangeTypeConverter, but that class takes a different enum type, and only this one
    /// has ReadFlagChange.
    /// </summary>
    internal class ItemSyncChangeTypeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, rpqwj value)
        {
            switch (value)
            {
                case rpqwj.kfrdc:
                    writer.WriteValue("Create");
                    break;
                case rpqwj.lqmqb:
                    writer.WriteValue("Delete");
                    break;
                // lkxqi maps to ReadFlagChange, the one token in this class with no counterpart in
                // the folder change converter further down.
                case rpqwj.lkxqi:
                    writer.WriteValue("ReadFlagChange");
                    break;
                case rpqwj.nogon:
                    writer.WriteValue("Update");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the change-kind token. A value outside the four members throws instead of
        /// defaulting to Update or any other kind.
        /// </summary>
        public static string ToXmlString(rpqwj value)
        {
            switch (value)
            {
                case rpqwj.kfrdc:
                    return "Create";
                case rpqwj.lqmqb:
                    return "Delete";
                case rpqwj.lkxqi:
                    return "ReadFlagChange";
                case rpqwj.nogon:
                    return "Update";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts four qkgel members, running from None to FullDetails. The switch order plays no part
    /// in matching, since each case label is a distinct constant.
    /// </summary>
    internal class CalendarPermissionReadAccessConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, qkgel value)
        {
            switch (value)
            {
                case qkgel.vbadi:
                    writer.WriteValue("None");
                    break;
                case qkgel.ickpf:
                    writer.WriteValue("TimeOnly");
                    break;
                // pmspl maps to TimeAndSubjectAndLocation. The same phrase appears inside the
                // FreeBusyTimeAndSubjectAndLocation token of CalendarPermissionLevelConverter, but
                // the two are separate literals.
                case qkgel.pmspl:
                    writer.WriteValue("TimeAndSubjectAndLocation");
                    break;
                case qkgel.ggiwo:
                    writer.WriteValue("FullDetails");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the four qkgel tokens. The same literal None is also returned by several
        /// other converters for their own enum types.
        /// </summary>
        public static string ToXmlString(qkgel value)
        {
            switch (value)
            {
                case qkgel.vbadi:
                    return "None";
                case qkgel.ickpf:
                    return "TimeOnly";
                case qkgel.pmspl:
                    return "TimeAndSubjectAndLocation";
                case qkgel.ggiwo:
                    return "FullDetails";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts twelve bwbyr members, the largest set in this group besides the MailTip converter.
    /// It covers the ten tokens of PermissionLevelConverter plus FreeBusyTimeOnly and
    /// FreeBusyTimeAndSubjectAndLocation.
    /// </summary>
    internal class CalendarPermissionLevelConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, bwbyr value)
        {
            switch (value)
            {
                case bwbyr.pioxp:
                    writer.WriteValue("None");
                    break;
                case bwbyr.bkxnh:
                    writer.WriteValue("Owner");
                    break;
                case bwbyr.xhgik:
                    writer.WriteValue("PublishingEditor");
                    break;
                case bwbyr.jvmxd:
                    writer.WriteValue("Editor");
                    break;
                case bwbyr.ygedv:
                    writer.WriteValue("PublishingAuthor");
                    break;
                case bwbyr.gaark:
                    writer.WriteValue("Author");
                    break;
                case bwbyr.tfpmf:
                    // NoneditingAuthor is spelled with a lowercase e after None. The emitted token
                    // must keep exactly this spelling, since no normalisation happens anywhere in
                    // the method.
                    writer.WriteValue("NoneditingAuthor");
                    break;
                case bwbyr.caofh:
                    writer.WriteValue("Reviewer");
                    break;
                case bwbyr.wwsaf:
                    writer.WriteValue("Contributor");
                    break;
                case bwbyr.nfjcq:
                    // nfjcq and oybax supply the two tokens that exist only in this class. A level
                    // passed here from the smaller fkohj set would not compile, because the
                    // parameter type is bwbyr.
                    writer.WriteValue("FreeBusyTimeOnly");
                    break;
                case bwbyr.oybax:
                    writer.WriteValue("FreeBusyTimeAndSubjectAndLocation");
                    break;
                case bwbyr.fptob:
                    writer.WriteValue("Custom");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Twelve cases again, in the same order as WriteXml. C# rejects duplicate case constants,
        /// so no two bwbyr members handled here can share one numeric value.
        /// </summary>
        public static string ToXmlString(bwbyr value)
        {
            switch (value)
            {
                case bwbyr.pioxp:
                    return "None";
                case bwbyr.bkxnh:
                    return "Owner";
                case bwbyr.xhgik:
                    return "PublishingEditor";
                case bwbyr.jvmxd:
                    return "Editor";
                case bwbyr.ygedv:
                    return "PublishingAuthor";
                case bwbyr.gaark:
                    return "Author";
                case bwbyr.tfpmf:
                    return "NoneditingAuthor";
                case bwbyr.caofh:
                    return "Reviewer";
                case bwbyr.wwsaf:
                    return "Contributor";
                case bwbyr.nfjcq:
                    return "FreeBusyTimeOnly";
                case bwbyr.oybax:
                    return "FreeBusyTimeAndSubjectAndLocation";
                case bwbyr.fptob:
                    return "Custom";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts three vxyyv members: ynwve becomes None, rugek becomes Owned and kxozn becomes All.
    /// </summary>
    internal class PermissionActionConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, vxyyv value)
        {
            switch (value)
            {
                case vxyyv.ynwve:
                    writer.WriteValue("None");
                    break;
                case vxyyv.rugek:
                    writer.WriteValue("Owned");
                    break;
                case vxyyv.kxozn:
                    writer.WriteValue("All");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns None, Owned or All. No other vxyyv value has a token, and anything else throws.
        /// </summary>
        public static string ToXmlString(vxyyv value)
        {
            switch (value)
            {
                case vxyyv.ynwve:
                    return "None";
                case vxyyv.rugek:
                    return "Owned";
                case vxyyv.kxozn:
                    return "All";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts two gxuyo members: saacx becomes FullDetails and ttypc becomes None. Listing
    /// FullDetails first has no effect on matching.
    /// </summary>
    internal class PermissionReadAccessConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, gxuyo value)
        {
            switch (value)
            {
                case gxuyo.saacx:
                    writer.WriteValue("FullDetails");
                    break;
                case gxuyo.ttypc:
                    writer.WriteValue("None");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Same two-way mapping as WriteXml. For example, gxuyo.ttypc returns "None", whereas the
        /// identically named rxazy.ttypc in SubscriptionStatusConverter returns "OK".
        /// </summary>
        public static string ToXmlString(gxuyo value)
        {
            switch (value)
            {
                case gxuyo.saacx:
                    return "FullDetails";
                case gxuyo.ttypc:
                    return "None";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts ten fkohj levels. The tokens match the first ten of
    /// CalendarPermissionLevelConverter, but the two switches share no code, so an edit to one is
    /// not reflected in the other.
    /// </summary>
    internal class PermissionLevelConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, fkohj value)
        {
            switch (value)
            {
                case fkohj.bglzi:
                    writer.WriteValue("None");
                    break;
                case fkohj.hodvz:
                    writer.WriteValue("Owner");
                    break;
                case fkohj.ntbzf:
                    writer.WriteValue("PublishingEditor");
                    break;
                case fkohj.viphn:
                    writer.WriteValue("Editor");
                    break;
                case fkohj.fguif:
                    writer.WriteValue("PublishingAuthor");
                    break;
                case fkohj.onpoi:
                    writer.WriteValue("Author");
                    break;
                // jzust emits NoneditingAuthor with the same spelling used for bwbyr.tfpmf.
                // Keeping the two literals identical keeps both converters consistent.
                case fkohj.jzust:
                    writer.WriteValue("NoneditingAuthor");
                    break;
                case fkohj.nludn:
                    writer.WriteValue("Reviewer");
                    break;
                case fkohj.xagjr:
                    writer.WriteValue("Contributor");
                    break;
                case fkohj.vzijx:
                    writer.WriteValue("Custom");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the ten fkohj levels. A value such as (fkohj)(-1) reaches default and
        /// throws rather than mapping to None.
        /// </summary>
        public static string ToXmlString(fkohj value)
        {
            switch (value)
            {
                case fkohj.bglzi:
                    return "None";
                case fkohj.hodvz:
                    return "Owner";
                case fkohj.ntbzf:
                    return "PublishingEditor";
                case fkohj.viphn:
                    return "Editor";
                case fkohj.fguif:
                    return "PublishingAuthor";
                case fkohj.onpoi:
                    return "Author";
                case fkohj.jzust:
                    return "NoneditingAuthor";
                case fkohj.nludn:
                    return "Reviewer";
                case fkohj.xagjr:
                    return "Contributor";
                case fkohj.vzijx:
                    return "Custom";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts five ounbg members, describing matching modes from FullString to ExactPhrase. Each
    /// maps to a single fixed token.
    /// </summary>
    internal class ContainmentModeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, ounbg value)
        {
            switch (value)
            {
                case ounbg.ihpeg:
                    writer.WriteValue("FullString");
                    break;
                case ounbg.hzjnq:
                    writer.WriteValue("Prefixed");
                    break;
                case ounbg.iktao:
                    writer.WriteValue("Substring");
                    break;
                case ounbg.bqiqi:
                    // bqiqi maps to PrefixOnWords, while hzjnq maps to the shorter Prefixed. These
                    // are two distinct tokens, not variants of one.
                    writer.WriteValue("PrefixOnWords");
                    break;
                case ounbg.mtpcw:
                    writer.WriteValue("ExactPhrase");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns one of the five mode tokens. Callers combining this with
        /// ContainmentComparisonConverter get two independent strings, one from each class.
        /// </summary>
        public static string ToXmlString(ounbg value)
        {
            switch (value)
            {
                case ounbg.ihpeg:
                    return "FullString";
                case ounbg.hzjnq:
                    return "Prefixed";
                case ounbg.iktao:
                    return "Substring";
                case ounbg.bqiqi:
                    return "PrefixOnWords";
                case ounbg.mtpcw:
                    return "ExactPhrase";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts eight twwfs members. The tokens name one or more comparison relaxations, but each
    /// combination has its own literal rather than being assembled from parts.
    /// </summary>
    internal class ContainmentComparisonConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, twwfs value)
        {
            switch (value)
            {
                case twwfs.zrjzr:
                    writer.WriteValue("Exact");
                    break;
                case twwfs.sysbk:
                    writer.WriteValue("IgnoreCase");
                    break;
                case twwfs.stsrl:
                    writer.WriteValue("IgnoreNonSpacingCharacters");
                    break;
                case twwfs.gvlmh:
                    writer.WriteValue("Loose");
                    break;
                // kybph emits IgnoreCaseAndNonSpacingCharacters, using the full word
                // NonSpacingCharacters. The Loose combinations that follow end in IgnoreNonSpace
                // instead, and each spelling has to stay as written.
                case twwfs.kybph:
                    writer.WriteValue("IgnoreCaseAndNonSpacingCharacters");
                    break;
                case twwfs.klvhy:
                    writer.WriteValue("LooseAndIgnoreCase");
                    break;
                case twwfs.fqxht:
                    writer.WriteValue("LooseAndIgnoreNonSpace");
                    break;
                case twwfs.gpsie:
                    // gpsie produces the longest token here, LooseAndIgnoreCaseAndIgnoreNonSpace,
                    // which repeats the word Ignore before NonSpace.
                    writer.WriteValue("LooseAndIgnoreCaseAndIgnoreNonSpace");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the eight comparison tokens. A bitwise OR of two twwfs members throws
        /// here unless its numeric result happens to equal one of the listed members.
        /// </summary>
        public static string ToXmlString(twwfs value)
        {
            switch (value)
            {
                case twwfs.zrjzr:
                    return "Exact";
                case twwfs.sysbk:
                    return "IgnoreCase";
                case twwfs.stsrl:
                    return "IgnoreNonSpacingCharacters";
                case twwfs.gvlmh:
                    return "Loose";
                case twwfs.kybph:
                    return "IgnoreCaseAndNonSpacingCharacters";
                case twwfs.klvhy:
                    return "LooseAndIgnoreCase";
                case twwfs.fqxht:
                    return "LooseAndIgnoreNonSpace";
                case twwfs.gpsie:
                    return "LooseAndIgnoreCaseAndIgnoreNonSpace";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts two stvjl members: abffe becomes Deep and yyuub becomes Shallow. No value maps to
    /// any third traversal token.
    /// </summary>
    internal class SearchFolderTraversalConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, stvjl value)
        {
            switch (value)
            {
                case stvjl.abffe:
                    writer.WriteValue("Deep");
                    break;
                case stvjl.yyuub:
                    writer.WriteValue("Shallow");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns Deep or Shallow. The default branch covers every other stvjl value, so callers
        /// cannot use this method to test membership without catching the exception.
        /// </summary>
        public static string ToXmlString(stvjl value)
        {
            switch (value)
            {
                case stvjl.abffe:
                    return "Deep";
                case stvjl.yyuub:
                    return "Shallow";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts three rnahe members, Create, Delete and Update. Unlike ItemSyncChangeTypeConverter,
    /// there is no ReadFlagChange case.
    /// </summary>
    internal class FolderSyncChangeTypeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, rnahe value)
        {
            switch (value)
            {
                case rnahe.ibfta:
                    writer.WriteValue("Create");
                    break;
                case rnahe.fljlu:
                    writer.WriteValue("Delete");
                    break;
                case rnahe.wsfid:
                    writer.WriteValue("Update");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Same three tokens as WriteXml. rnahe and rpqwj are distinct types, so passing an item
        /// change kind here would not compile even though the token texts overlap.
        /// </summary>
        public static string ToXmlString(rnahe value)
        {
            switch (value)
            {
                case rnahe.ibfta:
                    return "Create";
                case rnahe.fljlu:
                    return "Delete";
                case rnahe.wsfid:
                    return "Update";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts eight ziodm members. Each token ends in the literal suffix Event, for example
    /// ziodm.wvxhk becomes NewMailEvent.
    /// </summary>
    internal class NotificationEventTypeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, ziodm value)
        {
            switch (value)
            {
                case ziodm.snkqa:
                    writer.WriteValue("CopiedEvent");
                    break;
                case ziodm.ctxtc:
                    writer.WriteValue("CreatedEvent");
                    break;
                case ziodm.vsxih:
                    writer.WriteValue("DeletedEvent");
                    break;
                // mtrre maps to FreeBusyChangedEvent. As with the other literals, the suffix is
                // part of the string itself and is not appended separately.
                case ziodm.mtrre:
                    writer.WriteValue("FreeBusyChangedEvent");
                    break;
                case ziodm.xyxqp:
                    writer.WriteValue("ModifiedEvent");
                    break;
                case ziodm.oopiv:
                    writer.WriteValue("MovedEvent");
                    break;
                case ziodm.wvxhk:
                    writer.WriteValue("NewMailEvent");
                    break;
                case ziodm.cvywq:
                    writer.WriteValue("StatusEvent");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the eight event tokens. Any ziodm value outside them throws rather than
        /// returning a generic name.
        /// </summary>
        public static string ToXmlString(ziodm value)
        {
            switch (value)
            {
                case ziodm.snkqa:
                    return "CopiedEvent";
                case ziodm.ctxtc:
                    return "CreatedEvent";
                case ziodm.vsxih:
                    return "DeletedEvent";
                case ziodm.mtrre:
                    return "FreeBusyChangedEvent";
                case ziodm.xyxqp:
                    return "ModifiedEvent";
                case ziodm.oopiv:
                    return "MovedEvent";
                case ziodm.wvxhk:
                    return "NewMailEvent";
                case ziodm.cvywq:
                    return "StatusEvent";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts two rxazy members: fpkyh becomes Closed and ttypc becomes OK.
    /// </summary>
    internal class SubscriptionStatusConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, rxazy value)
        {
            switch (value)
            {
                case rxazy.fpkyh:
                    writer.WriteValue("Closed");
                    break;
                // rxazy.ttypc shares its member name with gxuyo.ttypc but maps to OK rather than
                // None. The two enum types are unrelated, and each switch decides on its own.
                case rxazy.ttypc:
                    writer.WriteValue("OK");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns Closed or OK, with OK written in capitals exactly as the literal shows.
        /// </summary>
        public static string ToXmlString(rxazy value)
        {
            switch (value)
            {
                case rxazy.fpkyh:
                    return "Closed";
                case rxazy.ttypc:
                    return "OK";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts eight yuuzj connection states, from Idle to Forwarding. Each maps to one token, and
    /// states outside the eight throw.
    /// </summary>
    internal class ConnectionStateConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, yuuzj value)
        {
            switch (value)
            {
                case yuuzj.xxxqd:
                    writer.WriteValue("Idle");
                    break;
                case yuuzj.vtdff:
                    writer.WriteValue("Connecting");
                    break;
                case yuuzj.utpko:
                    writer.WriteValue("Alerted");
                    break;
                case yuuzj.feigv:
                    writer.WriteValue("Connected");
                    break;
                case yuuzj.musqr:
                    writer.WriteValue("Disconnected");
                    break;
                case yuuzj.srmxg:
                    writer.WriteValue("Incoming");
                    break;
                case yuuzj.xheie:
                    writer.WriteValue("Transferring");
                    break;
                case yuuzj.cqlet:
                    writer.WriteValue("Forwarding");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the eight states. The case order follows WriteXml, which makes a missing
        /// case easy to spot when the two switches are compared.
        /// </summary>
        public static string ToXmlString(yuuzj value)
        {
            switch (value)
            {
                case yuuzj.xxxqd:
                    return "Idle";
                case yuuzj.vtdff:
                    return "Connecting";
                case yuuzj.utpko:
                    return "Alerted";
                case yuuzj.feigv:
                    return "Connected";
                case yuuzj.musqr:
                    return "Disconnected";
                case yuuzj.srmxg:
                    return "Incoming";
                case yuuzj.xheie:
                    return "Transferring";
                case yuuzj.cqlet:
                    return "Forwarding";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts five koope members. uszlc maps to None and utzgy to Other, so the two catch-all
    /// meanings are distinct tokens.
    /// </summary>
    internal class ConnectionFailureCauseConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, koope value)
        {
            switch (value)
            {
                case koope.uszlc:
                    writer.WriteValue("None");
                    break;
                case koope.ewcmu:
                    writer.WriteValue("UserBusy");
                    break;
                case koope.spouu:
                    writer.WriteValue("NoAnswer");
                    break;
                case koope.jqqru:
                    writer.WriteValue("Unavailable");
                    break;
                case koope.utzgy:
                    writer.WriteValue("Other");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns one of the five cause tokens. An unlisted koope value throws instead of falling
        /// back to the Other token.
        /// </summary>
        public static string ToXmlString(koope value)
        {
            switch (value)
            {
                case koope.uszlc:
                    return "None";
                case koope.ewcmu:
                    return "UserBusy";
                case koope.spouu:
                    return "NoAnswer";
                case koope.jqqru:
                    return "Unavailable";
                case koope.utzgy:
                    return "Other";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts eleven hoepf members, with hskdi mapped to the single token All. The method writes
    /// exactly one token per call, never a list.
    /// </summary>
    internal class MailTipTypesConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, hoepf value)
        {
            switch (value)
            {
                case hoepf.hskdi:
                    writer.WriteValue("All");
                    break;
                case hoepf.mfvqr:
                    writer.WriteValue("OutOfOfficeMessage");
                    break;
                case hoepf.bvrtl:
                    writer.WriteValue("MailboxFullStatus");
                    break;
                case hoepf.mrgbq:
                    writer.WriteValue("CustomMailTip");
                    break;
                case hoepf.wjlrc:
                    writer.WriteValue("ExternalMemberCount");
                    break;
                case hoepf.bioze:
                    writer.WriteValue("TotalMemberCount");
                    break;
                case hoepf.mxcka:
                    writer.WriteValue("MaxMessageSize");
                    break;
                case hoepf.fpdlb:
                    writer.WriteValue("DeliveryRestriction");
                    break;
                case hoepf.vcygw:
                    writer.WriteValue("InvalidRecipient");
                    break;
                // tyaaf maps to Scope. A hoepf value that ORs several members together reaches
                // default unless it numerically equals one listed member, so combined values must
                // be written one token at a time by the caller.
                case hoepf.tyaaf:
                    writer.WriteValue("Scope");
                    break;
                case hoepf.mubay:
                    writer.WriteValue("ModerationStatus");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the eleven tokens. For example, hoepf.vcygw returns "InvalidRecipient",
        /// which is a different token from any produced by InvalidRecipientResponseCodeConverter.
        /// </summary>
        public static string ToXmlString(hoepf value)
        {
            switch (value)
            {
                case hoepf.hskdi:
                    return "All";
                case hoepf.mfvqr:
                    return "OutOfOfficeMessage";
                case hoepf.bvrtl:
                    return "MailboxFullStatus";
                case hoepf.mrgbq:
                    return "CustomMailTip";
                case hoepf.wjlrc:
                    return "ExternalMemberCount";
                case hoepf.bioze:
                    return "TotalMemberCount";
                case hoepf.mxcka:
                    return "MaxMessageSize";
                case hoepf.fpdlb:
                    return "DeliveryRestriction";
                case hoepf.vcygw:
                    return "InvalidRecipient";
                case hoepf.tyaaf:
                    return "Scope";
                case hoepf.mubay:
                    return "ModerationStatus";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts three jiwgo members: zaopo becomes CallerIdentity, gykma becomes ExtensionCallback
    /// and yugfj becomes ScopedToken.
    /// </summary>
    internal class ClientTokenTypeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, jiwgo value)
        {
            switch (value)
            {
                case jiwgo.zaopo:
                    writer.WriteValue("CallerIdentity");
                    break;
                case jiwgo.gykma:
                    writer.WriteValue("ExtensionCallback");
                    break;
                case jiwgo.yugfj:
                    writer.WriteValue("ScopedToken");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns one of the three token-kind strings. Every other jiwgo value throws, matching
        /// WriteXml.
        /// </summary>
        public static string ToXmlString(jiwgo value)
        {
            switch (value)
            {
                case jiwgo.zaopo:
                    return "CallerIdentity";
                case jiwgo.gykma:
                    return "ExtensionCallback";
                case jiwgo.yugfj:
                    return "ScopedToken";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Accepts four bnpic members: dqkcp becomes None, tffan becomes Private, kzhms becomes Secret
    /// and hzldq becomes Public.
    /// </summary>
    internal class GroupTypeConverter
    {
        public static void WriteXml(System.Xml.XmlWriter writer, bnpic value)
        {
            switch (value)
            {
                case bnpic.dqkcp:
                    writer.WriteValue("None");
                    break;
                case bnpic.tffan:
                    writer.WriteValue("Private");
                    break;
                case bnpic.kzhms:
                    writer.WriteValue("Secret");
                    break;
                case bnpic.hzldq:
                    writer.WriteValue("Public");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the four group tokens. As in every converter here, None is an ordinary
        /// literal, and an out-of-range value throws instead of producing it.
        /// </summary>
        public static string ToXmlString(bnpic value)
        {
            switch (value)
            {
                case bnpic.dqkcp:
                    return "None";
                case bnpic.tffan:
                    return "Private";
                case bnpic.kzhms:
                    return "Secret";
                case bnpic.hzldq:
                    return "Public";
                default:
                    throw new ArgumentOutOfRangeException("value", ujacn.ovpqj("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
}
