/*
 * Turns values of many internal enum types into fixed XML text spellings, with one converter class
 * per enum type. Each class has a static Write that puts the text straight into a caller's
 * XmlWriter, and a static ToXmlString that returns the same text as a string. Within a class, the
 * two methods map the same values to the same text. No state is kept, and the only call-order need
 * is that the writer already sits where a value may go. A value outside a converter's mapping
 * raises ArgumentOutOfRangeException before anything reaches the writer.
 */
using System;
using System.Xml;

namespace gjgit
{
	/// <summary>
	/// Maps lqczc.skskr, lqczc.clwqr and lqczc.hjmne to HardDelete, SoftDelete and
	/// MoveToDeletedItems. Every other value falls to the default branch and throws, including an
	/// integer cast to lqczc that names no member.
	/// </summary>
	internal class DisposalTypeConverter
	{
		/// <summary>
		/// XmlWriter.WriteValue puts the text at the writer's current position, so the caller must
		/// already have opened the element or attribute that is meant to hold it. The string goes
		/// out with XML escaping applied by the writer.
		/// </summary>
		public static void Write(XmlWriter writer, lqczc value)
		{
			switch (value)
			{
			case lqczc.skskr:
				writer.WriteValue("HardDelete");
				break;
			case lqczc.clwqr:
				writer.WriteValue("SoftDelete");
				break;
			case lqczc.hjmne:
				writer.WriteValue("MoveToDeletedItems");
				break;
			// The throw comes before any write, so a rejected value leaves the writer as it was.
			// The message is obtained from vrqrg.uygol, given the template and the offending
			// value.
			default:
				throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same spellings that Write emits for the same members. When a member is
		/// added, both switches need the new case; otherwise one path throws where the other
		/// succeeds.
		/// </summary>
		public static string ToXmlString(lqczc value)
		{
			switch (value)
			{
			case lqczc.skskr:
				return "HardDelete";
			case lqczc.clwqr:
				return "SoftDelete";
			case lqczc.hjmne:
				return "MoveToDeletedItems";
			default:
				throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
    /// <summary>
    /// Has a two-value mapping: the zero value of qozxw becomes Delete and qozxw.yyxes becomes
    /// Archive.
    /// </summary>
    internal class RetentionTypeConverter
    {
        public static void Write(XmlWriter writer, qozxw value)
        {
            // The literal 0 converts implicitly to qozxw, so this tests the underlying value for
            // zero whichever member carries it. A default(qozxw) field therefore serializes as
            // Delete.
            if (value == 0)
            {
                writer.WriteValue("Delete");
                return;
            }
            if (value == qozxw.yyxes)
            {
                writer.WriteValue("Archive");
                return;
            }
            // Reached by every value that is neither zero nor yyxes, with nothing written.
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Runs the same two tests as Write in the same order. The zero test runs first, so if
        /// yyxes were itself zero, the Archive branch could never be taken.
        /// </summary>
        public static string ToXmlString(qozxw value)
        {
            if (value == 0)
                return "Delete";
            if (value == qozxw.yyxes)
                return "Archive";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps the zero value of vetfs to Ascending and vetfs.cdynp to Descending, so an unassigned
    /// vetfs goes out as Ascending.
    /// </summary>
    internal class SortDirectionConverter
    {
        public static void Write(XmlWriter writer, vetfs value)
        {
            if (value == 0)
            {
                writer.WriteValue("Ascending");
                return;
            }
            if (value == vetfs.cdynp)
            {
                writer.WriteValue("Descending");
                return;
            }
            // Any other underlying value is rejected here, such as an integer cast to vetfs.
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Returns the text Write would emit. Both methods rely on the zero-first check, so they
        /// stay consistent only while cdynp is nonzero.
        /// </summary>
        public static string ToXmlString(vetfs value)
        {
            if (value == 0)
                return "Ascending";
            if (value == vetfs.cdynp)
                return "Descending";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps the zero value of zbioc to Minimum and zbioc.mrxol to Maximum. Nothing else is
    /// accepted.
    /// </summary>
    internal class AggregateTypeConverter
    {
        public static void Write(XmlWriter writer, zbioc value)
        {
            // The comparison with 0 is against the underlying number, not against a named member.
            // For example, default(zbioc) takes this branch and writes Minimum.
            if (value == 0)
            {
                writer.WriteValue("Minimum");
                return;
            }
            if (value == zbioc.mrxol)
            {
                writer.WriteValue("Maximum");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Mirrors Write: Minimum for zero, Maximum for mrxol, and an exception for anything else.
        /// </summary>
        public static string ToXmlString(zbioc value)
        {
            if (value == 0)
                return "Minimum";
            if (value == zbioc.mrxol)
                return "Maximum";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Accepts exactly one value, the zero value of lyykn, which is rendered as ConversationTopic.
    /// Any nonzero value throws, whatever member it belongs to.
    /// </summary>
    internal class ConversationFieldConverter
    {
        /// <summary>
        /// The else branch is the only other path, so a nonzero value reaches the throw with
        /// nothing written.
        /// </summary>
        public static void Write(XmlWriter writer, lyykn value)
        {
            if (value == 0)
            {
                writer.WriteValue("ConversationTopic");
                return;
            }
            else
                throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Keeps the same single-value rule as Write, so both paths reject the same inputs.
        /// </summary>
        public static string ToXmlString(lyykn value)
        {
            if (value == 0)
                return "ConversationTopic";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps the zero value of hxxpc to Beginning and hxxpc.ipegu to End.
    /// </summary>
    internal class OffsetBasePointConverter
    {
        /// <summary>
        /// The zero test runs before the ipegu test. Either match returns at once, so at most one
        /// WriteValue call is made.
        /// </summary>
        public static void Write(XmlWriter writer, hxxpc value)
        {
            if (value == 0)
            {
                writer.WriteValue("Beginning");
                return;
            }
            if (value == hxxpc.ipegu)
            {
                writer.WriteValue("End");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Returns Beginning or End under the same tests as Write, and throws otherwise.
        /// </summary>
        public static string ToXmlString(hxxpc value)
        {
            if (value == 0)
                return "Beginning";
            if (value == hxxpc.ipegu)
                return "End";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }
    /// <summary>
    /// Maps wfshn.rhtcp, wfshn.tbqma and wfshn.mnnuu to CreateNew, Update and UpdateOrCreate.
    /// </summary>
    internal class CreateActionConverter
    {
        /// <summary>
        /// Each case returns straight after its single write. Control therefore never reaches the
        /// end of the method after a successful match, and only the default path throws.
        /// </summary>
        public static void Write(XmlWriter writer, wfshn value)
        {
            switch (value)
            {
                case wfshn.rhtcp:
                    writer.WriteValue("CreateNew");
                    return;
                case wfshn.tbqma:
                    writer.WriteValue("Update");
                    return;
                case wfshn.mnnuu:
                    writer.WriteValue("UpdateOrCreate");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Uses the same three cases as Write, returning the strings instead of writing them.
        /// </summary>
        public static string ToXmlString(wfshn value)
        {
            switch (value)
            {
                case wfshn.rhtcp:
                    return "CreateNew";
                case wfshn.tbqma:
                    return "Update";
                case wfshn.mnnuu:
                    return "UpdateOrCreate";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps hvnzf.khrme, hvnzf.bkdmv and hvnzf.okxyh to Day, Month and Total.
    /// </summary>
    internal class DurationPeriodConverter
    {
        /// <summary>
        /// Matches by named member, so the outcome does not depend on which member has the zero
        /// value. Any unlisted number goes to default.
        /// </summary>
        public static void Write(XmlWriter writer, hvnzf value)
        {
            switch (value)
            {
                case hvnzf.khrme:
                    writer.WriteValue("Day");
                    return;
                case hvnzf.bkdmv:
                    writer.WriteValue("Month");
                    return;
                case hvnzf.okxyh:
                    writer.WriteValue("Total");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns Day, Month or Total for the same members as Write, and throws for the rest.
        /// </summary>
        public static string ToXmlString(hvnzf value)
        {
            switch (value)
            {
                case hvnzf.khrme:
                    return "Day";
                case hvnzf.bkdmv:
                    return "Month";
                case hvnzf.okxyh:
                    return "Total";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the zero value of qmwoe to FilterByUser and qmwoe.cxohm to FilterByDate.
    /// </summary>
    internal class SearchFilterModeConverter
    {
        /// <summary>
        /// An unset qmwoe counts as zero, so it is written as FilterByUser rather than rejected.
        /// </summary>
        public static void Write(XmlWriter writer, qmwoe value)
        {
            if (value == 0)
            {
                writer.WriteValue("FilterByUser");
                return;
            }
            if (value == qmwoe.cxohm)
            {
                writer.WriteValue("FilterByDate");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Matches Write's two tests and their order, returning the text instead of writing it.
        /// </summary>
        public static string ToXmlString(qmwoe value)
        {
            if (value == 0)
                return "FilterByUser";
            if (value == qmwoe.cxohm)
                return "FilterByDate";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps nine grpvq members to fixed HR size labels, from HR48x48 up to HR648x648. For example,
    /// grpvq.crcca writes HR120x120.
    /// </summary>
    internal class UserPhotoSizeConverter
    {
        /// <summary>
        /// The size text is a literal per case and is not computed from any number. A new size
        /// therefore needs its own case here and in ToXmlString, or it lands in default and throws.
        /// </summary>
        public static void Write(XmlWriter writer, grpvq value)
        {
            switch (value)
            {
                case grpvq.agglo:
                    writer.WriteValue("HR48x48");
                    return;
                case grpvq.faqrz:
                    writer.WriteValue("HR64x64");
                    return;
                case grpvq.zepjn:
                    writer.WriteValue("HR96x96");
                    return;
                case grpvq.crcca:
                    writer.WriteValue("HR120x120");
                    return;
                case grpvq.ovqji:
                    writer.WriteValue("HR240x240");
                    return;
                case grpvq.qsxnp:
                    writer.WriteValue("HR360x360");
                    return;
                case grpvq.stehb:
                    writer.WriteValue("HR432x432");
                    return;
                case grpvq.omfxm:
                    writer.WriteValue("HR504x504");
                    return;
                case grpvq.hbweu:
                    writer.WriteValue("HR648x648");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same nine labels as Write, one literal per member.
        /// </summary>
        public static string ToXmlString(grpvq value)
        {
            switch (value)
            {
                case grpvq.agglo:
                    return "HR48x48";
                case grpvq.faqrz:
                    return "HR64x64";
                case grpvq.zepjn:
                    return "HR96x96";
                case grpvq.crcca:
                    return "HR120x120";
                case grpvq.ovqji:
                    return "HR240x240";
                case grpvq.qsxnp:
                    return "HR360x360";
                case grpvq.stehb:
                    return "HR432x432";
                case grpvq.omfxm:
                    return "HR504x504";
                case grpvq.hbweu:
                    return "HR648x648";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps ixzkc.lnrtg, ixzkc.rxpja, ixzkc.mhvuf and ixzkc.afnvx to NoReason,
    /// OutlookClientPerformance, OWAClientPerformance and MobileClientPerformance.
    /// </summary>
    internal class PerformanceReasonConverter
    {
        /// <summary>
        /// NoReason is an ordinary case here, with no zero-value shortcut, so which member maps to
        /// it is fixed by name alone.
        /// </summary>
        public static void Write(XmlWriter writer, ixzkc value)
        {
            switch (value)
            {
                case ixzkc.lnrtg:
                    writer.WriteValue("NoReason");
                    return;
                case ixzkc.rxpja:
                    writer.WriteValue("OutlookClientPerformance");
                    return;
                case ixzkc.mhvuf:
                    writer.WriteValue("OWAClientPerformance");
                    return;
                case ixzkc.afnvx:
                    writer.WriteValue("MobileClientPerformance");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the four strings that Write emits, under the same member cases.
        /// </summary>
        public static string ToXmlString(ixzkc value)
        {
            switch (value)
            {
                case ixzkc.lnrtg:
                    return "NoReason";
                case ixzkc.rxpja:
                    return "OutlookClientPerformance";
                case ixzkc.mhvuf:
                    return "OWAClientPerformance";
                case ixzkc.afnvx:
                    return "MobileClientPerformance";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps four ffjje members to TreeOrderAscending, TreeOrderDescending, DateOrderAscending and
    /// DateOrderDescending.
    /// </summary>
    internal class ConversationSortOrderConverter
    {
        /// <summary>
        /// Every member gets its own complete spelling; no order or direction part is built up
        /// separately. For example, ffjje.nlfir always yields DateOrderAscending.
        /// </summary>
        public static void Write(XmlWriter writer, ffjje value)
        {
            switch (value)
            {
                case ffjje.igitp:
                    writer.WriteValue("TreeOrderAscending");
                    return;
                case ffjje.sirtq:
                    writer.WriteValue("TreeOrderDescending");
                    return;
                case ffjje.nlfir:
                    writer.WriteValue("DateOrderAscending");
                    return;
                case ffjje.pahkn:
                    writer.WriteValue("DateOrderDescending");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four spellings as Write and throws for unlisted values.
        /// </summary>
        public static string ToXmlString(ffjje value)
        {
            switch (value)
            {
                case ffjje.igitp:
                    return "TreeOrderAscending";
                case ffjje.sirtq:
                    return "TreeOrderDescending";
                case ffjje.nlfir:
                    return "DateOrderAscending";
                case ffjje.pahkn:
                    return "DateOrderDescending";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the zero value of orpqf to Previous and orpqf.ktwqe to Next.
    /// </summary>
    internal class NavigationDirectionConverter
    {
        /// <summary>
        /// A default(orpqf) passes the zero test and is written as Previous. Only ktwqe produces
        /// Next.
        /// </summary>
        public static void Write(XmlWriter writer, orpqf value)
        {
            if (value == 0)
            {
                writer.WriteValue("Previous");
                return;
            }
            if (value == orpqf.ktwqe)
            {
                writer.WriteValue("Next");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Uses the same zero-then-ktwqe tests as Write.
        /// </summary>
        public static string ToXmlString(orpqf value)
        {
            if (value == 0)
                return "Previous";
            if (value == orpqf.ktwqe)
                return "Next";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps xweav.odcaz, xweav.kgsto and xweav.snsrg to Create, Update and Remove. The text Update
    /// is also produced by the create-action converter for a different enum, so a spelling alone
    /// does not tell which enum it came from.
    /// </summary>
    internal class ChangeActionConverter
    {
        /// <summary>
        /// Matches by member name and returns after the one write. Any other xweav value is refused
        /// in default.
        /// </summary>
        public static void Write(XmlWriter writer, xweav value)
        {
            switch (value)
            {
                case xweav.odcaz:
                    writer.WriteValue("Create");
                    return;
                case xweav.kgsto:
                    writer.WriteValue("Update");
                    return;
                case xweav.snsrg:
                    writer.WriteValue("Remove");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns Create, Update or Remove for the same three members.
        /// </summary>
        public static string ToXmlString(xweav value)
        {
            switch (value)
            {
                case xweav.odcaz:
                    return "Create";
                case xweav.kgsto:
                    return "Update";
                case xweav.snsrg:
                    return "Remove";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps twelve wivee members to fixed category names, from Email to Rssfeeds.
    /// </summary>
    internal class ItemKindConverter
    {
        /// <summary>
        /// The literals are emitted exactly as written, casing included, such as Im and Rssfeeds.
        /// Altering a letter changes the output text.
        /// </summary>
        public static void Write(XmlWriter writer, wivee value)
        {
            switch (value)
            {
                case wivee.wdtth:
                    writer.WriteValue("Email");
                    return;
                case wivee.cswnj:
                    writer.WriteValue("Meetings");
                    return;
                case wivee.wypxb:
                    writer.WriteValue("Tasks");
                    return;
                case wivee.snufj:
                    writer.WriteValue("Notes");
                    return;
                case wivee.wmmxv:
                    writer.WriteValue("Docs");
                    return;
                case wivee.msotm:
                    writer.WriteValue("Journals");
                    return;
                case wivee.cdcxy:
                    writer.WriteValue("Contacts");
                    return;
                case wivee.arngj:
                    writer.WriteValue("Im");
                    return;
                case wivee.qdtpp:
                    writer.WriteValue("Voicemail");
                    return;
                case wivee.vvudp:
                    writer.WriteValue("Faxes");
                    return;
                case wivee.rwsgn:
                    writer.WriteValue("Posts");
                    return;
                case wivee.kqwyv:
                    writer.WriteValue("Rssfeeds");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the twelve names that Write emits, with identical spelling and casing.
        /// </summary>
        public static string ToXmlString(wivee value)
        {
            switch (value)
            {
                case wivee.wdtth:
                    return "Email";
                case wivee.cswnj:
                    return "Meetings";
                case wivee.wypxb:
                    return "Tasks";
                case wivee.snufj:
                    return "Notes";
                case wivee.wmmxv:
                    return "Docs";
                case wivee.msotm:
                    return "Journals";
                case wivee.cdcxy:
                    return "Contacts";
                case wivee.arngj:
                    return "Im";
                case wivee.qdtpp:
                    return "Voicemail";
                case wivee.vvudp:
                    return "Faxes";
                case wivee.rwsgn:
                    return "Posts";
                case wivee.kqwyv:
                    return "Rssfeeds";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the zero value of cvvie to Summary and cvvie.rbpky to RecipientPath.
    /// </summary>
    internal class TrackingReportTemplateConverter
    {
        /// <summary>
        /// An unset cvvie counts as zero here and comes out as Summary.
        /// </summary>
        public static void Write(XmlWriter writer, cvvie value)
        {
            if (value == 0)
            {
                writer.WriteValue("Summary");
                return;
            }
            if (value == cvvie.rbpky)
            {
                writer.WriteValue("RecipientPath");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Follows Write's two tests in the same order and throws for anything else.
        /// </summary>
        public static string ToXmlString(cvvie value)
        {
            if (value == 0)
                return "Summary";
            if (value == cvvie.rbpky)
                return "RecipientPath";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps vrlud.pragk, vrlud.hlgkk, vrlud.xehgf and vrlud.thgai to MailTips,
    /// UnifiedMessagingConfiguration, ProtectionRules and PolicyNudges.
    /// </summary>
    internal class ServiceConfigurationConverter
    {
        /// <summary>
        /// Writes exactly one of the four names per call. There is no combining, so a value made by
        /// OR-ing members reaches default and throws unless it equals one of the listed members.
        /// </summary>
        public static void Write(XmlWriter writer, vrlud value)
        {
            switch (value)
            {
                case vrlud.pragk:
                    writer.WriteValue("MailTips");
                    return;
                case vrlud.hlgkk:
                    writer.WriteValue("UnifiedMessagingConfiguration");
                    return;
                case vrlud.xehgf:
                    writer.WriteValue("ProtectionRules");
                    return;
                case vrlud.thgai:
                    writer.WriteValue("PolicyNudges");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four names as Write for the same members.
        /// </summary>
        public static string ToXmlString(vrlud value)
        {
            switch (value)
            {
                case vrlud.pragk:
                    return "MailTips";
                case vrlud.hlgkk:
                    return "UnifiedMessagingConfiguration";
                case vrlud.xehgf:
                    return "ProtectionRules";
                case vrlud.thgai:
                    return "PolicyNudges";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps jwwpt.fsqsq, jwwpt.zgong and jwwpt.xtala to All, Current and Old.
    /// </summary>
    internal class VersionScopeConverter
    {
        /// <summary>
        /// Matching is by member, so which of the three carries the zero value has no bearing on
        /// the output.
        /// </summary>
        public static void Write(XmlWriter writer, jwwpt value)
        {
            switch (value)
            {
                case jwwpt.fsqsq:
                    writer.WriteValue("All");
                    return;
                case jwwpt.zgong:
                    writer.WriteValue("Current");
                    return;
                case jwwpt.xtala:
                    writer.WriteValue("Old");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns All, Current or Old, keeping Write's cases.
        /// </summary>
        public static string ToXmlString(jwwpt value)
        {
            switch (value)
            {
                case jwwpt.fsqsq:
                    return "All";
                case jwwpt.zgong:
                    return "Current";
                case jwwpt.xtala:
                    return "Old";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps ijsso.lyupj, ijsso.umrxn, ijsso.ajaqi and ijsso.vdeto to Active, Closed, Unlinked and
    /// PendingDelete.
    /// </summary>
    internal class LinkStatusConverter
    {
        /// <summary>
        /// Any ijsso value outside these four members is rejected before writing.
        /// </summary>
        public static void Write(XmlWriter writer, ijsso value)
        {
            switch (value)
            {
                case ijsso.lyupj:
                    writer.WriteValue("Active");
                    return;
                case ijsso.umrxn:
                    writer.WriteValue("Closed");
                    return;
                case ijsso.ajaqi:
                    writer.WriteValue("Unlinked");
                    return;
                case ijsso.vdeto:
                    writer.WriteValue("PendingDelete");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four status names as Write.
        /// </summary>
        public static string ToXmlString(ijsso value)
        {
            switch (value)
            {
                case ijsso.lyupj:
                    return "Active";
                case ijsso.umrxn:
                    return "Closed";
                case ijsso.ajaqi:
                    return "Unlinked";
                case ijsso.vdeto:
                    return "PendingDelete";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Mixes matching by number and by member: integers 1, 2 and 4 map to Id, Dictionary and
    /// XmlData, and the members ielrx.nfzjm and ielrx.kejha map to BinaryData and All.
    /// </summary>
    internal class UserConfigurationPropertiesConverter
    {
        public static void Write(XmlWriter writer, ielrx value)
        {
            // The switch tests the underlying int, so 1, 2 and 4 are caught by number whatever
            // members carry them. For example, (ielrx)2 writes Dictionary.
            switch ((int)value)
            {
                case 1:
                    writer.WriteValue("Id");
                    return;
                case 2:
                    writer.WriteValue("Dictionary");
                    return;
                case 4:
                    writer.WriteValue("XmlData");
                    return;
            }
            // Reached only when the integer is not 1, 2 or 4. If nfzjm or kejha had one of those
            // numbers, the switch would win and these branches would never fire for it.
            if (value == ielrx.nfzjm)
            {
                writer.WriteValue("BinaryData");
                return;
            }
            if (value == ielrx.kejha)
            {
                writer.WriteValue("All");
                return;
            }
            // A value such as integer 3 misses the switch and is accepted only if it equals nfzjm
            // or kejha. Otherwise it throws with nothing written.
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Runs the same numeric switch and then the same two member checks, in the same order as
        /// Write, so both paths agree on every input.
        /// </summary>
        public static string ToXmlString(ielrx value)
        {
            switch ((int)value)
            {
                case 1:
                    return "Id";
                case 2:
                    return "Dictionary";
                case 4:
                    return "XmlData";
            }
            if (value == ielrx.nfzjm)
                return "BinaryData";
            if (value == ielrx.kejha)
                return "All";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps the zero value of rtulg to Calendar and rtulg.nntts to Contacts.
    /// </summary>
    internal class SharingFolderTypeConverter
    {
        /// <summary>
        /// default(rtulg) passes the zero test and is written as Calendar.
        /// </summary>
        public static void Write(XmlWriter writer, rtulg value)
        {
            if (value == 0)
            {
                writer.WriteValue("Calendar");
                return;
            }
            if (value == rtulg.nntts)
            {
                writer.WriteValue("Contacts");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Returns Calendar or Contacts under Write's tests.
        /// </summary>
        public static string ToXmlString(rtulg value)
        {
            if (value == 0)
                return "Calendar";
            if (value == rtulg.nntts)
                return "Contacts";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps the zero value of ptuei to NormalItems and ptuei.rjfvw to NormalAndAssociatedItems.
    /// </summary>
    internal class ItemScopeConverter
    {
        /// <summary>
        /// The zero test comes first, so an unset ptuei is written as NormalItems.
        /// </summary>
        public static void Write(XmlWriter writer, ptuei value)
        {
            if (value == 0)
            {
                writer.WriteValue("NormalItems");
                return;
            }
            if (value == ptuei.rjfvw)
            {
                writer.WriteValue("NormalAndAssociatedItems");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Returns the same two strings as Write and throws for other values.
        /// </summary>
        public static string ToXmlString(ptuei value)
        {
            if (value == 0)
                return "NormalItems";
            if (value == ptuei.rjfvw)
                return "NormalAndAssociatedItems";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps vtmqh.rwfeg, vtmqh.djuao, vtmqh.grcma and vtmqh.gdlel to ActiveDirectory,
    /// ActiveDirectoryContacts, Contacts and ContactsActiveDirectory. The last two pairs differ
    /// only in word order, so swapping the cases would change which member gets which text.
    /// </summary>
    internal class ResolveNamesSearchScopeConverter
    {
        /// <summary>
        /// Writes one of the four names by member match. Any other value throws before any output.
        /// </summary>
        public static void Write(XmlWriter writer, vtmqh value)
        {
            switch (value)
            {
                case vtmqh.rwfeg:
                    writer.WriteValue("ActiveDirectory");
                    return;
                case vtmqh.djuao:
                    writer.WriteValue("ActiveDirectoryContacts");
                    return;
                case vtmqh.grcma:
                    writer.WriteValue("Contacts");
                    return;
                case vtmqh.gdlel:
                    writer.WriteValue("ContactsActiveDirectory");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Keeps the same member-to-text pairs as Write, including the word order in the combined
        /// names.
        /// </summary>
        public static string ToXmlString(vtmqh value)
        {
            switch (value)
            {
                case vtmqh.rwfeg:
                    return "ActiveDirectory";
                case vtmqh.djuao:
                    return "ActiveDirectoryContacts";
                case vtmqh.grcma:
                    return "Contacts";
                case vtmqh.gdlel:
                    return "ContactsActiveDirectory";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps the zero value of yohzz to Shallow and yohzz.khbmx to Deep.
    /// </summary>
    internal class FolderTraversalConverter
    {
        /// <summary>
        /// An unset yohzz takes the zero branch and is written as Shallow.
        /// </summary>
        public static void Write(XmlWriter writer, yohzz value)
        {
            if (value == 0)
            {
                writer.WriteValue("Shallow");
                return;
            }
            if (value == yohzz.khbmx)
            {
                writer.WriteValue("Deep");
                return;
            }
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }

        /// <summary>
        /// Returns Shallow or Deep under the same tests as Write.
        /// </summary>
        public static string ToXmlString(yohzz value)
        {
            if (value == 0)
                return "Shallow";
            if (value == yohzz.khbmx)
                return "Deep";
            throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
        }
    }

    /// <summary>
    /// Maps ten xfnpq members to view filter names, from All through Clutter. For example,
    /// xfnpq.ahans writes ToOrCcMe.
    /// </summary>
    internal class ViewFilterConverter
    {
        /// <summary>
        /// Each call writes a single name. A combined xfnpq value that matches no listed member
        /// ends in default and throws.
        /// </summary>
        public static void Write(XmlWriter writer, xfnpq value)
        {
            switch (value)
            {
                case xfnpq.ailyp:
                    writer.WriteValue("All");
                    return;
                case xfnpq.llsoa:
                    writer.WriteValue("Flagged");
                    return;
                case xfnpq.msudd:
                    writer.WriteValue("HasAttachment");
                    return;
                case xfnpq.ahans:
                    writer.WriteValue("ToOrCcMe");
                    return;
                case xfnpq.sqnvl:
                    writer.WriteValue("Unread");
                    return;
                case xfnpq.uutzd:
                    writer.WriteValue("TaskActive");
                    return;
                case xfnpq.mjkwe:
                    writer.WriteValue("TaskOverdue");
                    return;
                case xfnpq.gdqco:
                    writer.WriteValue("TaskCompleted");
                    return;
                case xfnpq.fiwwt:
                    writer.WriteValue("NoClutter");
                    return;
                case xfnpq.embgv:
                    writer.WriteValue("Clutter");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the ten names that Write emits for the same members.
        /// </summary>
        public static string ToXmlString(xfnpq value)
        {
            switch (value)
            {
                case xfnpq.ailyp:
                    return "All";
                case xfnpq.llsoa:
                    return "Flagged";
                case xfnpq.msudd:
                    return "HasAttachment";
                case xfnpq.ahans:
                    return "ToOrCcMe";
                case xfnpq.sqnvl:
                    return "Unread";
                case xfnpq.uutzd:
                    return "TaskActive";
                case xfnpq.mjkwe:
                    return "TaskOverdue";
                case xfnpq.gdqco:
                    return "TaskCompleted";
                case xfnpq.fiwwt:
                    return "NoClutter";
                case xfnpq.embgv:
                    return "Clutter";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Maps mnjyy.lndiw, mnjyy.npliq and mnjyy.wociy to Shallow, SoftDeleted and Associated.
    /// Shallow here is chosen by member match, unlike the folder converter, where it comes from the
    /// zero value.
    /// </summary>
    internal class ItemTraversalConverter
    {
        /// <summary>
        /// Any mnjyy value other than these three is rejected in default, and the writer is left
        /// untouched.
        /// </summary>
        public static void Write(XmlWriter writer, mnjyy value)
        {
            switch (value)
            {
                case mnjyy.lndiw:
                    writer.WriteValue("Shallow");
                    return;
                case mnjyy.npliq:
                    writer.WriteValue("SoftDeleted");
                    return;
                case mnjyy.wociy:
                    writer.WriteValue("Associated");
                    return;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns Shallow, SoftDeleted or Associated for the same members as Write.
        /// </summary>
        public static string ToXmlString(mnjyy value)
        {
            switch (value)
            {
                case mnjyy.lndiw:
                    return "Shallow";
                case mnjyy.npliq:
                    return "SoftDeleted";
                case mnjyy.wociy:
                    return "Associated";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
