/*
 * Maps a set of internal enum types to fixed text names for XML output. Each class pairs a Write
 * method, which emits the name through XmlWriter.WriteValue at the writer's current position, with
 * a GetName method that returns the same name as a string. Every member is static and there are no
 * fields, so no state is shared and no call order is needed. Any value a switch does not list,
 * such as an integer cast to the enum, reaches the default branch and throws
 * ArgumentOutOfRangeException for parameter "value". Its message is built by bhyyi.koaov from a
 * template and the boxed value.
 */
using System;
using System.Xml;

namespace alvodor
{

	/// <summary>
	/// Serializes bsgam values with ten named members, each written as a type label such as
	/// "Integer32" or "StringArray". The two methods hold identical mappings. A member added to
	/// bsgam has to be added to both switches, or only the method that lacks it will throw for it.
	/// </summary>
	internal class DictionaryEntryTypeSerializer {
		/// <summary>
		/// Writes the label as typed text through WriteValue(string), so the writer must already be
		/// inside an element or attribute that can take content. The writer is only touched after a
		/// case matches, so an unlisted value throws ArgumentOutOfRangeException even with a null
		/// writer, while a listed value with a null writer fails on the call.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, bsgam value) {
			switch (value) {
			case bsgam.xsebe:
				writer.WriteValue("DateTime");
				break;
			case bsgam.pulxx:
				writer.WriteValue("Boolean");
				break;
			case bsgam.xdafd:
				writer.WriteValue("Byte");
				break;
			case bsgam.gvylm:
				writer.WriteValue("String");
				break;
			case bsgam.aainb:
				writer.WriteValue("Integer32");
				break;
			case bsgam.ogcqi:
				writer.WriteValue("UnsignedInteger32");
				break;
			case bsgam.hvptw:
				writer.WriteValue("Integer64");
				break;
			case bsgam.nqcpb:
				writer.WriteValue("UnsignedInteger64");
				break;
			case bsgam.akycy:
				writer.WriteValue("StringArray");
				break;
			case bsgam.ysknt:
				writer.WriteValue("ByteArray");
				break;
			default:
				// The default branch runs before anything is written, so on failure the writer's
				// output is left unchanged. The exception carries "value" as the parameter name
				// and the offending value boxed as object for the message.
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// Returns the same text Write would emit, without needing a writer. For example,
		/// GetName(bsgam.hvptw) yields "Integer64", and Write(writer, bsgam.hvptw) writes exactly
		/// those nine characters.
		/// </summary>
		public static string GetName(bsgam value) {
			switch (value) {
			case bsgam.xsebe:
				return "DateTime";
			case bsgam.pulxx:
				return "Boolean";
			case bsgam.xdafd:
				return "Byte";
			case bsgam.gvylm:
				return "String";
			case bsgam.aainb:
				return "Integer32";
			case bsgam.ogcqi:
				return "UnsignedInteger32";
			case bsgam.hvptw:
				return "Integer64";
			case bsgam.nqcpb:
				return "UnsignedInteger64";
			case bsgam.akycy:
				return "StringArray";
			case bsgam.ysknt:
				return "ByteArray";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes llyxw, five members naming failure outcomes. The strings are long multiword
	/// tokens and must match character for character, including the uppercase STS in
	/// "CannotObtainTokenFromSTS".
	/// </summary>
	internal class FederatedDirectoryLookupErrorSerializer {
		public static void Write(System.Xml.XmlWriter writer, llyxw value) {
			switch (value) {
			case llyxw.ymehw:
				writer.WriteValue("OtherError");
				break;
			case llyxw.vwncf:
				writer.WriteValue("RecipientOrganizationNotFederated");
				break;
			case llyxw.pbmwc:
				writer.WriteValue("CannotObtainTokenFromSTS");
				break;
			case llyxw.wrolj:
				writer.WriteValue("SystemPolicyBlocksSharingWithThisRecipient");
				break;
			case llyxw.svkkt:
				writer.WriteValue("RecipientOrganizationFederatedWithUnknownTokenIssuer");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// Mirrors Write case for case; for example, llyxw.ymehw gives "OtherError". Neither method
		/// calls the other, so keeping both switches aligned is left to whoever edits them.
		/// </summary>
		public static string GetName(llyxw value) {
			switch (value) {
			case llyxw.ymehw:
				return "OtherError";
			case llyxw.vwncf:
				return "RecipientOrganizationNotFederated";
			case llyxw.pbmwc:
				return "CannotObtainTokenFromSTS";
			case llyxw.wrolj:
				return "SystemPolicyBlocksSharingWithThisRecipient";
			case llyxw.svkkt:
				return "RecipientOrganizationFederatedWithUnknownTokenIssuer";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes itokc with just two handled members, "Default" and "Anonymous". Any integer cast
	/// to itokc that equals neither member throws.
	/// </summary>
	internal class AuthenticatorTypeSerializer {
		public static void Write(System.Xml.XmlWriter writer, itokc value) {
			switch (value) {
			case itokc.idmte:
				writer.WriteValue("Default");
				break;
			case itokc.ydrjk:
				writer.WriteValue("Anonymous");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(itokc.ydrjk) returns "Anonymous", the same text Write sends to the writer for
		/// that member.
		/// </summary>
		public static string GetName(itokc value) {
			switch (value) {
			case itokc.idmte:
				return "Default";
			case itokc.ydrjk:
				return "Anonymous";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes ziqbd with five levels. It shares "None", "Editor", "Reviewer" and "Author" with
	/// dulbx and xeodo, so the written text alone does not show which type produced it; only the
	/// field's declared type does.
	/// </summary>
	internal class CalendarPermissionLevelSerializer {
		public static void Write(System.Xml.XmlWriter writer, ziqbd value) {
			switch (value) {
			case ziqbd.qsklg:
				writer.WriteValue("None");
				break;
			case ziqbd.nveuw:
				writer.WriteValue("Editor");
				break;
			case ziqbd.vtewg:
				writer.WriteValue("Reviewer");
				break;
			case ziqbd.qocmy:
				writer.WriteValue("Author");
				break;
			case ziqbd.fbqtn:
				writer.WriteValue("Custom");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// For example, GetName(ziqbd.fbqtn) returns "Custom", the same text that dulbx.xceel and
		/// xeodo.ocadb produce in their own serializers.
		/// </summary>
		public static string GetName(ziqbd value) {
			switch (value) {
			case ziqbd.qsklg:
				return "None";
			case ziqbd.nveuw:
				return "Editor";
			case ziqbd.vtewg:
				return "Reviewer";
			case ziqbd.qocmy:
				return "Author";
			case ziqbd.fbqtn:
				return "Custom";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes ffagp, four members. The cases appear in the same order in Write and GetName, so
	/// comparing the two side by side shows any missing entry.
	/// </summary>
	internal class DeliverMeetingRequestsSerializer {
		public static void Write(System.Xml.XmlWriter writer, ffagp value) {
			switch (value) {
			case ffagp.mxles:
				writer.WriteValue("DelegatesOnly");
				break;
			case ffagp.mhylk:
				writer.WriteValue("DelegatesAndMe");
				break;
			case ffagp.lyjqx:
				writer.WriteValue("DelegatesAndSendInformationToMe");
				break;
			case ffagp.ssseg:
				writer.WriteValue("NoForward");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(ffagp.lyjqx) returns "DelegatesAndSendInformationToMe"; the longer names share
		/// the "DelegatesAnd" prefix, so each literal must be checked in full.
		/// </summary>
		public static string GetName(ffagp value) {
			switch (value) {
			case ffagp.mxles:
				return "DelegatesOnly";
			case ffagp.mhylk:
				return "DelegatesAndMe";
			case ffagp.lyjqx:
				return "DelegatesAndSendInformationToMe";
			case ffagp.ssseg:
				return "NoForward";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes bioth, six identifier formats. "EwsLegacyId" and "EwsId" differ only by the
	/// Legacy infix, so an edit meant for one string must not be applied to the other.
	/// </summary>
	internal class IdFormatSerializer {
		public static void Write(System.Xml.XmlWriter writer, bioth value) {
			switch (value) {
			case bioth.ekggp:
				writer.WriteValue("EwsLegacyId");
				break;
			case bioth.vbkbo:
				writer.WriteValue("EwsId");
				break;
			case bioth.cxewk:
				writer.WriteValue("EntryId");
				break;
			case bioth.nmfhj:
				writer.WriteValue("HexEntryId");
				break;
			case bioth.yocgu:
				writer.WriteValue("StoreId");
				break;
			case bioth.twkea:
				writer.WriteValue("OwaId");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(bioth.nmfhj) returns "HexEntryId", which is distinct from the "EntryId" returned
		/// for bioth.cxewk.
		/// </summary>
		public static string GetName(bioth value) {
			switch (value) {
			case bioth.ekggp:
				return "EwsLegacyId";
			case bioth.vbkbo:
				return "EwsId";
			case bioth.cxewk:
				return "EntryId";
			case bioth.nmfhj:
				return "HexEntryId";
			case bioth.yocgu:
				return "StoreId";
			case bioth.twkea:
				return "OwaId";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes odmgq, four change kinds. "Create", "Delete" and "Update" are the same strings
	/// cfbfn uses, while "ReadFlagChange" appears only here.
	/// </summary>
	internal class ItemChangeTypeSerializer {
		public static void Write(System.Xml.XmlWriter writer, odmgq value) {
			switch (value) {
			case odmgq.kozrb:
				writer.WriteValue("Create");
				break;
			case odmgq.xzqlk:
				writer.WriteValue("Delete");
				break;
			case odmgq.jkrzj:
				writer.WriteValue("ReadFlagChange");
				break;
			case odmgq.kixkx:
				writer.WriteValue("Update");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(odmgq value) {
			switch (value) {
			case odmgq.kozrb:
				return "Create";
			case odmgq.xzqlk:
				return "Delete";
			case odmgq.jkrzj:
				return "ReadFlagChange";
			case odmgq.kixkx:
				return "Update";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes abunp, four detail scopes running from "None" to "FullDetails". "FullDetails" is
	/// also the text that oocxx.mhhpb maps to.
	/// </summary>
	internal class MeetingRequestsDeliveryScopeSerializer {
		public static void Write(System.Xml.XmlWriter writer, abunp value) {
			switch (value) {
			case abunp.whmff:
				writer.WriteValue("None");
				break;
			case abunp.kvqvn:
				writer.WriteValue("TimeOnly");
				break;
			case abunp.wccnb:
				writer.WriteValue("TimeAndSubjectAndLocation");
				break;
			case abunp.majkz:
				writer.WriteValue("FullDetails");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(abunp.wccnb) returns "TimeAndSubjectAndLocation". The text starts with
		/// "TimeAnd", whereas dulbx's similar level is written as
		/// "FreeBusyTimeAndSubjectAndLocation".
		/// </summary>
		public static string GetName(abunp value) {
			switch (value) {
			case abunp.whmff:
				return "None";
			case abunp.kvqvn:
				return "TimeOnly";
			case abunp.wccnb:
				return "TimeAndSubjectAndLocation";
			case abunp.majkz:
				return "FullDetails";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes dulbx, the largest mapping in the file with twelve members. Ten of its strings
	/// match xeodo's set. The two free/busy levels have no counterpart among xeodo's names, so text
	/// written from dulbx.vlgwn or dulbx.jkemf cannot be matched to any xeodo member.
	/// </summary>
	internal class PermissionLevelSerializer {
		public static void Write(System.Xml.XmlWriter writer, dulbx value) {
			switch (value) {
			case dulbx.ydimc:
				writer.WriteValue("None");
				break;
			case dulbx.wurfg:
				writer.WriteValue("Owner");
				break;
			case dulbx.exaqj:
				writer.WriteValue("PublishingEditor");
				break;
			case dulbx.nyabf:
				writer.WriteValue("Editor");
				break;
			case dulbx.dyjds:
				writer.WriteValue("PublishingAuthor");
				break;
			case dulbx.ltkqm:
				writer.WriteValue("Author");
				break;
			case dulbx.gzzpq:
				writer.WriteValue("NoneditingAuthor");
				break;
			case dulbx.msivw:
				writer.WriteValue("Reviewer");
				break;
			case dulbx.vmdrc:
				writer.WriteValue("Contributor");
				break;
			case dulbx.vlgwn:
				writer.WriteValue("FreeBusyTimeOnly");
				break;
			case dulbx.jkemf:
				writer.WriteValue("FreeBusyTimeAndSubjectAndLocation");
				break;
			case dulbx.xceel:
				writer.WriteValue("Custom");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// Returned names keep their exact casing. For example, dulbx.gzzpq gives
		/// "NoneditingAuthor" with a lowercase e after None, and dulbx.jkemf gives the 33-character
		/// "FreeBusyTimeAndSubjectAndLocation".
		/// </summary>
		public static string GetName(dulbx value) {
			switch (value) {
			case dulbx.ydimc:
				return "None";
			case dulbx.wurfg:
				return "Owner";
			case dulbx.exaqj:
				return "PublishingEditor";
			case dulbx.nyabf:
				return "Editor";
			case dulbx.dyjds:
				return "PublishingAuthor";
			case dulbx.ltkqm:
				return "Author";
			case dulbx.gzzpq:
				return "NoneditingAuthor";
			case dulbx.msivw:
				return "Reviewer";
			case dulbx.vmdrc:
				return "Contributor";
			case dulbx.vlgwn:
				return "FreeBusyTimeOnly";
			case dulbx.jkemf:
				return "FreeBusyTimeAndSubjectAndLocation";
			case dulbx.xceel:
				return "Custom";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes sdikl with three scopes: "None", "Owned" and "All".
	/// </summary>
	internal class ProposalStaleReminderScopeSerializer {
		public static void Write(System.Xml.XmlWriter writer, sdikl value) {
			switch (value) {
			case sdikl.wuhdk:
				writer.WriteValue("None");
				break;
			case sdikl.huatq:
				writer.WriteValue("Owned");
				break;
			case sdikl.ymepc:
				writer.WriteValue("All");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(sdikl value) {
			switch (value) {
			case sdikl.wuhdk:
				return "None";
			case sdikl.huatq:
				return "Owned";
			case sdikl.ymepc:
				return "All";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes oocxx, which has only two members. Its "None" and "FullDetails" are the first and
	/// last names of abunp's set, without the two middle ones.
	/// </summary>
	internal class ProposedStartEndTimeDisplayModeSerializer {
		public static void Write(System.Xml.XmlWriter writer, oocxx value) {
			switch (value) {
			case oocxx.vazad:
				writer.WriteValue("None");
				break;
			case oocxx.mhhpb:
				writer.WriteValue("FullDetails");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(oocxx.vazad) returns "None"; any other oocxx value besides mhhpb throws.
		/// </summary>
		public static string GetName(oocxx value) {
			switch (value) {
			case oocxx.vazad:
				return "None";
			case oocxx.mhhpb:
				return "FullDetails";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes xeodo, ten members listed in the same order as dulbx but without the two
	/// free/busy entries. After "Contributor" the case positions therefore differ: xeodo.ocadb maps
	/// to "Custom" where dulbx has "FreeBusyTimeOnly" in that slot.
	/// </summary>
	internal class PublicFolderPermissionLevelSerializer {
		public static void Write(System.Xml.XmlWriter writer, xeodo value) {
			switch (value) {
			case xeodo.znuhh:
				writer.WriteValue("None");
				break;
			case xeodo.edkfu:
				writer.WriteValue("Owner");
				break;
			case xeodo.gdoox:
				writer.WriteValue("PublishingEditor");
				break;
			case xeodo.zurhc:
				writer.WriteValue("Editor");
				break;
			case xeodo.brncf:
				writer.WriteValue("PublishingAuthor");
				break;
			case xeodo.dmnru:
				writer.WriteValue("Author");
				break;
			case xeodo.upejs:
				writer.WriteValue("NoneditingAuthor");
				break;
			case xeodo.zkcmt:
				writer.WriteValue("Reviewer");
				break;
			case xeodo.qxmdx:
				writer.WriteValue("Contributor");
				break;
			case xeodo.ocadb:
				writer.WriteValue("Custom");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(xeodo value) {
			switch (value) {
			case xeodo.znuhh:
				return "None";
			case xeodo.edkfu:
				return "Owner";
			case xeodo.gdoox:
				return "PublishingEditor";
			case xeodo.zurhc:
				return "Editor";
			case xeodo.brncf:
				return "PublishingAuthor";
			case xeodo.dmnru:
				return "Author";
			case xeodo.upejs:
				return "NoneditingAuthor";
			case xeodo.zkcmt:
				return "Reviewer";
			case xeodo.qxmdx:
				return "Contributor";
			case xeodo.ocadb:
				return "Custom";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes fjncu, five matching modes from "FullString" to "ExactPhrase".
	/// </summary>
	internal class ContainmentModeSerializer {
		public static void Write(System.Xml.XmlWriter writer, fjncu value) {
			switch (value) {
			case fjncu.mdpau:
				writer.WriteValue("FullString");
				break;
			case fjncu.pfuyg:
				writer.WriteValue("Prefixed");
				break;
			case fjncu.zxppa:
				writer.WriteValue("Substring");
				break;
			case fjncu.rybcs:
				writer.WriteValue("PrefixOnWords");
				break;
			case fjncu.pyhjb:
				writer.WriteValue("ExactPhrase");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(fjncu.rybcs) returns "PrefixOnWords", while fjncu.pfuyg returns the shorter
		/// "Prefixed".
		/// </summary>
		public static string GetName(fjncu value) {
			switch (value) {
			case fjncu.mdpau:
				return "FullString";
			case fjncu.pfuyg:
				return "Prefixed";
			case fjncu.zxppa:
				return "Substring";
			case fjncu.rybcs:
				return "PrefixOnWords";
			case fjncu.pyhjb:
				return "ExactPhrase";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes dfmxd, eight comparison settings, each written as one combined name. Every
	/// combination is its own member with its own literal, so Write never joins names itself. The
	/// literals do not follow one pattern: "IgnoreCaseAndNonSpacingCharacters" spells out
	/// NonSpacingCharacters, while the Loose combinations use "NonSpace".
	/// </summary>
	internal class ContainmentComparisonSerializer {
		public static void Write(System.Xml.XmlWriter writer, dfmxd value) {
			switch (value) {
			case dfmxd.vsaky:
				writer.WriteValue("Exact");
				break;
			case dfmxd.ghhwy:
				writer.WriteValue("IgnoreCase");
				break;
			case dfmxd.owybk:
				writer.WriteValue("IgnoreNonSpacingCharacters");
				break;
			case dfmxd.rullv:
				writer.WriteValue("Loose");
				break;
			case dfmxd.pajzl:
				writer.WriteValue("IgnoreCaseAndNonSpacingCharacters");
				break;
			case dfmxd.tsdsz:
				writer.WriteValue("LooseAndIgnoreCase");
				break;
			case dfmxd.djvtw:
				writer.WriteValue("LooseAndIgnoreNonSpace");
				break;
			case dfmxd.vlqza:
				writer.WriteValue("LooseAndIgnoreCaseAndIgnoreNonSpace");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(dfmxd.vlqza) returns "LooseAndIgnoreCaseAndIgnoreNonSpace". At 35 characters, it
		/// is the longest string in this class.
		/// </summary>
		public static string GetName(dfmxd value) {
			switch (value) {
			case dfmxd.vsaky:
				return "Exact";
			case dfmxd.ghhwy:
				return "IgnoreCase";
			case dfmxd.owybk:
				return "IgnoreNonSpacingCharacters";
			case dfmxd.rullv:
				return "Loose";
			case dfmxd.pajzl:
				return "IgnoreCaseAndNonSpacingCharacters";
			case dfmxd.tsdsz:
				return "LooseAndIgnoreCase";
			case dfmxd.djvtw:
				return "LooseAndIgnoreNonSpace";
			case dfmxd.vlqza:
				return "LooseAndIgnoreCaseAndIgnoreNonSpace";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes vhnbv with two members, "Shallow" and "Deep".
	/// </summary>
	internal class GroupingRangeSerializer {
		public static void Write(System.Xml.XmlWriter writer, vhnbv value) {
			switch (value) {
			case vhnbv.xxska:
				writer.WriteValue("Shallow");
				break;
			case vhnbv.idhoy:
				writer.WriteValue("Deep");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(vhnbv value) {
			switch (value) {
			case vhnbv.xxska:
				return "Shallow";
			case vhnbv.idhoy:
				return "Deep";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes cfbfn, three members. Its names are odmgq's set without "ReadFlagChange".
	/// </summary>
	internal class ReminderChangeTypeSerializer {
		public static void Write(System.Xml.XmlWriter writer, cfbfn value) {
			switch (value) {
			case cfbfn.gilhw:
				writer.WriteValue("Create");
				break;
			case cfbfn.zieqr:
				writer.WriteValue("Delete");
				break;
			case cfbfn.wyqsj:
				writer.WriteValue("Update");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(cfbfn value) {
			switch (value) {
			case cfbfn.gilhw:
				return "Create";
			case cfbfn.zieqr:
				return "Delete";
			case cfbfn.wyqsj:
				return "Update";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes ezamx, eight names that each end in "Event"; for example, ezamx.ncyay gives
	/// "NewMailEvent". The suffix is part of each literal and is not appended by the method.
	/// </summary>
	internal class NotificationEventSerializer {
		public static void Write(System.Xml.XmlWriter writer, ezamx value) {
			switch (value) {
			case ezamx.xroep:
				writer.WriteValue("CopiedEvent");
				break;
			case ezamx.qxeve:
				writer.WriteValue("CreatedEvent");
				break;
			case ezamx.nyrvp:
				writer.WriteValue("DeletedEvent");
				break;
			case ezamx.fsuel:
				writer.WriteValue("FreeBusyChangedEvent");
				break;
			case ezamx.qicmy:
				writer.WriteValue("ModifiedEvent");
				break;
			case ezamx.aadhe:
				writer.WriteValue("MovedEvent");
				break;
			case ezamx.ncyay:
				writer.WriteValue("NewMailEvent");
				break;
			case ezamx.djrhw:
				writer.WriteValue("StatusEvent");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// GetName(ezamx.fsuel) returns "FreeBusyChangedEvent", matching what Write emits for the
		/// same member.
		/// </summary>
		public static string GetName(ezamx value) {
			switch (value) {
			case ezamx.xroep:
				return "CopiedEvent";
			case ezamx.qxeve:
				return "CreatedEvent";
			case ezamx.nyrvp:
				return "DeletedEvent";
			case ezamx.fsuel:
				return "FreeBusyChangedEvent";
			case ezamx.qicmy:
				return "ModifiedEvent";
			case ezamx.aadhe:
				return "MovedEvent";
			case ezamx.ncyay:
				return "NewMailEvent";
			case ezamx.djrhw:
				return "StatusEvent";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes vpbqr, two members. "OK" is written in capitals and "Closed" in mixed case.
	/// </summary>
	internal class ConnectionStatusSerializer {
		public static void Write(System.Xml.XmlWriter writer, vpbqr value) {
			switch (value) {
			case vpbqr.mhrka:
				writer.WriteValue("OK");
				break;
			case vpbqr.zvvlu:
				writer.WriteValue("Closed");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(vpbqr value) {
			switch (value) {
			case vpbqr.mhrka:
				return "OK";
			case vpbqr.zvvlu:
				return "Closed";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes llbqm, eight state names from "Idle" to "Forwarding". Each case matches by value,
	/// so the switch order need not follow the order in which the enum declares its members.
	/// </summary>
	internal class PhoneCallStateSerializer {
		public static void Write(System.Xml.XmlWriter writer, llbqm value) {
			switch (value) {
			case llbqm.yqatj:
				writer.WriteValue("Idle");
				break;
			case llbqm.hzvtq:
				writer.WriteValue("Connecting");
				break;
			case llbqm.vxxis:
				writer.WriteValue("Alerted");
				break;
			case llbqm.suwla:
				writer.WriteValue("Connected");
				break;
			case llbqm.kroak:
				writer.WriteValue("Disconnected");
				break;
			case llbqm.hpdyx:
				writer.WriteValue("Incoming");
				break;
			case llbqm.gqscj:
				writer.WriteValue("Transferring");
				break;
			case llbqm.trzea:
				writer.WriteValue("Forwarding");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// Returns the state name for a matched member; for example, llbqm.hpdyx gives "Incoming".
		/// </summary>
		public static string GetName(llbqm value) {
			switch (value) {
			case llbqm.yqatj:
				return "Idle";
			case llbqm.hzvtq:
				return "Connecting";
			case llbqm.vxxis:
				return "Alerted";
			case llbqm.suwla:
				return "Connected";
			case llbqm.kroak:
				return "Disconnected";
			case llbqm.hpdyx:
				return "Incoming";
			case llbqm.gqscj:
				return "Transferring";
			case llbqm.trzea:
				return "Forwarding";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes kqlxk, five members: the general names "None" and "Other" alongside three
	/// specific ones.
	/// </summary>
	internal class DisconnectReasonSerializer {
		public static void Write(System.Xml.XmlWriter writer, kqlxk value) {
			switch (value) {
			case kqlxk.hzplb:
				writer.WriteValue("None");
				break;
			case kqlxk.bmlmv:
				writer.WriteValue("UserBusy");
				break;
			case kqlxk.fbfvm:
				writer.WriteValue("NoAnswer");
				break;
			case kqlxk.cxasi:
				writer.WriteValue("Unavailable");
				break;
			case kqlxk.gxbfh:
				writer.WriteValue("Other");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(kqlxk value) {
			switch (value) {
			case kqlxk.hzplb:
				return "None";
			case kqlxk.bmlmv:
				return "UserBusy";
			case kqlxk.fbfvm:
				return "NoAnswer";
			case kqlxk.cxasi:
				return "Unavailable";
			case kqlxk.gxbfh:
				return "Other";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes ifens, eleven members. "All" is just one more literal here, mapped from
	/// ifens.lqzfw, and is not expanded into the other ten names.
	/// </summary>
	internal class MailTipTypesSerializer {
		public static void Write(System.Xml.XmlWriter writer, ifens value) {
			switch (value) {
			case ifens.lqzfw:
				writer.WriteValue("All");
				break;
			case ifens.ikyoz:
				writer.WriteValue("OutOfOfficeMessage");
				break;
			case ifens.ehayz:
				writer.WriteValue("MailboxFullStatus");
				break;
			case ifens.ciuro:
				writer.WriteValue("CustomMailTip");
				break;
			case ifens.dinly:
				writer.WriteValue("ExternalMemberCount");
				break;
			case ifens.wkzth:
				writer.WriteValue("TotalMemberCount");
				break;
			case ifens.szqgg:
				writer.WriteValue("MaxMessageSize");
				break;
			case ifens.pcqnz:
				writer.WriteValue("DeliveryRestriction");
				break;
			case ifens.oztei:
				writer.WriteValue("ModerationStatus");
				break;
			case ifens.zrwtd:
				writer.WriteValue("InvalidRecipient");
				break;
			case ifens.ovjgp:
				writer.WriteValue("Scope");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		public static string GetName(ifens value) {
			switch (value) {
			case ifens.lqzfw:
				return "All";
			case ifens.ikyoz:
				return "OutOfOfficeMessage";
			case ifens.ehayz:
				return "MailboxFullStatus";
			case ifens.ciuro:
				return "CustomMailTip";
			case ifens.dinly:
				return "ExternalMemberCount";
			case ifens.wkzth:
				return "TotalMemberCount";
			case ifens.szqgg:
				return "MaxMessageSize";
			case ifens.pcqnz:
				return "DeliveryRestriction";
			case ifens.oztei:
				return "ModerationStatus";
			case ifens.zrwtd:
				return "InvalidRecipient";
			case ifens.ovjgp:
				return "Scope";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

	/// <summary>
	/// Serializes okqce, three members written as "CallerIdentity", "ExtensionCallback" and
	/// "ScopedToken".
	/// </summary>
	internal class AuthorizationTypeSerializer {
		public static void Write(System.Xml.XmlWriter writer, okqce value) {
			switch (value) {
			case okqce.gmxla:
				writer.WriteValue("CallerIdentity");
				break;
			case okqce.yffpz:
				writer.WriteValue("ExtensionCallback");
				break;
			case okqce.bjplx:
				writer.WriteValue("ScopedToken");
				break;
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
		/// <summary>
		/// Like every GetName in this file, it throws rather than returning null or an empty string
		/// for an unhandled value. Callers can therefore rely on a non-empty result whenever it
		/// returns.
		/// </summary>
		public static string GetName(okqce value) {
			switch (value) {
			case okqce.gmxla:
				return "CallerIdentity";
			case okqce.yffpz:
				return "ExtensionCallback";
			case okqce.bjplx:
				return "ScopedToken";
			default:
				throw new System.ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", (object)value));
			}
		}
	}

}
