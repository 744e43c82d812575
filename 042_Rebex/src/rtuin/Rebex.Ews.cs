namespace rtuin {
	using System;

	/// <summary>
	/// Maps each ugtpk member to its protocol text. Write and ToXmlString hold the same three
	/// strings, so a member added, renamed or respelled in one switch must change in the other too,
	/// or the two paths disagree for that value.
	/// </summary>
	internal class DisposalTypeSerializer {
		public DisposalTypeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ugtpk value) {
			// Any ugtpk that is not one of the three listed members lands in the default branch
			// and throws. This includes an integer cast to the enum that names no member. Nothing
			// is written in that case.
			switch (value) {
			case ugtpk.znklk:
				// The text is matched by the service exactly, including letter case, so it must
				// not be reworded to suit display.
				writer.WriteValue("HardDelete");
				break;
			case ugtpk.sqcok:
				writer.WriteValue("SoftDelete");
				break;
			case ugtpk.jbyxo:
				writer.WriteValue("MoveToDeletedItems");
				break;
			default:
				// The message passes the offending value through hhbsn.ojryw, so the number or
				// name reaches the caller. The parameter name "value" matches the argument name of
				// both methods; keep them equal if either is renamed.
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(ugtpk value) {
			// Same rule as Write: only the three listed members return a string. Every other value
			// throws rather than returning null or an empty string, so callers never need a null
			// check on the result.
			switch (value) {
			case ugtpk.znklk:
				return "HardDelete";

			case ugtpk.sqcok:
				return "SoftDelete";

			case ugtpk.jbyxo:
				return "MoveToDeletedItems";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class DisposalTypeSerializer
	/// <summary>
	/// Two members only, Delete and Archive. Both methods must list the same pair with identical
	/// spelling.
	/// </summary>
	internal class RetentionActionSerializer {
		public RetentionActionSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, xydsm value) {
			// An undefined xydsm throws before anything reaches the writer, so a request is never
			// sent with an empty element here.
			switch (value) {
			case xydsm.nlwas:
				writer.WriteValue("Delete");
				break;
			case xydsm.irynd:
				writer.WriteValue("Archive");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(xydsm value) {
			switch (value) {
			case xydsm.nlwas:
				return "Delete";

			case xydsm.irynd:
				return "Archive";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class RetentionActionSerializer
	/// <summary>
	/// Sort direction text. Ascending and Descending are the only accepted outputs. Both switches
	/// must stay in step.
	/// </summary>
	internal class SortDirectionSerializer {
		public SortDirectionSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, izslo value) {
			// The writer is used without a null check. A null writer with a valid value fails on
			// the WriteValue call, while an invalid value throws ArgumentOutOfRangeException
			// first, whatever the writer is.
			switch (value) {
			case izslo.rksil:
				writer.WriteValue("Ascending");
				break;
			case izslo.bqigc:
				writer.WriteValue("Descending");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(izslo value) {
			switch (value) {
			case izslo.rksil:
				return "Ascending";

			case izslo.bqigc:
				return "Descending";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class SortDirectionSerializer
	/// <summary>
	/// Only Minimum and Maximum exist. Any other qdhpz value, including an undefined integer,
	/// throws in both methods.
	/// </summary>
	internal class AggregateTypeSerializer {
		public AggregateTypeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, qdhpz value) {
			switch (value) {
			case qdhpz.rxgti:
				writer.WriteValue("Minimum");
				break;
			case qdhpz.raqzi:
				writer.WriteValue("Maximum");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(qdhpz value) {
			switch (value) {
			case qdhpz.rxgti:
				return "Minimum";

			case qdhpz.raqzi:
				return "Maximum";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class AggregateTypeSerializer
	/// <summary>
	/// A single accepted member. Every other kbfwm value is rejected, so adding a grouping means
	/// adding a case to both switches.
	/// </summary>
	internal class StandardGroupBySerializer {
		public StandardGroupBySerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, kbfwm value) {
			switch (value) {
			case kbfwm.chwfv:
				writer.WriteValue("ConversationTopic");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(kbfwm value) {
			switch (value) {
			case kbfwm.chwfv:
				return "ConversationTopic";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class StandardGroupBySerializer
	/// <summary>
	/// Beginning and End are the two base points. The order of the cases does not matter, because
	/// each case leaves the switch at once.
	/// </summary>
	internal class OffsetBasePointSerializer {
		public OffsetBasePointSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, bhgke value) {
			switch (value) {
			case bhgke.tpvrz:
				writer.WriteValue("Beginning");
				break;
			case bhgke.mwfjf:
				writer.WriteValue("End");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(bhgke value) {
			switch (value) {
			case bhgke.tpvrz:
				return "Beginning";

			case bhgke.mwfjf:
				return "End";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class OffsetBasePointSerializer
	/// <summary>
	/// "Update" here is the same text ChangeActionSerializer emits for its own member. The two
	/// enums are separate types, so changing one mapping does not affect the other.
	/// </summary>
	internal class CreateActionSerializer {
		public CreateActionSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, vpxjv value) {
			// Three members: CreateNew, Update and UpdateOrCreate. An undefined vpxjv throws
			// instead of falling back to one of them.
			switch (value) {
			case vpxjv.xeyxi:
				writer.WriteValue("CreateNew");
				break;
			case vpxjv.onogf:
				writer.WriteValue("Update");
				break;
			case vpxjv.vgvwm:
				writer.WriteValue("UpdateOrCreate");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(vpxjv value) {
			switch (value) {
			case vpxjv.xeyxi:
				return "CreateNew";

			case vpxjv.onogf:
				return "Update";

			case vpxjv.vgvwm:
				return "UpdateOrCreate";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class CreateActionSerializer
	/// <summary>
	/// Day, Month and Total. Any other jpidk value throws in both methods.
	/// </summary>
	internal class StatisticsPeriodSerializer {
		public StatisticsPeriodSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, jpidk value) {
			switch (value) {
			case jpidk.shzrp:
				writer.WriteValue("Day");
				break;
			case jpidk.jjeod:
				writer.WriteValue("Month");
				break;
			case jpidk.jscqc:
				writer.WriteValue("Total");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(jpidk value) {
			switch (value) {
			case jpidk.shzrp:
				return "Day";

			case jpidk.jjeod:
				return "Month";

			case jpidk.jscqc:
				return "Total";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class StatisticsPeriodSerializer
	/// <summary>
	/// Two filter modes. Both switches must list the same members with the same text.
	/// </summary>
	internal class FilterModeSerializer {
		public FilterModeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, kepeo value) {
			switch (value) {
			case kepeo.rzuop:
				writer.WriteValue("FilterByUser");
				break;
			case kepeo.wksdc:
				writer.WriteValue("FilterByDate");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(kepeo value) {
			switch (value) {
			case kepeo.rzuop:
				return "FilterByUser";

			case kepeo.wksdc:
				return "FilterByDate";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class FilterModeSerializer
	/// <summary>
	/// Nine fixed sizes. Each string is "HR" followed by the width, "x" and the height, for example
	/// HR48x48 for 48 by 48. Only these sizes are accepted; a size not listed throws rather than
	/// being rounded to a neighbour.
	/// </summary>
	internal class UserPhotoSizeSerializer {
		public UserPhotoSizeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, yxqzc value) {
			// The cases run from the smallest size to the largest. Keep the Write and ToXmlString
			// lists aligned member for member, since a mismatch is easy to miss among nine similar
			// strings.
			switch (value) {
			case yxqzc.xgbcp:
				writer.WriteValue("HR48x48");
				break;
			case yxqzc.sinqm:
				writer.WriteValue("HR64x64");
				break;
			case yxqzc.mlqru:
				writer.WriteValue("HR96x96");
				break;
			case yxqzc.wnvfd:
				writer.WriteValue("HR120x120");
				break;
			case yxqzc.xedge:
				writer.WriteValue("HR240x240");
				break;
			case yxqzc.xyrrv:
				writer.WriteValue("HR360x360");
				break;
			case yxqzc.buwcc:
				writer.WriteValue("HR432x432");
				break;
			case yxqzc.spzai:
				writer.WriteValue("HR504x504");
				break;
			case yxqzc.vohfj:
				writer.WriteValue("HR648x648");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(yxqzc value) {
			switch (value) {
			case yxqzc.xgbcp:
				return "HR48x48";

			case yxqzc.sinqm:
				return "HR64x64";

			case yxqzc.mlqru:
				return "HR96x96";

			case yxqzc.wnvfd:
				return "HR120x120";

			case yxqzc.xedge:
				return "HR240x240";

			case yxqzc.xyrrv:
				return "HR360x360";

			case yxqzc.buwcc:
				return "HR432x432";

			case yxqzc.spzai:
				return "HR504x504";

			case yxqzc.vohfj:
				return "HR648x648";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class UserPhotoSizeSerializer
	/// <summary>
	/// Four reason strings, including NoReason. The service text is fixed, including the
	/// capitalised OWA prefix, so it must be copied exactly.
	/// </summary>
	internal class ClientPerformanceReasonSerializer {
		public ClientPerformanceReasonSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, fdmhx value) {
			switch (value) {
			case fdmhx.jktpf:
				writer.WriteValue("NoReason");
				break;
			case fdmhx.wrhyi:
				writer.WriteValue("OutlookClientPerformance");
				break;
			case fdmhx.schzu:
				writer.WriteValue("OWAClientPerformance");
				break;
			case fdmhx.sprff:
				writer.WriteValue("MobileClientPerformance");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(fdmhx value) {
			switch (value) {
			case fdmhx.jktpf:
				return "NoReason";

			case fdmhx.wrhyi:
				return "OutlookClientPerformance";

			case fdmhx.schzu:
				return "OWAClientPerformance";

			case fdmhx.sprff:
				return "MobileClientPerformance";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ClientPerformanceReasonSerializer
	/// <summary>
	/// Four conversation orders: tree order and date order, each ascending or descending. The two
	/// switches must give the same text for each fegkx member.
	/// </summary>
	internal class ConversationSortOrderSerializer {
		public ConversationSortOrderSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, fegkx value) {
			switch (value) {
			case fegkx.teglz:
				writer.WriteValue("TreeOrderAscending");
				break;
			case fegkx.mvccg:
				writer.WriteValue("TreeOrderDescending");
				break;
			case fegkx.fxfor:
				writer.WriteValue("DateOrderAscending");
				break;
			case fegkx.rlahv:
				writer.WriteValue("DateOrderDescending");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(fegkx value) {
			switch (value) {
			case fegkx.teglz:
				return "TreeOrderAscending";

			case fegkx.mvccg:
				return "TreeOrderDescending";

			case fegkx.fxfor:
				return "DateOrderAscending";

			case fegkx.rlahv:
				return "DateOrderDescending";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ConversationSortOrderSerializer
	/// <summary>
	/// Previous and Next only. Any other slmjo value throws.
	/// </summary>
	internal class PageDirectionSerializer {
		public PageDirectionSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, slmjo value) {
			switch (value) {
			case slmjo.gkxdp:
				writer.WriteValue("Previous");
				break;
			case slmjo.hkfyv:
				writer.WriteValue("Next");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(slmjo value) {
			switch (value) {
			case slmjo.gkxdp:
				return "Previous";

			case slmjo.hkfyv:
				return "Next";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class PageDirectionSerializer
	/// <summary>
	/// Create, Update and Remove. "Update" is shared in text with CreateActionSerializer, but the
	/// mappings are independent.
	/// </summary>
	internal class ChangeActionSerializer {
		public ChangeActionSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, zzhpz value) {
			switch (value) {
			case zzhpz.xobfm:
				writer.WriteValue("Create");
				break;
			case zzhpz.eqhgp:
				writer.WriteValue("Update");
				break;
			case zzhpz.rpjsc:
				writer.WriteValue("Remove");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(zzhpz value) {
			switch (value) {
			case zzhpz.xobfm:
				return "Create";

			case zzhpz.eqhgp:
				return "Update";

			case zzhpz.rpjsc:
				return "Remove";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ChangeActionSerializer
	/// <summary>
	/// Twelve item kinds. Several strings use unusual case, such as "Im" and "Rssfeeds". The
	/// service compares them exactly, so they must not be normalised.
	/// </summary>
	internal class SearchItemKindSerializer {
		public SearchItemKindSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, vkthh value) {
			// Every vkthh member that needs to reach the service must have a case here and in
			// ToXmlString. A member with no case throws at run time rather than failing to
			// compile.
			switch (value) {
			case vkthh.yociv:
				writer.WriteValue("Email");
				break;
			case vkthh.xiluw:
				writer.WriteValue("Meetings");
				break;
			case vkthh.ylptg:
				writer.WriteValue("Tasks");
				break;
			case vkthh.brnhr:
				writer.WriteValue("Notes");
				break;
			case vkthh.ckojl:
				writer.WriteValue("Docs");
				break;
			case vkthh.timwv:
				writer.WriteValue("Journals");
				break;
			case vkthh.jnmsb:
				writer.WriteValue("Contacts");
				break;
			case vkthh.sersr:
				writer.WriteValue("Im");
				break;
			case vkthh.iqhbq:
				writer.WriteValue("Voicemail");
				break;
			case vkthh.aiabn:
				writer.WriteValue("Faxes");
				break;
			case vkthh.qfngl:
				writer.WriteValue("Posts");
				break;
			case vkthh.dlosp:
				writer.WriteValue("Rssfeeds");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(vkthh value) {
			switch (value) {
			case vkthh.yociv:
				return "Email";

			case vkthh.xiluw:
				return "Meetings";

			case vkthh.ylptg:
				return "Tasks";

			case vkthh.brnhr:
				return "Notes";

			case vkthh.ckojl:
				return "Docs";

			case vkthh.timwv:
				return "Journals";

			case vkthh.jnmsb:
				return "Contacts";

			case vkthh.sersr:
				return "Im";

			case vkthh.iqhbq:
				return "Voicemail";

			case vkthh.aiabn:
				return "Faxes";

			case vkthh.qfngl:
				return "Posts";

			case vkthh.dlosp:
				return "Rssfeeds";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class SearchItemKindSerializer
	/// <summary>
	/// Summary and RecipientPath are the two templates. Anything else throws.
	/// </summary>
	internal class ReportTemplateSerializer {
		public ReportTemplateSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, aewlx value) {
			switch (value) {
			case aewlx.miwei:
				writer.WriteValue("Summary");
				break;
			case aewlx.iuptp:
				writer.WriteValue("RecipientPath");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(aewlx value) {
			switch (value) {
			case aewlx.miwei:
				return "Summary";

			case aewlx.iuptp:
				return "RecipientPath";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ReportTemplateSerializer
	/// <summary>
	/// Four configuration names. Each aewlx or fgrqx value maps to exactly one string, with no
	/// combined or flagged values handled; a bitwise combination of members would fall to default
	/// and throw.
	/// </summary>
	internal class ServiceConfigurationSerializer {
		public ServiceConfigurationSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, fgrqx value) {
			switch (value) {
			case fgrqx.bzttp:
				writer.WriteValue("MailTips");
				break;
			case fgrqx.fmsvo:
				writer.WriteValue("UnifiedMessagingConfiguration");
				break;
			case fgrqx.gfhbc:
				writer.WriteValue("ProtectionRules");
				break;
			case fgrqx.xqleq:
				writer.WriteValue("PolicyNudges");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(fgrqx value) {
			switch (value) {
			case fgrqx.bzttp:
				return "MailTips";

			case fgrqx.fmsvo:
				return "UnifiedMessagingConfiguration";

			case fgrqx.gfhbc:
				return "ProtectionRules";

			case fgrqx.xqleq:
				return "PolicyNudges";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ServiceConfigurationSerializer
	/// <summary>
	/// All, Current and Old. "All" is also emitted by ViewFilterSerializer and
	/// UserConfigurationPropertiesSerializer for their own types.
	/// </summary>
	internal class VersionFilterSerializer {
		public VersionFilterSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, oxntb value) {
			switch (value) {
			case oxntb.gtuzh:
				writer.WriteValue("All");
				break;
			case oxntb.kpyyt:
				writer.WriteValue("Current");
				break;
			case oxntb.dednc:
				writer.WriteValue("Old");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(oxntb value) {
			switch (value) {
			case oxntb.gtuzh:
				return "All";

			case oxntb.kpyyt:
				return "Current";

			case oxntb.dednc:
				return "Old";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class VersionFilterSerializer
	/// <summary>
	/// Four lifecycle states. Any other eqtmg value throws in both methods.
	/// </summary>
	internal class LifecycleStateSerializer {
		public LifecycleStateSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, eqtmg value) {
			switch (value) {
			case eqtmg.bocaw:
				writer.WriteValue("Active");
				break;
			case eqtmg.lhrlm:
				writer.WriteValue("Closed");
				break;
			case eqtmg.ucusr:
				writer.WriteValue("Unlinked");
				break;
			case eqtmg.tprxb:
				writer.WriteValue("PendingDelete");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(eqtmg value) {
			switch (value) {
			case eqtmg.bocaw:
				return "Active";

			case eqtmg.lhrlm:
				return "Closed";

			case eqtmg.ucusr:
				return "Unlinked";

			case eqtmg.tprxb:
				return "PendingDelete";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class LifecycleStateSerializer
	/// <summary>
	/// Five property names, including All. A combination of members, if the enum allowed one, is
	/// not decomposed and would throw in the default branch.
	/// </summary>
	internal class UserConfigurationPropertiesSerializer {
		public UserConfigurationPropertiesSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, mduia value) {
			switch (value) {
			case mduia.tiuoo:
				writer.WriteValue("Id");
				break;
			case mduia.xjrga:
				writer.WriteValue("BinaryData");
				break;
			case mduia.xcodh:
				writer.WriteValue("Dictionary");
				break;
			case mduia.glmjz:
				writer.WriteValue("XmlData");
				break;
			case mduia.oxggm:
				writer.WriteValue("All");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(mduia value) {
			switch (value) {
			case mduia.tiuoo:
				return "Id";

			case mduia.xjrga:
				return "BinaryData";

			case mduia.xcodh:
				return "Dictionary";

			case mduia.glmjz:
				return "XmlData";

			case mduia.oxggm:
				return "All";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class UserConfigurationPropertiesSerializer
	/// <summary>
	/// Calendar and Contacts only. Other egews values throw.
	/// </summary>
	internal class SharingFolderTypeSerializer {
		public SharingFolderTypeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, egews value) {
			switch (value) {
			case egews.kwkhl:
				writer.WriteValue("Calendar");
				break;
			case egews.dymhx:
				writer.WriteValue("Contacts");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(egews value) {
			switch (value) {
			case egews.kwkhl:
				return "Calendar";

			case egews.dymhx:
				return "Contacts";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class SharingFolderTypeSerializer
	/// <summary>
	/// Two scopes. Both methods reject anything else with the same exception.
	/// </summary>
	internal class SyncFolderItemsScopeSerializer {
		public SyncFolderItemsScopeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, haazx value) {
			switch (value) {
			case haazx.mgret:
				writer.WriteValue("NormalItems");
				break;
			case haazx.aphce:
				writer.WriteValue("NormalAndAssociatedItems");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(haazx value) {
			switch (value) {
			case haazx.mgret:
				return "NormalItems";

			case haazx.aphce:
				return "NormalAndAssociatedItems";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class SyncFolderItemsScopeSerializer
	/// <summary>
	/// Four search scope strings. Two of them differ only in the order of their parts,
	/// ActiveDirectoryContacts and ContactsActiveDirectory, so swapping the case bodies would
	/// silently change the search order.
	/// </summary>
	internal class ResolveNamesSearchScopeSerializer {
		public ResolveNamesSearchScopeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, suwrm value) {
			switch (value) {
			case suwrm.vhqdf:
				writer.WriteValue("ActiveDirectory");
				break;
			case suwrm.lftxx:
				writer.WriteValue("ActiveDirectoryContacts");
				break;
			case suwrm.hazmc:
				writer.WriteValue("Contacts");
				break;
			case suwrm.jlrxe:
				writer.WriteValue("ContactsActiveDirectory");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(suwrm value) {
			switch (value) {
			case suwrm.vhqdf:
				return "ActiveDirectory";

			case suwrm.lftxx:
				return "ActiveDirectoryContacts";

			case suwrm.hazmc:
				return "Contacts";

			case suwrm.jlrxe:
				return "ContactsActiveDirectory";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ResolveNamesSearchScopeSerializer
	/// <summary>
	/// Shallow and Deep. "Shallow" is also used by ItemTraversalSerializer for a different enum.
	/// </summary>
	internal class FolderTraversalSerializer {
		public FolderTraversalSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, fklah value) {
			switch (value) {
			case fklah.llghx:
				writer.WriteValue("Shallow");
				break;
			case fklah.hcuus:
				writer.WriteValue("Deep");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(fklah value) {
			switch (value) {
			case fklah.llghx:
				return "Shallow";

			case fklah.hcuus:
				return "Deep";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class FolderTraversalSerializer
	/// <summary>
	/// Ten view filters. Both switches must keep all ten members with identical text.
	/// </summary>
	internal class ViewFilterSerializer {
		public ViewFilterSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ihstp value) {
			switch (value) {
			case ihstp.zpknv:
				writer.WriteValue("All");
				break;
			case ihstp.jwmcl:
				writer.WriteValue("Flagged");
				break;
			case ihstp.odjse:
				writer.WriteValue("HasAttachment");
				break;
			case ihstp.ofwer:
				writer.WriteValue("ToOrCcMe");
				break;
			case ihstp.yrrlw:
				writer.WriteValue("Unread");
				break;
			case ihstp.akeel:
				writer.WriteValue("TaskActive");
				break;
			case ihstp.ziwpv:
				writer.WriteValue("TaskOverdue");
				break;
			case ihstp.cqagl:
				writer.WriteValue("TaskCompleted");
				break;
			case ihstp.dlful:
				writer.WriteValue("NoClutter");
				break;
			case ihstp.rqbkn:
				writer.WriteValue("Clutter");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(ihstp value) {
			switch (value) {
			case ihstp.zpknv:
				return "All";

			case ihstp.jwmcl:
				return "Flagged";

			case ihstp.odjse:
				return "HasAttachment";

			case ihstp.ofwer:
				return "ToOrCcMe";

			case ihstp.yrrlw:
				return "Unread";

			case ihstp.akeel:
				return "TaskActive";

			case ihstp.ziwpv:
				return "TaskOverdue";

			case ihstp.cqagl:
				return "TaskCompleted";

			case ihstp.dlful:
				return "NoClutter";

			case ihstp.rqbkn:
				return "Clutter";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ViewFilterSerializer
	/// <summary>
	/// Shallow, SoftDeleted and Associated. Any other axdsl value throws.
	/// </summary>
	internal class ItemTraversalSerializer {
		public ItemTraversalSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, axdsl value) {
			switch (value) {
			case axdsl.jpjew:
				writer.WriteValue("Shallow");
				break;
			case axdsl.tcflk:
				writer.WriteValue("SoftDeleted");
				break;
			case axdsl.tnabz:
				writer.WriteValue("Associated");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(axdsl value) {
			switch (value) {
			case axdsl.jpjew:
				return "Shallow";

			case axdsl.tcflk:
				return "SoftDeleted";

			case axdsl.tnabz:
				return "Associated";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class ItemTraversalSerializer
	/// <summary>
	/// Three invitation modes. Any sqjza outside them throws rather than defaulting to SendToNone,
	/// so a caller cannot send an unintended mode by passing an undefined value.
	/// </summary>
	internal class SendInvitationsModeSerializer {
		public SendInvitationsModeSerializer(){}

		/// <summary>
		///   Writes the corresponding XML string for a value.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, sqjza value) {
			switch (value) {
			case sqjza.lesjg:
				writer.WriteValue("SendToNone");
				break;
			case sqjza.gvjax:
				writer.WriteValue("SendOnlyToAll");
				break;
			case sqjza.mbyzy:
				writer.WriteValue("SendToAllAndSaveCopy");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

		/// <summary>
		///   Lookup a corresponding XML string for a value.
		/// </summary>
		public static string ToXmlString(sqjza value) {
			switch (value) {
			case sqjza.lesjg:
				return "SendToNone";

			case sqjza.gvjax:
				return "SendOnlyToAll";

			case sqjza.mbyzy:
				return "SendToAllAndSaveCopy";

			default:
				throw new ArgumentOutOfRangeException("value", hhbsn.ojryw("Argument value '{0}' is out of range of valid values.", value));

			}
		}

	}	// class SendInvitationsModeSerializer
}	// ns rtuin
