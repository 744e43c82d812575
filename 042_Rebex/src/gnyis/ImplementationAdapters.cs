/*
 * Translates values of many small enum types into fixed text tokens, with one converter class per
 * enum type. Every class pairs a static Write, which emits the token through XmlWriter.WriteValue
 * at the writer's current position, with a static GetString that returns the same token. A value
 * can therefore go straight into XML output or come back as a string for the caller to place
 * itself. No class keeps state; each call is a single switch over the value, and the caller must
 * already have opened the element or attribute the text belongs in. A value with no case ends in
 * ArgumentOutOfRangeException for parameter "value", except through IconIndexConverter.GetString
 * with throwOnUnknown false, which falls back to "Default"; warning CS0618, about use of members
 * marked Obsolete, is silenced for the whole file.
 */
#pragma warning disable 618

namespace gnyis
{
	/// <summary>
	/// Maps three nxjbg members to "EmailAddress1", "EmailAddress2" and "EmailAddress3". Write and
	/// GetString hold the same table in two switches, so a case added or renamed in one needs the
	/// same change in the other, or XML output and returned strings will disagree for that value.
	/// </summary>
	internal class EmailAddressKeyConverter
	{
		/// <summary>
		/// Emits only the token as text, not an element or attribute name, so the surrounding
		/// markup is the caller's job. With a null writer a listed value fails with
		/// NullReferenceException at WriteValue, but an unlisted value throws
		/// ArgumentOutOfRangeException first, because the default branch never touches writer.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, nxjbg value)
		{
			switch (value)
			{
				case nxjbg.crmpw:
				{
					writer.WriteValue("EmailAddress1");
					return;
				}
				case nxjbg.pzhyh:
				{
					writer.WriteValue("EmailAddress2");
					return;
				}
				case nxjbg.xgahl:
				{
					writer.WriteValue("EmailAddress3");
					return;
				}
				default:
				{
					// Reached for any value without a case, such as an integer cast to nxjbg that
					// matches none of the three labels. Nothing has been written at this point, so
					// the writer's output is unchanged when the exception leaves the method; the
					// message comes from gliwq.golsa given the template and the value.
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the text Write would emit for the same value, for callers that need the string
		/// itself; for example nxjbg.pzhyh gives "EmailAddress2". It accepts and rejects the same
		/// values as Write.
		/// </summary>
		public static string GetString(nxjbg value)
		{
			switch (value)
			{
				case nxjbg.crmpw:
				{
					return @"EmailAddress1";
				}
				case nxjbg.pzhyh:
				{
					return @"EmailAddress2";
				}
				case nxjbg.xgahl:
				{
					return @"EmailAddress3";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps three qvqah members to "Business", "Home" and "Other". PhysicalAddressIndexConverter
	/// produces these same three strings from a different enum type, bcudo, so the output text
	/// alone does not show which type it came from.
	/// </summary>
	internal class PhysicalAddressKeyConverter
	{
		/// <summary>
		/// Writes one of the three tokens at the writer's current position; any other qvqah value
		/// throws before writing, leaving the output unchanged.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, qvqah value)
		{
			switch (value)
			{
				case qvqah.ktuqh:
				{
					writer.WriteValue("Business");
					return;
				}
				case qvqah.txmcm:
				{
					writer.WriteValue("Home");
					return;
				}
				case qvqah.jpylo:
				{
					writer.WriteValue("Other");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Same mapping as Write, returned as a string; for example qvqah.txmcm gives "Home".
		/// </summary>
		public static string GetString(qvqah value)
		{
			switch (value)
			{
				case qvqah.ktuqh:
				{
					return @"Business";
				}
				case qvqah.txmcm:
				{
					return @"Home";
				}
				case qvqah.jpylo:
				{
					return @"Other";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Covers nineteen uzqkp members, each mapped to one phone or fax key such as "BusinessPhone"
	/// or "HomeFax". The numbered keys "BusinessPhone2" and "HomePhone2" come from their own
	/// members, elpvo and rfgnq, not from any index argument, so every key needs its own case here
	/// and in GetString.
	/// </summary>
	internal class PhoneNumberKeyConverter
	{
		/// <summary>
		/// Each label matches exactly one enum value, so the order of cases has no effect on the
		/// result. A new member can be added anywhere in the switch as long as GetString receives
		/// the same case with the same text.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, uzqkp value)
		{
			switch (value)
			{
				case uzqkp.levtw:
				{
					writer.WriteValue("AssistantPhone");
					return;
				}
				case uzqkp.roxnz:
				{
					writer.WriteValue("BusinessFax");
					return;
				}
				case uzqkp.eidqe:
				{
					writer.WriteValue("BusinessPhone");
					return;
				}
				case uzqkp.elpvo:
				{
					writer.WriteValue("BusinessPhone2");
					return;
				}
				case uzqkp.kxqlt:
				{
					writer.WriteValue("Callback");
					return;
				}
				case uzqkp.bbajg:
				{
					writer.WriteValue("CarPhone");
					return;
				}
				case uzqkp.fuxqi:
				{
					writer.WriteValue("CompanyMainPhone");
					return;
				}
				case uzqkp.nfeaf:
				{
					writer.WriteValue("HomeFax");
					return;
				}
				case uzqkp.uixsk:
				{
					writer.WriteValue("HomePhone");
					return;
				}
				case uzqkp.rfgnq:
				{
					writer.WriteValue("HomePhone2");
					return;
				}
				case uzqkp.ovxqs:
				{
					writer.WriteValue("Isdn");
					return;
				}
				case uzqkp.fzgud:
				{
					writer.WriteValue("MobilePhone");
					return;
				}
				case uzqkp.aznqy:
				{
					writer.WriteValue("OtherFax");
					return;
				}
				case uzqkp.uourl:
				{
					writer.WriteValue("OtherTelephone");
					return;
				}
				case uzqkp.gyyds:
				{
					writer.WriteValue("Pager");
					return;
				}
				case uzqkp.itkzr:
				{
					writer.WriteValue("PrimaryPhone");
					return;
				}
				case uzqkp.nyhzy:
				{
					writer.WriteValue("RadioPhone");
					return;
				}
				case uzqkp.klhma:
				{
					writer.WriteValue("Telex");
					return;
				}
				case uzqkp.qdaoe:
				{
					writer.WriteValue("TtyTddPhone");
					return;
				}
				default:
				{
					// An unlisted uzqkp value lands here with nothing written; there is no
					// fallback key such as "OtherTelephone" for values the switch does not know.
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same token as Write; for example uzqkp.qdaoe gives "TtyTddPhone" and
		/// uzqkp.ovxqs gives "Isdn".
		/// </summary>
		public static string GetString(uzqkp value)
		{
			switch (value)
			{
				case uzqkp.levtw:
				{
					return @"AssistantPhone";
				}
				case uzqkp.roxnz:
				{
					return @"BusinessFax";
				}
				case uzqkp.eidqe:
				{
					return @"BusinessPhone";
				}
				case uzqkp.elpvo:
				{
					return @"BusinessPhone2";
				}
				case uzqkp.kxqlt:
				{
					return @"Callback";
				}
				case uzqkp.bbajg:
				{
					return @"CarPhone";
				}
				case uzqkp.fuxqi:
				{
					return @"CompanyMainPhone";
				}
				case uzqkp.nfeaf:
				{
					return @"HomeFax";
				}
				case uzqkp.uixsk:
				{
					return @"HomePhone";
				}
				case uzqkp.rfgnq:
				{
					return @"HomePhone2";
				}
				case uzqkp.ovxqs:
				{
					return @"Isdn";
				}
				case uzqkp.fzgud:
				{
					return @"MobilePhone";
				}
				case uzqkp.aznqy:
				{
					return @"OtherFax";
				}
				case uzqkp.uourl:
				{
					return @"OtherTelephone";
				}
				case uzqkp.gyyds:
				{
					return @"Pager";
				}
				case uzqkp.itkzr:
				{
					return @"PrimaryPhone";
				}
				case uzqkp.nyhzy:
				{
					return @"RadioPhone";
				}
				case uzqkp.klhma:
				{
					return @"Telex";
				}
				case uzqkp.qdaoe:
				{
					return @"TtyTddPhone";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Only two okbpw members have cases: ueeug maps to "ActiveDirectory" and rhxvo maps to
	/// "Store". Every other okbpw value throws in both methods.
	/// </summary>
	internal class ContactSourceConverter
	{
		/// <summary>
		/// Writes "ActiveDirectory" or "Store" as text content; an unlisted value throws before the
		/// writer is touched.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, okbpw value)
		{
			switch (value)
			{
				case okbpw.ueeug:
				{
					writer.WriteValue("ActiveDirectory");
					return;
				}
				case okbpw.rhxvo:
				{
					writer.WriteValue("Store");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// String form of the same two-case mapping, for callers that build the text themselves
		/// rather than write XML.
		/// </summary>
		public static string GetString(okbpw value)
		{
			switch (value)
			{
				case okbpw.ueeug:
				{
					return @"ActiveDirectory";
				}
				case okbpw.rhxvo:
				{
					return @"Store";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps three kekhv members to "ImAddress1", "ImAddress2" and "ImAddress3". It has the same
	/// shape as EmailAddressKeyConverter but takes a separate enum type, so the compiler keeps the
	/// two key kinds from being mixed.
	/// </summary>
	internal class ImAddressKeyConverter
	{
		/// <summary>
		/// Emits the IM key token; the trailing digit comes from the matched case, not from the
		/// numeric value of the enum member.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, kekhv value)
		{
			switch (value)
			{
				case kekhv.ogxxz:
				{
					writer.WriteValue("ImAddress1");
					return;
				}
				case kekhv.qquzk:
				{
					writer.WriteValue("ImAddress2");
					return;
				}
				case kekhv.tbcgv:
				{
					writer.WriteValue("ImAddress3");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same key text as Write; for example kekhv.tbcgv gives "ImAddress3".
		/// </summary>
		public static string GetString(kekhv value)
		{
			switch (value)
			{
				case kekhv.ogxxz:
				{
					return @"ImAddress1";
				}
				case kekhv.qquzk:
				{
					return @"ImAddress2";
				}
				case kekhv.tbcgv:
				{
					return @"ImAddress3";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps four bcudo members, with tiulw giving "None" in addition to "Business", "Home" and
	/// "Other". Unlike PhysicalAddressKeyConverter, this type can express an absent selection as
	/// its own token.
	/// </summary>
	internal class PhysicalAddressIndexConverter
	{
		/// <summary>
		/// Writes "None" for bcudo.tiulw like any other token, so an empty selection still produces
		/// text in the output rather than writing nothing.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, bcudo value)
		{
			switch (value)
			{
				case bcudo.tiulw:
				{
					writer.WriteValue("None");
					return;
				}
				case bcudo.hlyjl:
				{
					writer.WriteValue("Business");
					return;
				}
				case bcudo.cbcqr:
				{
					writer.WriteValue("Home");
					return;
				}
				case bcudo.omswe:
				{
					writer.WriteValue("Other");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Same four-way mapping as Write, returned as a string; for example bcudo.omswe gives
		/// "Other".
		/// </summary>
		public static string GetString(bcudo value)
		{
			switch (value)
			{
				case bcudo.tiulw:
				{
					return @"None";
				}
				case bcudo.hlyjl:
				{
					return @"Business";
				}
				case bcudo.cbcqr:
				{
					return @"Home";
				}
				case bcudo.omswe:
				{
					return @"Other";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps seven frrvc members to request-type tokens, from jhmmp giving "None" to stikr giving
	/// "PrincipalWantsCopy". Any other value throws in both methods.
	/// </summary>
	internal class MeetingRequestTypeConverter
	{
		/// <summary>
		/// Writes the token for the matched member; "None" is written as text for frrvc.jhmmp
		/// rather than being skipped.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, frrvc value)
		{
			switch (value)
			{
				case frrvc.jhmmp:
				{
					writer.WriteValue("None");
					return;
				}
				case frrvc.wvoqt:
				{
					writer.WriteValue("FullUpdate");
					return;
				}
				case frrvc.hdqcw:
				{
					writer.WriteValue("InformationalUpdate");
					return;
				}
				case frrvc.ljmdu:
				{
					writer.WriteValue("NewMeetingRequest");
					return;
				}
				case frrvc.mddwm:
				{
					writer.WriteValue("Outdated");
					return;
				}
				case frrvc.pkaoo:
				{
					writer.WriteValue("SilentUpdate");
					return;
				}
				case frrvc.stikr:
				{
					writer.WriteValue("PrincipalWantsCopy");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same token Write would emit; for example frrvc.pkaoo gives "SilentUpdate".
		/// </summary>
		public static string GetString(frrvc value)
		{
			switch (value)
			{
				case frrvc.jhmmp:
				{
					return @"None";
				}
				case frrvc.wvoqt:
				{
					return @"FullUpdate";
				}
				case frrvc.hdqcw:
				{
					return @"InformationalUpdate";
				}
				case frrvc.ljmdu:
				{
					return @"NewMeetingRequest";
				}
				case frrvc.mddwm:
				{
					return @"Outdated";
				}
				case frrvc.pkaoo:
				{
					return @"SilentUpdate";
				}
				case frrvc.stikr:
				{
					return @"PrincipalWantsCopy";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps six lexfv members to "NoMatch", "OwnNew", "Owned", "Accepted", "Declined" and "Max".
	/// lexfv.tlqjk produces "Max" like any other case; neither method filters it out.
	/// </summary>
	internal class TaskDelegateStateConverter
	{
		/// <summary>
		/// Writes the state token; an unlisted value throws before writing, so a partly written
		/// element keeps whatever it held before the call.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, lexfv value)
		{
			switch (value)
			{
				case lexfv.jbicu:
				{
					writer.WriteValue("NoMatch");
					return;
				}
				case lexfv.rdvln:
				{
					writer.WriteValue("OwnNew");
					return;
				}
				case lexfv.zkojn:
				{
					writer.WriteValue("Owned");
					return;
				}
				case lexfv.njjhd:
				{
					writer.WriteValue("Accepted");
					return;
				}
				case lexfv.ntvvc:
				{
					writer.WriteValue("Declined");
					return;
				}
				case lexfv.tlqjk:
				{
					writer.WriteValue("Max");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// String form of the same six-case table; for example lexfv.njjhd gives "Accepted".
		/// </summary>
		public static string GetString(lexfv value)
		{
			switch (value)
			{
				case lexfv.jbicu:
				{
					return @"NoMatch";
				}
				case lexfv.rdvln:
				{
					return @"OwnNew";
				}
				case lexfv.zkojn:
				{
					return @"Owned";
				}
				case lexfv.njjhd:
				{
					return @"Accepted";
				}
				case lexfv.ntvvc:
				{
					return @"Declined";
				}
				case lexfv.tlqjk:
				{
					return @"Max";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps five elrym members to "NotStarted", "InProgress", "Completed", "WaitingOnOthers" and
	/// "Deferred". An unlisted value throws rather than falling back to a default status.
	/// </summary>
	internal class TaskStatusConverter
	{
		/// <summary>
		/// Writes one status token per call at the writer's current position.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, elrym value)
		{
			switch (value)
			{
				case elrym.esrsa:
				{
					writer.WriteValue("NotStarted");
					return;
				}
				case elrym.liech:
				{
					writer.WriteValue("InProgress");
					return;
				}
				case elrym.gtywp:
				{
					writer.WriteValue("Completed");
					return;
				}
				case elrym.tuhnm:
				{
					writer.WriteValue("WaitingOnOthers");
					return;
				}
				case elrym.zgdrm:
				{
					writer.WriteValue("Deferred");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same status text as Write; for example elrym.tuhnm gives "WaitingOnOthers".
		/// </summary>
		public static string GetString(elrym value)
		{
			switch (value)
			{
				case elrym.esrsa:
				{
					return @"NotStarted";
				}
				case elrym.liech:
				{
					return @"InProgress";
				}
				case elrym.gtywp:
				{
					return @"Completed";
				}
				case elrym.tuhnm:
				{
					return @"WaitingOnOthers";
				}
				case elrym.zgdrm:
				{
					return @"Deferred";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps three cqkgr members to "Low", "Normal" and "High". An unknown value throws instead of
	/// being treated as "Normal", so a caller wanting a default must choose it before calling.
	/// </summary>
	internal class ImportanceConverter
	{
		/// <summary>
		/// Writes the importance token; only chrjo, jxvtw and gogvk are accepted.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, cqkgr value)
		{
			switch (value)
			{
				case cqkgr.chrjo:
				{
					writer.WriteValue("Low");
					return;
				}
				case cqkgr.jxvtw:
				{
					writer.WriteValue("Normal");
					return;
				}
				case cqkgr.gogvk:
				{
					writer.WriteValue("High");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Same three-way mapping, returned as a string; for example cqkgr.gogvk gives "High".
		/// </summary>
		public static string GetString(cqkgr value)
		{
			switch (value)
			{
				case cqkgr.chrjo:
				{
					return @"Low";
				}
				case cqkgr.jxvtw:
				{
					return @"Normal";
				}
				case cqkgr.gogvk:
				{
					return @"High";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps three kxghw members to "NotFlagged", "Flagged" and "Complete". Any other value throws
	/// in both methods.
	/// </summary>
	internal class FlagStatusConverter
	{
		/// <summary>
		/// Writes the flag token; kxghw.smekb writes "NotFlagged" as text rather than omitting the
		/// value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, kxghw value)
		{
			switch (value)
			{
				case kxghw.smekb:
				{
					writer.WriteValue("NotFlagged");
					return;
				}
				case kxghw.wrjmb:
				{
					writer.WriteValue("Flagged");
					return;
				}
				case kxghw.xufqv:
				{
					writer.WriteValue("Complete");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same text as Write; for example kxghw.xufqv gives "Complete".
		/// </summary>
		public static string GetString(kxghw value)
		{
			switch (value)
			{
				case kxghw.smekb:
				{
					return @"NotFlagged";
				}
				case kxghw.wrjmb:
				{
					return @"Flagged";
				}
				case kxghw.xufqv:
				{
					return @"Complete";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps four fqrpa members to "LatestReply", "Other", "Subject" and "Signature". Any other
	/// value throws in both methods.
	/// </summary>
	internal class BodyFragmentTypeConverter
	{
		/// <summary>
		/// Writes one fragment-type token; there is no combined output for more than one fragment
		/// kind in a single call.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, fqrpa value)
		{
			switch (value)
			{
				case fqrpa.lqapc:
				{
					writer.WriteValue("LatestReply");
					return;
				}
				case fqrpa.xnbbm:
				{
					writer.WriteValue("Other");
					return;
				}
				case fqrpa.ywalb:
				{
					writer.WriteValue("Subject");
					return;
				}
				case fqrpa.ibkby:
				{
					writer.WriteValue("Signature");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// String form of the same four cases; for example fqrpa.ibkby gives "Signature".
		/// </summary>
		public static string GetString(fqrpa value)
		{
			switch (value)
			{
				case fqrpa.lqapc:
				{
					return @"LatestReply";
				}
				case fqrpa.xnbbm:
				{
					return @"Other";
				}
				case fqrpa.ywalb:
				{
					return @"Subject";
				}
				case fqrpa.ibkby:
				{
					return @"Signature";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Only pvwcy.errec has a case, so "None" is the single string either method can produce. Every
	/// other pvwcy value, including any integer cast to the type, throws.
	/// </summary>
	internal class NoneValueConverter
	{
		/// <summary>
		/// Writes "None" for pvwcy.errec and throws for anything else, leaving the writer untouched
		/// in that case.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, pvwcy value)
		{
			switch (value)
			{
				case pvwcy.errec:
				{
					writer.WriteValue("None");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns "None" for pvwcy.errec; the switch form keeps the same out-of-range behaviour as
		/// the other converters.
		/// </summary>
		public static string GetString(pvwcy value)
		{
			switch (value)
			{
				case pvwcy.errec:
				{
					return @"None";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps seventeen sgiia members to reason tokens, starting with lmowy giving "None". Each
	/// string is written exactly as it appears in its case, so any change to a string changes the
	/// text callers receive.
	/// </summary>
	internal class PredictedActionReasonConverter
	{
		/// <summary>
		/// Writes one reason token per call; a value made of several reasons, or any other unlisted
		/// value, has no case and throws.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, sgiia value)
		{
			switch (value)
			{
				case sgiia.lmowy:
				{
					writer.WriteValue("None");
					return;
				}
				case sgiia.lhsyb:
				{
					writer.WriteValue("ConversationStarterIsYou");
					return;
				}
				case sgiia.nrtwi:
				{
					writer.WriteValue("OnlyRecipient");
					return;
				}
				case sgiia.bpfgy:
				{
					writer.WriteValue("ConversationContributions");
					return;
				}
				case sgiia.tnxou:
				{
					writer.WriteValue("MarkedImportantBySender");
					return;
				}
				case sgiia.tzsai:
				{
					writer.WriteValue("SenderIsManager");
					return;
				}
				case sgiia.kvfom:
				{
					writer.WriteValue("SenderIsInManagementChain");
					return;
				}
				case sgiia.alewc:
				{
					writer.WriteValue("SenderIsDirectReport");
					return;
				}
				case sgiia.eatli:
				{
					writer.WriteValue("ActionBasedOnSender");
					return;
				}
				case sgiia.cmica:
				{
					writer.WriteValue("NameOnToLine");
					return;
				}
				case sgiia.fmvhs:
				{
					writer.WriteValue("NameOnCcLine");
					return;
				}
				case sgiia.pkfzo:
				{
					writer.WriteValue("ManagerPosition");
					return;
				}
				case sgiia.imptn:
				{
					writer.WriteValue("ReplyToAMessageFromMe");
					return;
				}
				case sgiia.kmwzb:
				{
					writer.WriteValue("PreviouslyFlagged");
					return;
				}
				case sgiia.tnvjg:
				{
					writer.WriteValue("ActionBasedOnRecipients");
					return;
				}
				case sgiia.zlwtp:
				{
					writer.WriteValue("ActionBasedOnSubjectWords");
					return;
				}
				case sgiia.kwjue:
				{
					writer.WriteValue("ActionBasedOnBasedOnBodyWords");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same reason text as Write; for example sgiia.cmica gives "NameOnToLine" and
		/// sgiia.fmvhs gives "NameOnCcLine".
		/// </summary>
		public static string GetString(sgiia value)
		{
			switch (value)
			{
				case sgiia.lmowy:
				{
					return @"None";
				}
				case sgiia.lhsyb:
				{
					return @"ConversationStarterIsYou";
				}
				case sgiia.nrtwi:
				{
					return @"OnlyRecipient";
				}
				case sgiia.bpfgy:
				{
					return @"ConversationContributions";
				}
				case sgiia.tnxou:
				{
					return @"MarkedImportantBySender";
				}
				case sgiia.tzsai:
				{
					return @"SenderIsManager";
				}
				case sgiia.kvfom:
				{
					return @"SenderIsInManagementChain";
				}
				case sgiia.alewc:
				{
					return @"SenderIsDirectReport";
				}
				case sgiia.eatli:
				{
					return @"ActionBasedOnSender";
				}
				case sgiia.cmica:
				{
					return @"NameOnToLine";
				}
				case sgiia.fmvhs:
				{
					return @"NameOnCcLine";
				}
				case sgiia.pkfzo:
				{
					return @"ManagerPosition";
				}
				case sgiia.imptn:
				{
					return @"ReplyToAMessageFromMe";
				}
				case sgiia.kmwzb:
				{
					return @"PreviouslyFlagged";
				}
				case sgiia.tnvjg:
				{
					return @"ActionBasedOnRecipients";
				}
				case sgiia.zlwtp:
				{
					return @"ActionBasedOnSubjectWords";
				}
				case sgiia.kwjue:
				{
					return @"ActionBasedOnBasedOnBodyWords";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps thirty-six bijfz members to icon names covering mail, SMS, appointment and task icons.
	/// It is the only converter with a lenient lookup: GetString(value, false) returns "Default"
	/// for unknown values, while Write and the one-argument GetString throw.
	/// </summary>
	internal class IconIndexConverter
	{
		/// <summary>
		/// Strict even though a lenient GetString exists: an unlisted value throws here rather than
		/// writing "Default". A caller wanting the fallback in XML must write the text from
		/// GetString(value, false) itself.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, bijfz value)
		{
			switch (value)
			{
				case bijfz.oiewi:
				{
					writer.WriteValue("Default");
					return;
				}
				case bijfz.xfjsu:
				{
					writer.WriteValue("PostItem");
					return;
				}
				case bijfz.aimtw:
				{
					writer.WriteValue("MailRead");
					return;
				}
				case bijfz.swbaq:
				{
					writer.WriteValue("MailUnread");
					return;
				}
				case bijfz.aqild:
				{
					writer.WriteValue("MailReplied");
					return;
				}
				case bijfz.oozoq:
				{
					writer.WriteValue("MailForwarded");
					return;
				}
				case bijfz.cckgw:
				{
					writer.WriteValue("MailEncrypted");
					return;
				}
				case bijfz.dkucc:
				{
					writer.WriteValue("MailSmimeSigned");
					return;
				}
				case bijfz.cbhrb:
				{
					writer.WriteValue("MailEncryptedReplied");
					return;
				}
				case bijfz.rjdfi:
				{
					writer.WriteValue("MailSmimeSignedReplied");
					return;
				}
				case bijfz.edccg:
				{
					writer.WriteValue("MailEncryptedForwarded");
					return;
				}
				case bijfz.vivtn:
				{
					writer.WriteValue("MailSmimeSignedForwarded");
					return;
				}
				case bijfz.fagur:
				{
					writer.WriteValue("MailEncryptedRead");
					return;
				}
				case bijfz.sqgeq:
				{
					writer.WriteValue("MailSmimeSignedRead");
					return;
				}
				case bijfz.jstmp:
				{
					writer.WriteValue("MailIrm");
					return;
				}
				case bijfz.neeju:
				{
					writer.WriteValue("MailIrmForwarded");
					return;
				}
				case bijfz.lsczr:
				{
					writer.WriteValue("MailIrmReplied");
					return;
				}
				case bijfz.rviqg:
				{
					writer.WriteValue("SmsSubmitted");
					return;
				}
				case bijfz.vncnh:
				{
					writer.WriteValue("SmsRoutedToDeliveryPoint");
					return;
				}
				case bijfz.txvbq:
				{
					writer.WriteValue("SmsRoutedToExternalMessagingSystem");
					return;
				}
				case bijfz.enppr:
				{
					writer.WriteValue("SmsDelivered");
					return;
				}
				case bijfz.jqtgc:
				{
					writer.WriteValue("OutlookDefaultForContacts");
					return;
				}
				case bijfz.nqacf:
				{
					writer.WriteValue("AppointmentItem");
					return;
				}
				case bijfz.nlxfp:
				{
					writer.WriteValue("AppointmentRecur");
					return;
				}
				case bijfz.evpfp:
				{
					writer.WriteValue("AppointmentMeet");
					return;
				}
				case bijfz.fehnh:
				{
					writer.WriteValue("AppointmentMeetRecur");
					return;
				}
				case bijfz.ggqfx:
				{
					writer.WriteValue("AppointmentMeetNY");
					return;
				}
				case bijfz.gtdoe:
				{
					writer.WriteValue("AppointmentMeetYes");
					return;
				}
				case bijfz.kajih:
				{
					writer.WriteValue("AppointmentMeetNo");
					return;
				}
				case bijfz.jpesd:
				{
					writer.WriteValue("AppointmentMeetMaybe");
					return;
				}
				case bijfz.wjvta:
				{
					writer.WriteValue("AppointmentMeetCancel");
					return;
				}
				case bijfz.gckrq:
				{
					writer.WriteValue("AppointmentMeetInfo");
					return;
				}
				case bijfz.hluil:
				{
					writer.WriteValue("TaskItem");
					return;
				}
				case bijfz.oxnkk:
				{
					writer.WriteValue("TaskRecur");
					return;
				}
				case bijfz.opssj:
				{
					writer.WriteValue("TaskOwned");
					return;
				}
				case bijfz.eahca:
				{
					writer.WriteValue("TaskDelegated");
					return;
				}
				default:
				{
					// Write has no throwOnUnknown parameter, so this branch always throws and
					// nothing is written.
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Delegates with throwOnUnknown true, so this overload accepts and rejects exactly the
		/// values Write does.
		/// </summary>
		public static string GetString(bijfz value)
		{
			return GetString(value, true);
		}

		/// <summary>
		/// Listed values map the same way whatever throwOnUnknown is; the flag only changes the
		/// default branch. For example bijfz.gtdoe gives "AppointmentMeetYes" either way.
		/// </summary>
		public static string GetString(bijfz value, bool throwOnUnknown)
		{
			switch (value)
			{
				case bijfz.oiewi:
				{
					return @"Default";
				}
				case bijfz.xfjsu:
				{
					return @"PostItem";
				}
				case bijfz.aimtw:
				{
					return @"MailRead";
				}
				case bijfz.swbaq:
				{
					return @"MailUnread";
				}
				case bijfz.aqild:
				{
					return @"MailReplied";
				}
				case bijfz.oozoq:
				{
					return @"MailForwarded";
				}
				case bijfz.cckgw:
				{
					return @"MailEncrypted";
				}
				case bijfz.dkucc:
				{
					return @"MailSmimeSigned";
				}
				case bijfz.cbhrb:
				{
					return @"MailEncryptedReplied";
				}
				case bijfz.rjdfi:
				{
					return @"MailSmimeSignedReplied";
				}
				case bijfz.edccg:
				{
					return @"MailEncryptedForwarded";
				}
				case bijfz.vivtn:
				{
					return @"MailSmimeSignedForwarded";
				}
				case bijfz.fagur:
				{
					return @"MailEncryptedRead";
				}
				case bijfz.sqgeq:
				{
					return @"MailSmimeSignedRead";
				}
				case bijfz.jstmp:
				{
					return @"MailIrm";
				}
				case bijfz.neeju:
				{
					return @"MailIrmForwarded";
				}
				case bijfz.lsczr:
				{
					return @"MailIrmReplied";
				}
				case bijfz.rviqg:
				{
					return @"SmsSubmitted";
				}
				case bijfz.vncnh:
				{
					return @"SmsRoutedToDeliveryPoint";
				}
				case bijfz.txvbq:
				{
					return @"SmsRoutedToExternalMessagingSystem";
				}
				case bijfz.enppr:
				{
					return @"SmsDelivered";
				}
				case bijfz.jqtgc:
				{
					return @"OutlookDefaultForContacts";
				}
				case bijfz.nqacf:
				{
					return @"AppointmentItem";
				}
				case bijfz.nlxfp:
				{
					return @"AppointmentRecur";
				}
				case bijfz.evpfp:
				{
					return @"AppointmentMeet";
				}
				case bijfz.fehnh:
				{
					return @"AppointmentMeetRecur";
				}
				case bijfz.ggqfx:
				{
					return @"AppointmentMeetNY";
				}
				case bijfz.gtdoe:
				{
					return @"AppointmentMeetYes";
				}
				case bijfz.kajih:
				{
					return @"AppointmentMeetNo";
				}
				case bijfz.jpesd:
				{
					return @"AppointmentMeetMaybe";
				}
				case bijfz.wjvta:
				{
					return @"AppointmentMeetCancel";
				}
				case bijfz.gckrq:
				{
					return @"AppointmentMeetInfo";
				}
				case bijfz.hluil:
				{
					return @"TaskItem";
				}
				case bijfz.oxnkk:
				{
					return @"TaskRecur";
				}
				case bijfz.opssj:
				{
					return @"TaskOwned";
				}
				case bijfz.eahca:
				{
					return @"TaskDelegated";
				}
				default:
				{
					// With throwOnUnknown false an unlisted value returns "Default", the same
					// string bijfz.oiewi maps to. In lenient mode a caller cannot tell an unknown
					// value from oiewi by the result.
					if (throwOnUnknown)
					{
						throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
					}
					return @"Default";
				}
			}
		}
	}

	/// <summary>
	/// Maps three ocdsl members to "Unrecognized", "Normal" and "Demoted". "Unrecognized" is an
	/// ordinary mapped token for ocdsl.cywet; values with no case still throw rather than mapping
	/// to it.
	/// </summary>
	internal class ClutterClassificationConverter
	{
		/// <summary>
		/// Writes the classification token; an unlisted value throws before writing.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ocdsl value)
		{
			switch (value)
			{
				case ocdsl.cywet:
				{
					writer.WriteValue("Unrecognized");
					return;
				}
				case ocdsl.crysh:
				{
					writer.WriteValue("Normal");
					return;
				}
				case ocdsl.mgldr:
				{
					writer.WriteValue("Demoted");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Same three-way mapping, returned as a string; for example ocdsl.mgldr gives "Demoted".
		/// </summary>
		public static string GetString(ocdsl value)
		{
			switch (value)
			{
				case ocdsl.cywet:
				{
					return @"Unrecognized";
				}
				case ocdsl.crysh:
				{
					return @"Normal";
				}
				case ocdsl.mgldr:
				{
					return @"Demoted";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps eight ivkaf members to error tokens, with gnaef giving "None" and the rest naming
	/// specific error kinds such as "Timeout". Any other value throws in both methods.
	/// </summary>
	internal class ItemIndexErrorConverter
	{
		/// <summary>
		/// Writes the error token; "None" is written as text for ivkaf.gnaef instead of leaving the
		/// value out.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ivkaf value)
		{
			switch (value)
			{
				case ivkaf.gnaef:
				{
					writer.WriteValue("None");
					return;
				}
				case ivkaf.mrkvv:
				{
					writer.WriteValue("GenericError");
					return;
				}
				case ivkaf.izslw:
				{
					writer.WriteValue("Timeout");
					return;
				}
				case ivkaf.ayvuo:
				{
					writer.WriteValue("StaleEvent");
					return;
				}
				case ivkaf.rbsus:
				{
					writer.WriteValue("MailboxOffline");
					return;
				}
				case ivkaf.gwlwl:
				{
					writer.WriteValue("AttachmentLimitReached");
					return;
				}
				case ivkaf.hwdha:
				{
					writer.WriteValue("MarsWriterTruncation");
					return;
				}
				case ivkaf.wzryw:
				{
					writer.WriteValue("DocumentParserFailure");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same token as Write; for example ivkaf.rbsus gives "MailboxOffline".
		/// </summary>
		public static string GetString(ivkaf value)
		{
			switch (value)
			{
				case ivkaf.gnaef:
				{
					return @"None";
				}
				case ivkaf.mrkvv:
				{
					return @"GenericError";
				}
				case ivkaf.izslw:
				{
					return @"Timeout";
				}
				case ivkaf.ayvuo:
				{
					return @"StaleEvent";
				}
				case ivkaf.rbsus:
				{
					return @"MailboxOffline";
				}
				case ivkaf.gwlwl:
				{
					return @"AttachmentLimitReached";
				}
				case ivkaf.hwdha:
				{
					return @"MarsWriterTruncation";
				}
				case ivkaf.wzryw:
				{
					return @"DocumentParserFailure";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps five dfjka members to "NotOnHold", "Pending", "OnHold", "PartialHold" and "Failed". Any
	/// other value throws in both methods.
	/// </summary>
	internal class HoldStatusConverter
	{
		/// <summary>
		/// Writes one hold-status token per call at the writer's current position.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, dfjka value)
		{
			switch (value)
			{
				case dfjka.tkaou:
				{
					writer.WriteValue("NotOnHold");
					return;
				}
				case dfjka.gcafw:
				{
					writer.WriteValue("Pending");
					return;
				}
				case dfjka.oytaw:
				{
					writer.WriteValue("OnHold");
					return;
				}
				case dfjka.qebmj:
				{
					writer.WriteValue("PartialHold");
					return;
				}
				case dfjka.equgd:
				{
					writer.WriteValue("Failed");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// String form of the same five cases; for example dfjka.qebmj gives "PartialHold".
		/// </summary>
		public static string GetString(dfjka value)
		{
			switch (value)
			{
				case dfjka.tkaou:
				{
					return @"NotOnHold";
				}
				case dfjka.gcafw:
				{
					return @"Pending";
				}
				case dfjka.oytaw:
				{
					return @"OnHold";
				}
				case dfjka.qebmj:
				{
					return @"PartialHold";
				}
				case dfjka.equgd:
				{
					return @"Failed";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps three vzkmz members to "PrimaryOnly", "ArchiveOnly" and "All". Any other value throws
	/// in both methods.
	/// </summary>
	internal class MailboxSearchLocationConverter
	{
		/// <summary>
		/// Writes the location token; "All" comes only from vzkmz.ktlqr, not from combining the
		/// other two members.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, vzkmz value)
		{
			switch (value)
			{
				case vzkmz.dhlla:
				{
					writer.WriteValue("PrimaryOnly");
					return;
				}
				case vzkmz.awqty:
				{
					writer.WriteValue("ArchiveOnly");
					return;
				}
				case vzkmz.ktlqr:
				{
					writer.WriteValue("All");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Returns the same text as Write; for example vzkmz.awqty gives "ArchiveOnly".
		/// </summary>
		public static string GetString(vzkmz value)
		{
			switch (value)
			{
				case vzkmz.dhlla:
				{
					return @"PrimaryOnly";
				}
				case vzkmz.awqty:
				{
					return @"ArchiveOnly";
				}
				case vzkmz.ktlqr:
				{
					return @"All";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}

	/// <summary>
	/// Maps two pxszi members, skbet to "StatisticsOnly" and mcinp to "PreviewOnly". Every other
	/// value, including a combination of the two, throws.
	/// </summary>
	internal class SearchResultTypeConverter
	{
		/// <summary>
		/// Writes one of the two result-type tokens; an unlisted value throws before anything
		/// reaches the writer.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, pxszi value)
		{
			switch (value)
			{
				case pxszi.skbet:
				{
					writer.WriteValue("StatisticsOnly");
					return;
				}
				case pxszi.mcinp:
				{
					writer.WriteValue("PreviewOnly");
					return;
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}

		/// <summary>
		/// Same two-case mapping returned as a string; for example pxszi.mcinp gives "PreviewOnly".
		/// </summary>
		public static string GetString(pxszi value)
		{
			switch (value)
			{
				case pxszi.skbet:
				{
					return @"StatisticsOnly";
				}
				case pxszi.mcinp:
				{
					return @"PreviewOnly";
				}
				default:
				{
					throw new System.ArgumentOutOfRangeException("value", gliwq.golsa("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
