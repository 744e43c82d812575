/*
 * Serializes calendar, time-zone transition, location, meeting and contact objects into XML
 * elements through an XmlWriter, pairing every element name with the same types namespace. Each
 * serializer comes from a static Get that looks up cilai under the key ns + "/" + elementName and,
 * on a miss, constructs one and registers it with cilai.mmgtf. Each jsriw writes its own start and
 * end element only when the inherited uhbjz is non-null; otherwise its elements go straight into
 * whatever element the writer already has open. Serializers for extended shapes first hand the
 * value to a serializer for the base shape (kcujr, TransitionTimeSerializer, vbybz, iiiwf,
 * MeetingMessageSerializer) and then append their own elements, so the order of calls fixes the
 * order of elements in the output. Nested complex values are fetched through their own Get at
 * write time and skipped entirely when null.
 */
namespace alvodor {
	using System;
	using System.Xml;

/// <summary>
/// Writes a cplcv as the fields handled by the kcujr serializer followed by one DateTime element
/// taken from pyqis.
/// </summary>
internal class DateTimeElementSerializer : nchqh<cplcv> {
	/// <summary>
	/// Set once in the constructor from kcujr.drqym with a null element name and the same
	/// namespace, then reused on every write.
	/// </summary>
	private kcujr baseSerializer;
	/// <summary>
	/// The key is the namespace, a slash and the element name. A null elementName concatenates as
	/// an empty string, so Get(null, "n") uses the key "n/". On a miss the new instance is
	/// registered with cilai.mmgtf before it is returned.
	/// </summary>
	public static DateTimeElementSerializer Get(string elementName, string ns) {
		DateTimeElementSerializer serializer = cilai.uohqr<DateTimeElementSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new DateTimeElementSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	/// <summary>
	/// The base serializer is resolved here, once per instance, rather than on each write.
	/// </summary>
	public DateTimeElementSerializer(string elementName, string ns) : base(elementName, ns) {
		baseSerializer = kcujr.drqym(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, cplcv value) {
		// XmlWriter takes prefix, local name and namespace in that order, so the wrapper is named
		// uhbjz in namespace tjnea with the prefix ugqqb.kaynr returns. The matching
		// WriteEndElement repeats the same null test, which keeps start and end paired as long as
		// uhbjz does not change during the write.
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// The cplcv value is passed as is to kcujr's jsriw, so its base fields are emitted before
		// DateTime.
		baseSerializer.jsriw(writer, value);
		nvzew.alceg(writer, value.pyqis, "DateTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes an xgreb as a Kind value from evjzx followed by ltklj.
/// </summary>
internal class KindElementSerializer : nchqh<xgreb> {
	public static KindElementSerializer Get(string elementName, string ns) {
		KindElementSerializer serializer = cilai.uohqr<KindElementSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new KindElementSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public KindElementSerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, xgreb value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// Kind is written with bitfo.uspwn, the same mode the entry serializers below use for Key.
		// Like them, it is written before the edyij call.
		nvzew.cnbca(writer, value.evjzx, "Kind", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		// edyij receives no element name or namespace, unlike the named writes before it.
		nvzew.edyij(writer, value.ltklj);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Derives from cqnpr rather than nchqh and exposes WriteFields instead of overriding jsriw. The
/// recurring-day and recurring-date serializers call it to write the part they have in common.
/// </summary>
internal class TransitionTimeSerializer : cqnpr {
	private kcujr baseSerializer;
	public static TransitionTimeSerializer Get(string elementName, string ns) {
		TransitionTimeSerializer serializer = cilai.uohqr<TransitionTimeSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new TransitionTimeSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public TransitionTimeSerializer(string elementName, string ns) : base(elementName, ns) {
		baseSerializer = kcujr.drqym(null, ns);
	}
	/// <summary>
	/// Writes the kcujr base fields, then TimeOffset from sydyd through ahnxp and Month from iqcrx
	/// through xyxyo. Callers that derive from bfiev pass their value straight in.
	/// </summary>
	public void WriteFields(System.Xml.XmlWriter writer, bfiev value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		baseSerializer.jsriw(writer, value);
		nvzew.ahnxp(writer, value.sydyd, "TimeOffset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.xyxyo(writer, value.iqcrx, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

internal class RecurringDayTransitionSerializer : nchqh<bzdnp> {
	private TransitionTimeSerializer transitionTimeSerializer;
	public static RecurringDayTransitionSerializer Get(string elementName, string ns) {
		RecurringDayTransitionSerializer serializer = cilai.uohqr<RecurringDayTransitionSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new RecurringDayTransitionSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public RecurringDayTransitionSerializer(string elementName, string ns) : base(elementName, ns) {
		// Fetched with Get(null, ns), so it is looked up under the key ns + "/".
		// RecurringDateTransitionSerializer makes the same request, so both receive whatever cilai
		// holds under that key.
		transitionTimeSerializer = TransitionTimeSerializer.Get(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, bzdnp value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// The shared transition fields (base fields, TimeOffset, Month) come first, and DayOfWeek
		// and Occurrence follow. A bzdnp is accepted where WriteFields expects a bfiev.
		transitionTimeSerializer.WriteFields(writer, value);
		nvzew.ahnxp(writer, value.oseko, "DayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.xyxyo(writer, value.ujnvz, "Occurrence", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

internal class RecurringDateTransitionSerializer : nchqh<edgdg> {
	private TransitionTimeSerializer transitionTimeSerializer;
	public static RecurringDateTransitionSerializer Get(string elementName, string ns) {
		RecurringDateTransitionSerializer serializer = cilai.uohqr<RecurringDateTransitionSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new RecurringDateTransitionSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public RecurringDateTransitionSerializer(string elementName, string ns) : base(elementName, ns) {
		// Resolved through the same Get(null, ns) call as in RecurringDayTransitionSerializer.
		transitionTimeSerializer = TransitionTimeSerializer.Get(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, edgdg value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// Same shared prefix as the recurring-day form, followed here by a single Day element from
		// ofqan instead of DayOfWeek and Occurrence.
		transitionTimeSerializer.WriteFields(writer, value);
		nvzew.xyxyo(writer, value.ofqan, "Day", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a grxhv as DisplayName and Annotation, then an optional PostalAddress.
/// </summary>
internal class LocationSerializer : nchqh<grxhv> {
	/// <summary>
	/// Not set in the constructor. It is assigned inside jsriw only when a postal address is
	/// present, so it stays null until the first such write and is reassigned on each later one.
	/// </summary>
	private shlmx postalAddressSerializer;
	public static LocationSerializer Get(string elementName, string ns) {
		LocationSerializer serializer = cilai.uohqr<LocationSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new LocationSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public LocationSerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, grxhv value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		nvzew.ahnxp(writer, value.ibcub, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.qytrz, "Annotation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// With vfsjt null, no PostalAddress element is written at all. Otherwise the shlmx
		// serializer for the fixed name PostalAddress writes it.
		if (value.vfsjt != null) {
			postalAddressSerializer = shlmx.tpmth("PostalAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
			postalAddressSerializer.jsriw(writer, value.vfsjt);
		}
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes an otozr as LobbyBypass, AccessLevel and Presenters through cnbca, all unconditionally
/// and in that fixed order.
/// </summary>
internal class MeetingRegistrationSerializer : nchqh<otozr> {
	public static MeetingRegistrationSerializer Get(string elementName, string ns) {
		MeetingRegistrationSerializer serializer = cilai.uohqr<MeetingRegistrationSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new MeetingRegistrationSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public MeetingRegistrationSerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, otozr value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		nvzew.cnbca(writer, value.pvxwy, "LobbyBypass", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.cnbca(writer, value.vkyph, "AccessLevel", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.cnbca(writer, value.gabgh, "Presenters", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a beerq as the vbybz item fields followed by the contact elements, in the order the calls
/// appear.
/// </summary>
internal class ContactSerializer : nchqh<beerq> {
	/// <summary>
	/// Only this field is set in the constructor; the other serializer fields are assigned inside
	/// jsriw when the matching value is present.
	/// </summary>
	private vbybz itemSerializer;
	private CompleteNameSerializer completeNameSerializer;
	private EmailAddressEntrySerializer emailAddressSerializer;
	private PhysicalAddressEntrySerializer physicalAddressSerializer;
	private PhoneNumberEntrySerializer phoneNumberSerializer;
	private ImAddressEntrySerializer imAddressSerializer;
	private lnjgf managerMailboxSerializer;
	private awaij directReportSerializer;
	public static ContactSerializer Get(string elementName, string ns) {
		ContactSerializer serializer = cilai.uohqr<ContactSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new ContactSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public ContactSerializer(string elementName, string ns) : base(elementName, ns) {
		// Requested with a null element name in the same namespace, so it is looked up under ns +
		// "/" in its own cache.
		itemSerializer = vbybz.fronc(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, beerq value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// The item fields go out before FileAs. A beerq is accepted where vbybz's jsriw expects
		// its item type.
		itemSerializer.jsriw(writer, value);
		nvzew.ahnxp(writer, value.pnvjq, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// This value is written only when hgqse is true. The same flag-and-value pattern gates
		// Birthday (mkvxr), ContactSource (lryzv), PostalAddressIndex (bjmde), WeddingAnniversary
		// (ovirb) and HasPicture (yrpqr); the plain string fields around them carry no flag.
		if(value.hgqse) {
		nvzew.cnbca(writer, value.vpjny, "FileAsMapping", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.npcsq, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.cfcph, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.ryhqa, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.lfyus, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.mhwjy, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// CompleteName is written only when jgvoe is non-null, through the serializer cached for
		// that element name.
		if (value.jgvoe != null) {
			completeNameSerializer = CompleteNameSerializer.Get("CompleteName", "http://schemas.microsoft.com/exchange/services/2006/types");
			completeNameSerializer.jsriw(writer, value.jgvoe);
		}
		nvzew.ahnxp(writer, value.kjyjj, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// Every list below follows one rule. A null list writes no wrapper, and an empty list
		// writes an empty wrapper. For example, two addresses produce an EmailAddresses element
		// holding two Entry children in list order. These wrappers use the fixed prefix "t" rather
		// than the ugqqb.kaynr prefix used for the outer element.
		if (value.syocn != null) {
			writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (bvnjq emailAddress in value.syocn) {
				// Get runs on every iteration with the same arguments and overwrites the field
				// each time, so the field always holds the serializer used last.
				emailAddressSerializer = EmailAddressEntrySerializer.Get("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressSerializer.jsriw(writer, emailAddress);
			}
			writer.WriteEndElement();
		}
		if (value.uksfn != null) {
			writer.WriteStartElement("t", "PhysicalAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (hmrma physicalAddress in value.uksfn) {
				// Same per-iteration lookup as for email entries, under the name Entry.
				physicalAddressSerializer = PhysicalAddressEntrySerializer.Get("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
				physicalAddressSerializer.jsriw(writer, physicalAddress);
			}
			writer.WriteEndElement();
		}
		if (value.tsqji != null) {
			writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (zxbdf phoneNumber in value.tsqji) {
				// Phone entries follow the same per-item lookup, again under the name Entry.
				phoneNumberSerializer = PhoneNumberEntrySerializer.Get("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
				phoneNumberSerializer.jsriw(writer, phoneNumber);
			}
			writer.WriteEndElement();
		}
		nvzew.ahnxp(writer, value.onkaf, "AssistantName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if(value.mkvxr) {
		nvzew.alceg(writer, value.ruzct, "Birthday", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.urwbn, "BusinessHomePage", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// Each string becomes a String element. For example, {"Ann", "Ben"} produces a Children
		// element with two String children in that order; Companies below works the same way.
		if (value.cibsi != null) {
			writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (string child in value.cibsi) { nvzew.ahnxp(writer, child, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk); }
			writer.WriteEndElement();
		}
		if (value.wfzjg != null) {
			writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (string company in value.wfzjg) { nvzew.ahnxp(writer, company, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk); }
			writer.WriteEndElement();
		}
		if(value.lryzv) {
		nvzew.cnbca(writer, value.xford, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.jjurm, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.ebwaq, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (value.rcicz != null) {
			writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (txybl imAddress in value.rcicz) {
				// IM address entries use the same per-item lookup, again under the name Entry.
				imAddressSerializer = ImAddressEntrySerializer.Get("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
				imAddressSerializer.jsriw(writer, imAddress);
			}
			writer.WriteEndElement();
		}
		nvzew.ahnxp(writer, value.gazzv, "JobTitle", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.twhoi, "Manager", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.lsyfi, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.nqnqb, "OfficeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if(value.bjmde) {
		nvzew.cnbca(writer, value.rzfsa, "PostalAddressIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.smpcl, "Profession", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.qmssy, "SpouseName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.zngrs, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if(value.ovirb) {
		nvzew.alceg(writer, value.grazl, "WeddingAnniversary", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if(value.yrpqr) {
		nvzew.faipr(writer, value.oqdwe, "HasPicture", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.uerzp, "PhoneticFullName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.niudk, "PhoneticFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.dhtjy, "PhoneticLastName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.xwwkz, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.xctlw, "Notes", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// Photo is a single byte array written through zyaqt. The two certificate lists below call
		// zyaqt once per array, each under the name Base64Binary.
		nvzew.zyaqt(writer, value.uyrwq, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (value.flmrj != null) {
			// A null list omits UserSMIMECertificate entirely, while an empty list still writes
			// the element with no children.
			writer.WriteStartElement("t", "UserSMIMECertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (byte[] certificate in value.flmrj) { nvzew.zyaqt(writer, certificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk); }
			writer.WriteEndElement();
		}
		if (value.umqxa != null) {
			// MSExchangeCertificate follows the same null-or-empty rule as UserSMIMECertificate.
			writer.WriteStartElement("t", "MSExchangeCertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
			foreach (byte[] certificate in value.umqxa) { nvzew.zyaqt(writer, certificate, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk); }
			writer.WriteEndElement();
		}
		nvzew.ahnxp(writer, value.okrpz, "DirectoryId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (value.pdxkq != null) {
			// ManagerMailbox is written only for a non-null pdxkq, through the lnjgf serializer
			// fetched here.
			managerMailboxSerializer = lnjgf.dgrtc("ManagerMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
			managerMailboxSerializer.jsriw(writer, value.pdxkq);
		}
		if (value.lqrti != null) {
			writer.WriteStartElement("t", "DirectReports", "http://schemas.microsoft.com/exchange/services/2006/types");
			// Each scuaw report becomes a Mailbox element inside DirectReports, using the awaij
			// serializer fetched on each iteration.
			foreach (scuaw report in value.lqrti) {
				directReportSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				directReportSerializer.jsriw(writer, report);
			}
			writer.WriteEndElement();
		}
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a uubma as ten string elements in fixed order, from Title to YomiLastName, all through
/// ahnxp with mode rnoyk.
/// </summary>
internal class CompleteNameSerializer : nchqh<uubma> {
	public static CompleteNameSerializer Get(string elementName, string ns) {
		CompleteNameSerializer serializer = cilai.uohqr<CompleteNameSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new CompleteNameSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public CompleteNameSerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, uubma value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		nvzew.ahnxp(writer, value.bskfo, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.sdaqa, "FirstName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.tnqiz, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.xrunz, "LastName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.lrzic, "Suffix", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.cgxbg, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.mzptn, "FullName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.npjiw, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.edyla, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.gdhlz, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a bvnjq as Key, Name and RoutingType, an optional MailboxType, and then vxrqg through
/// edyij.
/// </summary>
internal class EmailAddressEntrySerializer : nchqh<bvnjq> {
	public static EmailAddressEntrySerializer Get(string elementName, string ns) {
		EmailAddressEntrySerializer serializer = cilai.uohqr<EmailAddressEntrySerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new EmailAddressEntrySerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public EmailAddressEntrySerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, bvnjq value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// Key, Name, RoutingType and MailboxType all use bitfo.uspwn and are written before edyij,
		// the same order used by the other entry serializers.
		nvzew.cnbca(writer, value.hxnyr, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		nvzew.ahnxp(writer, value.vftbt, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		nvzew.ahnxp(writer, value.xqvsa, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		// MailboxType is written only when zkowh is true; the other three values are written
		// unconditionally.
		if (value.zkowh) {
		nvzew.cnbca(writer, value.klujv, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		}
		nvzew.edyij(writer, value.vxrqg);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes an hmrma as Key followed by five address lines.
/// </summary>
internal class PhysicalAddressEntrySerializer : nchqh<hmrma> {
	public static PhysicalAddressEntrySerializer Get(string elementName, string ns) {
		PhysicalAddressEntrySerializer serializer = cilai.uohqr<PhysicalAddressEntrySerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new PhysicalAddressEntrySerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public PhysicalAddressEntrySerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, hmrma value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// In this entry, only Key uses bitfo.uspwn; Street, City, State, CountryOrRegion and
		// PostalCode use rnoyk.
		nvzew.cnbca(writer, value.pkzmi, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		nvzew.ahnxp(writer, value.oomtl, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.uxrsv, "City", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.wwgfr, "State", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.nknpw, "CountryOrRegion", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		nvzew.ahnxp(writer, value.lmwio, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a zxbdf as Key through cnbca followed by pbijd through edyij, the same shape as the Kind
/// serializer.
/// </summary>
internal class PhoneNumberEntrySerializer : nchqh<zxbdf> {
	public static PhoneNumberEntrySerializer Get(string elementName, string ns) {
		PhoneNumberEntrySerializer serializer = cilai.uohqr<PhoneNumberEntrySerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new PhoneNumberEntrySerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public PhoneNumberEntrySerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, zxbdf value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		nvzew.cnbca(writer, value.oawul, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		nvzew.edyij(writer, value.pbijd);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a txybl as Key followed by xiunf through edyij, matching the phone entry.
/// </summary>
internal class ImAddressEntrySerializer : nchqh<txybl> {
	public static ImAddressEntrySerializer Get(string elementName, string ns) {
		ImAddressEntrySerializer serializer = cilai.uohqr<ImAddressEntrySerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new ImAddressEntrySerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public ImAddressEntrySerializer(string elementName, string ns) : base(elementName, ns) {
	}
	public override void jsriw(System.Xml.XmlWriter writer, txybl value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		nvzew.cnbca(writer, value.wjyep, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
		nvzew.edyij(writer, value.xiunf);
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a vjnlb as the iiiwf item fields followed by the meeting-specific elements.
/// </summary>
internal class MeetingMessageSerializer : nchqh<vjnlb> {
	private iiiwf itemSerializer;
	private iiudt associatedItemIdSerializer;
	public static MeetingMessageSerializer Get(string elementName, string ns) {
		MeetingMessageSerializer serializer = cilai.uohqr<MeetingMessageSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new MeetingMessageSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public MeetingMessageSerializer(string elementName, string ns) : base(elementName, ns) {
		// Requested with a null element name for the same namespace and reused on every write.
		itemSerializer = iiiwf.wosed(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, vjnlb value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// The item fields are written first. A vjnlb is accepted where iiiwf's jsriw expects its
		// item type.
		itemSerializer.jsriw(writer, value);
		// AssociatedCalendarItemId is written only for a non-null mbdeh, through the iiudt
		// serializer fetched for that name.
		if (value.mbdeh != null) {
			associatedItemIdSerializer = iiudt.zoecq("AssociatedCalendarItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
			associatedItemIdSerializer.jsriw(writer, value.mbdeh);
		}
		// Each of the following values is paired with a flag and written only when the flag is
		// true (jcgew, bfllt, qrvwv, dsudu, umbwx, igchb, epcsf). UID is the one element here
		// written without a flag.
		if (value.jcgew) {
		nvzew.faipr(writer, value.wmypi, "IsDelegated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if (value.bfllt) {
		nvzew.faipr(writer, value.xpjen, "IsOutOfDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if(value.qrvwv) {
		nvzew.faipr(writer, value.tmudh, "HasBeenProcessed", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if(value.dsudu) {
		nvzew.cnbca(writer, value.fmiwj, "ResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.rjjwn, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if(value.umbwx) {
		nvzew.alceg(writer, value.zcrdy, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if(value.igchb) {
		nvzew.alceg(writer, value.pfasi, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if(value.epcsf) {
		nvzew.faipr(writer, value.nxfkj, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if (uhbjz != null) writer.WriteEndElement();
	}
}

/// <summary>
/// Writes a gvrqf as a meeting message followed by the calendar elements: Start, End, Location,
/// Recurrence, CalendarItemType and EnhancedLocation.
/// </summary>
internal class CalendarItemSerializer : nchqh<gvrqf> {
	private MeetingMessageSerializer meetingMessageSerializer;
	private xhkqb recurrenceSerializer;
	private LocationSerializer enhancedLocationSerializer;
	public static CalendarItemSerializer Get(string elementName, string ns) {
		CalendarItemSerializer serializer = cilai.uohqr<CalendarItemSerializer>(ns + "/" + elementName);
		if (serializer == null) {
			serializer = new CalendarItemSerializer(elementName, ns);
			cilai.mmgtf(serializer);
		}
		return serializer;
	}
	public CalendarItemSerializer(string elementName, string ns) : base(elementName, ns) {
		// Fetched with Get(null, ns), so it is looked up under the key ns + "/" and reused on
		// every write.
		meetingMessageSerializer = MeetingMessageSerializer.Get(null, ns);
	}
	public override void jsriw(System.Xml.XmlWriter writer, gvrqf value) {
		if (uhbjz != null) writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
		// A gvrqf is accepted as a vjnlb. The output therefore begins with the iiiwf item fields,
		// then the meeting fields, and only then Start.
		meetingMessageSerializer.jsriw(writer, value);
		// Start and End are written only when their flags iaxbo and qqjfa are true.
		if (value.iaxbo) {
		nvzew.alceg(writer, value.srdpz, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		if (value.qqjfa) {
		nvzew.alceg(writer, value.rmfhw, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		}
		nvzew.ahnxp(writer, value.rhssa, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		// Recurrence is written only for a non-null otoub, through the xhkqb serializer fetched
		// for that element name.
		if (value.otoub != null) {
			recurrenceSerializer = xhkqb.ojypa("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
			recurrenceSerializer.jsriw(writer, value.otoub);
		}
		nvzew.ahnxp(writer, value.zycip, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
		if (value.kyori != null) {
			// Reuses LocationSerializer under the element name EnhancedLocation, so its cache key
			// ends in "/EnhancedLocation" and its wrapper element carries that name.
			enhancedLocationSerializer = LocationSerializer.Get("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
			enhancedLocationSerializer.jsriw(writer, value.kyori);
		}
		if (uhbjz != null) writer.WriteEndElement();
	}
}

}
