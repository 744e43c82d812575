/*
 * Maps exact text names to values of internal types, with one parser class per type and a static
 * Parse method in each. Every Parse rejects null and any string it does not know by throwing
 * InvalidOperationException, so callers get either a mapped value or an exception and never a
 * default. Small sets are matched with a chain of string comparisons. Larger sets use a Dictionary
 * from name to index, kept in a static field of rjkkm, that a switch turns into the result. Each
 * table is built on the first call with a non-null value and reused after that, and no table is
 * shared between parsers.
 */
using System;
using System.Collections.Generic;

namespace rtuin
{
	/// <summary>
	/// Converts one of 18 name-order strings, from "None" to "Empty", into the matching tdtej
	/// value.
	/// </summary>
	internal class FileAsMappingTypeParser
	{
		public static tdtej Parse(string value)
		{
			if (value != null)
			{
				// The table lives in the static field rjkkm.cmohe, so it is built only once, on
				// the first non-null call, and later calls go straight to the lookup. The capacity
				// argument of 18 equals the number of entries, so the dictionary never has to
				// grow.
				if (rjkkm.cmohe == null)
				{
					rjkkm.cmohe = new Dictionary<string, int>(18)
					{
						{
							"None",
							0
						},
						{
							"LastCommaFirst",
							1
						},
						{
							"FirstSpaceLast",
							2
						},
						{
							"Company",
							3
						},
						{
							"LastCommaFirstCompany",
							4
						},
						{
							"CompanyLastFirst",
							5
						},
						{
							"LastFirst",
							6
						},
						{
							"LastFirstCompany",
							7
						},
						{
							"CompanyLastCommaFirst",
							8
						},
						{
							"LastFirstSuffix",
							9
						},
						{
							"LastSpaceFirstCompany",
							10
						},
						{
							"CompanyLastSpaceFirst",
							11
						},
						{
							"LastSpaceFirst",
							12
						},
						{
							"DisplayName",
							13
						},
						{
							"FirstName",
							14
						},
						{
							"LastFirstMiddleSuffix",
							15
						},
						{
							"LastName",
							16
						},
						{
							"Empty",
							17
						}
					};
				}
				int index;
				// With no comparer given, the dictionary matches keys exactly and
				// case-sensitively. For example, "LastCommaFirst" yields index 1 and returns
				// tdtej.aporn, while "lastcommafirst" or " LastCommaFirst" misses and falls
				// through to the throw.
				if (rjkkm.cmohe.TryGetValue(value, out index))
				{
					// The table values and the case labels must match one for one. A new name
					// needs an entry in the dictionary and a case here, or a found index with no
					// case would end at the throw.
					switch (index)
					{
					case 0:
						return tdtej.qacfv;
					case 1:
						return tdtej.aporn;
					case 2:
						return tdtej.shdat;
					case 3:
						return tdtej.jixyo;
					case 4:
						return tdtej.gqhhp;
					case 5:
						return tdtej.tadcw;
					case 6:
						return tdtej.xapfv;
					case 7:
						return tdtej.lqbfz;
					case 8:
						return tdtej.jdfyp;
					case 9:
						return tdtej.kcppz;
					case 10:
						return tdtej.bvpnc;
					case 11:
						return tdtej.sslez;
					case 12:
						return tdtej.bdfji;
					case 13:
						return tdtej.tnbhq;
					case 14:
						return tdtej.nesnz;
					case 15:
						return tdtej.pgyyy;
					case 16:
						return tdtej.hmyvv;
					case 17:
						return tdtej.tkplt;
					}
				}
			}
			// Reached for null, for any string not in the table, and for an index with no case.
			// The message comes from hhbsn.ojryw, given a template with a {0} placeholder and the
			// raw value.
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.", value));
		}
	}

	/// <summary>
	/// Accepts only "EmailAddress1", "EmailAddress2" and "EmailAddress3", checked in order. With
	/// three names a comparison chain is used in place of a table.
	/// </summary>
	internal class EmailAddressKeyTypeParser
	{
		public static fzsdg Parse(string value)
		{
			if (value != null)
			{
				// C# string == is an ordinal, case-sensitive comparison, so "emailaddress1" is not
				// matched and reaches the throw.
				if (value == "EmailAddress1")
				{
					return fzsdg.nufko;
				}
				if (value == "EmailAddress2")
				{
					return fzsdg.gupry;
				}
				if (value == "EmailAddress3")
				{
					return fzsdg.fyoon;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.", value));
		}
	}

	/// <summary>
	/// Accepts "Business", "Home" and "Other". PhysicalAddressIndexTypeParser takes the same words
	/// plus "None" but returns a different type, so the two parsers are not interchangeable.
	/// </summary>
	internal class PhysicalAddressKeyTypeParser
	{
		public static fixos Parse(string value)
		{
			if (value != null)
			{
				if (value == "Business")
				{
					return fixos.gaxhm;
				}
				if (value == "Home")
				{
					return fixos.ghbri;
				}
				if (value == "Other")
				{
					return fixos.mxdqs;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.", value));
		}
	}

	/// <summary>
	/// Converts one of 19 phone-number names into a wnzrm value through a table and switch built
	/// like the one in FileAsMappingTypeParser.
	/// </summary>
	internal class PhoneNumberKeyTypeParser
	{
		public static wnzrm Parse(string value)
		{
			if (value != null)
			{
				// This table has its own static field, rjkkm.drwvj. A parse here neither reads nor
				// fills any other parser's table.
				if (rjkkm.drwvj == null)
				{
					rjkkm.drwvj = new Dictionary<string, int>(19)
					{
						{
							"AssistantPhone",
							0
						},
						{
							"BusinessFax",
							1
						},
						{
							"BusinessPhone",
							2
						},
						{
							"BusinessPhone2",
							3
						},
						{
							"Callback",
							4
						},
						{
							"CarPhone",
							5
						},
						{
							"CompanyMainPhone",
							6
						},
						{
							"HomeFax",
							7
						},
						{
							"HomePhone",
							8
						},
						{
							"HomePhone2",
							9
						},
						{
							"Isdn",
							10
						},
						{
							"MobilePhone",
							11
						},
						{
							"OtherFax",
							12
						},
						{
							"OtherTelephone",
							13
						},
						{
							"Pager",
							14
						},
						{
							"PrimaryPhone",
							15
						},
						{
							"RadioPhone",
							16
						},
						{
							"Telex",
							17
						},
						{
							"TtyTddPhone",
							18
						}
					};
				}
				int index;
				// Worked example: "HomePhone" finds index 8, and case 8 returns wnzrm.ppkbe.
				// "HomePhone2" is a separate key with index 9, so the two never collide.
				if (rjkkm.drwvj.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return wnzrm.roybu;
					case 1:
						return wnzrm.mknpe;
					case 2:
						return wnzrm.jtrpm;
					case 3:
						return wnzrm.ejglo;
					case 4:
						return wnzrm.cuawv;
					case 5:
						return wnzrm.nigsk;
					case 6:
						return wnzrm.doisb;
					case 7:
						return wnzrm.uhonn;
					case 8:
						return wnzrm.ppkbe;
					case 9:
						return wnzrm.kmlnv;
					case 10:
						return wnzrm.myijl;
					case 11:
						return wnzrm.axjhh;
					case 12:
						return wnzrm.qluly;
					case 13:
						return wnzrm.jpnfz;
					case 14:
						return wnzrm.bmjbd;
					case 15:
						return wnzrm.hsgkk;
					case 16:
						return wnzrm.yhixy;
					case 17:
						return wnzrm.ozzgs;
					case 18:
						return wnzrm.wxdua;
					}
				}
			}
			// Null, an unknown name, or a name whose case differs from the table all end here.
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.", value));
		}
	}

	/// <summary>
	/// Only two names are valid, "ActiveDirectory" and "Store". Anything else, including an empty
	/// string, throws.
	/// </summary>
	internal class ContactSourceTypeParser
	{
		public static ukizm Parse(string value)
		{
			if (value != null)
			{
				if (value == "ActiveDirectory")
				{
					return ukizm.ejtty;
				}
				if (value == "Store")
				{
					return ukizm.nuwbn;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ContactSourceType'.", value));
		}
	}

	/// <summary>
	/// Same pattern as EmailAddressKeyTypeParser, with "ImAddress1" to "ImAddress3" mapped to three
	/// pgkmi values.
	/// </summary>
	internal class ImAddressKeyTypeParser
	{
		public static pgkmi Parse(string value)
		{
			if (value != null)
			{
				if (value == "ImAddress1")
				{
					return pgkmi.owixo;
				}
				if (value == "ImAddress2")
				{
					return pgkmi.enler;
				}
				if (value == "ImAddress3")
				{
					return pgkmi.tfyqu;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.", value));
		}
	}

	/// <summary>
	/// Unlike PhysicalAddressKeyTypeParser, "None" is accepted here and returns lfbsm.scvpj, so it
	/// is a real value and not an error case.
	/// </summary>
	internal class PhysicalAddressIndexTypeParser
	{
		public static lfbsm Parse(string value)
		{
			if (value != null)
			{
				if (value == "None")
				{
					return lfbsm.scvpj;
				}
				if (value == "Business")
				{
					return lfbsm.ziizn;
				}
				if (value == "Home")
				{
					return lfbsm.jvtju;
				}
				if (value == "Other")
				{
					return lfbsm.xvhvg;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.", value));
		}
	}

	internal class MeetingRequestTypeTypeParser
	{
		public static qfuse Parse(string value)
		{
			if (value != null)
			{
				// Seven meeting-request names are kept in rjkkm.wnmia. It is filled on the first
				// non-null call, and its capacity of 7 matches its entry count.
				if (rjkkm.wnmia == null)
				{
					rjkkm.wnmia = new Dictionary<string, int>(7)
					{
						{
							"None",
							0
						},
						{
							"FullUpdate",
							1
						},
						{
							"InformationalUpdate",
							2
						},
						{
							"NewMeetingRequest",
							3
						},
						{
							"Outdated",
							4
						},
						{
							"SilentUpdate",
							5
						},
						{
							"PrincipalWantsCopy",
							6
						}
					};
				}
				int index;
				// For example, "NewMeetingRequest" gives index 3 and returns qfuse.mfghq. A miss
				// skips the switch and goes on to the throw.
				if (rjkkm.wnmia.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return qfuse.unrut;
					case 1:
						return qfuse.wmiva;
					case 2:
						return qfuse.dlfbt;
					case 3:
						return qfuse.mfghq;
					case 4:
						return qfuse.gipev;
					case 5:
						return qfuse.gqdpa;
					case 6:
						return qfuse.lrgpz;
					}
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.", value));
		}
	}

	/// <summary>
	/// Six names are accepted. "Max" is matched like any other and returns wkwht.yulqk.
	/// </summary>
	internal class TaskDelegateStateTypeParser
	{
		public static wkwht Parse(string value)
		{
			if (value != null)
			{
				if (value == "NoMatch")
				{
					return wkwht.mcfvs;
				}
				if (value == "OwnNew")
				{
					return wkwht.jcbbt;
				}
				if (value == "Owned")
				{
					return wkwht.jexvf;
				}
				if (value == "Accepted")
				{
					return wkwht.lhsri;
				}
				if (value == "Declined")
				{
					return wkwht.mnvnq;
				}
				if (value == "Max")
				{
					return wkwht.yulqk;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.", value));
		}
	}

	/// <summary>
	/// Five task-status names are matched in order. The first equal string decides, and since the
	/// names are all different, the order does not change the result.
	/// </summary>
	internal class TaskStatusTypeParser
	{
		public static vnohn Parse(string value)
		{
			if (value != null)
			{
				if (value == "NotStarted")
				{
					return vnohn.phdtc;
				}
				if (value == "InProgress")
				{
					return vnohn.kgtqd;
				}
				if (value == "Completed")
				{
					return vnohn.qdvls;
				}
				if (value == "WaitingOnOthers")
				{
					return vnohn.deoxa;
				}
				if (value == "Deferred")
				{
					return vnohn.bzuaa;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'TaskStatusType'.", value));
		}
	}

	/// <summary>
	/// Accepts "Low", "Normal" and "High" and maps each to a yiqya value.
	/// </summary>
	internal class ImportanceChoicesTypeParser
	{
		public static yiqya Parse(string value)
		{
			if (value != null)
			{
				if (value == "Low")
				{
					return yiqya.rdsun;
				}
				if (value == "Normal")
				{
					return yiqya.rnmxn;
				}
				if (value == "High")
				{
					return yiqya.bfgsn;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.", value));
		}
	}

	/// <summary>
	/// Accepts "NotFlagged", "Flagged" and "Complete". Note that "Completed", valid for
	/// TaskStatusTypeParser, is not accepted here and throws.
	/// </summary>
	internal class FlagStatusTypeParser
	{
		public static axoqq Parse(string value)
		{
			if (value != null)
			{
				if (value == "NotFlagged")
				{
					return axoqq.qpylf;
				}
				if (value == "Flagged")
				{
					return axoqq.fodlc;
				}
				if (value == "Complete")
				{
					return axoqq.jddze;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'FlagStatusType'.", value));
		}
	}

	/// <summary>
	/// Four position names map to lehok values. "Other" here is unrelated to the "Other" in the
	/// address parsers, because each parser returns its own type.
	/// </summary>
	internal class EmailPositionTypeParser
	{
		public static lehok Parse(string value)
		{
			if (value != null)
			{
				if (value == "LatestReply")
				{
					return lehok.qbvoc;
				}
				if (value == "Other")
				{
					return lehok.hsncp;
				}
				if (value == "Subject")
				{
					return lehok.cywqq;
				}
				if (value == "Signature")
				{
					return lehok.izyak;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'EmailPositionType'.", value));
		}
	}

	internal class PredictedMessageActionTypeParser
	{
		public static fkhrm Parse(string value)
		{
			// Only "None" is valid. The && stops at the null check, so a null value goes straight
			// to the throw without being compared.
			if (value != null && value == "None")
			{
				return fkhrm.bgyhh;
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PredictedMessageActionType'.", value));
		}
	}

	internal class PredictedActionReasonTypeParser
	{
		public static zryms Parse(string value)
		{
			if (value != null)
			{
				// The 17 action-reason names are stored in rjkkm.ulcfv and built once, the same
				// way as the other tables.
				if (rjkkm.ulcfv == null)
				{
					rjkkm.ulcfv = new Dictionary<string, int>(17)
					{
						{
							"None",
							0
						},
						{
							"ConversationStarterIsYou",
							1
						},
						{
							"OnlyRecipient",
							2
						},
						{
							"ConversationContributions",
							3
						},
						{
							"MarkedImportantBySender",
							4
						},
						{
							"SenderIsManager",
							5
						},
						{
							"SenderIsInManagementChain",
							6
						},
						{
							"SenderIsDirectReport",
							7
						},
						{
							"ActionBasedOnSender",
							8
						},
						{
							"NameOnToLine",
							9
						},
						{
							"NameOnCcLine",
							10
						},
						{
							"ManagerPosition",
							11
						},
						{
							"ReplyToAMessageFromMe",
							12
						},
						{
							"PreviouslyFlagged",
							13
						},
						{
							"ActionBasedOnRecipients",
							14
						},
						{
							"ActionBasedOnSubjectWords",
							15
						},
						{
							"ActionBasedOnBasedOnBodyWords",
							16
						}
					};
				}
				int index;
				// Keys must match exactly, including the spelling "ActionBasedOnBasedOnBodyWords",
				// which yields index 16 and returns zryms.gukim. "ActionBasedOnBodyWords" is not a
				// key and throws.
				if (rjkkm.ulcfv.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return zryms.zvitb;
					case 1:
						return zryms.fyhek;
					case 2:
						return zryms.dvhkc;
					case 3:
						return zryms.rwsdz;
					case 4:
						return zryms.lzhzh;
					case 5:
						return zryms.mblex;
					case 6:
						return zryms.fumbk;
					case 7:
						return zryms.pcytl;
					case 8:
						return zryms.phefu;
					case 9:
						return zryms.lyxjw;
					case 10:
						return zryms.jgzrg;
					case 11:
						return zryms.dbpiv;
					case 12:
						return zryms.bqdhi;
					case 13:
						return zryms.biwmg;
					case 14:
						return zryms.kchlp;
					case 15:
						return zryms.dpqai;
					case 16:
						return zryms.gukim;
					}
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'PredictedActionReasonType'.", value));
		}
	}

	internal class IconIndexTypeParser
	{
		public static gnowq Parse(string value)
		{
			if (value != null)
			{
				// This is the largest table, with 36 icon names and indexes 0 to 35. It is held in
				// rjkkm.eykzn and built on the first non-null call.
				if (rjkkm.eykzn == null)
				{
					rjkkm.eykzn = new Dictionary<string, int>(36)
					{
						{
							"Default",
							0
						},
						{
							"PostItem",
							1
						},
						{
							"MailRead",
							2
						},
						{
							"MailUnread",
							3
						},
						{
							"MailReplied",
							4
						},
						{
							"MailForwarded",
							5
						},
						{
							"MailEncrypted",
							6
						},
						{
							"MailSmimeSigned",
							7
						},
						{
							"MailEncryptedReplied",
							8
						},
						{
							"MailSmimeSignedReplied",
							9
						},
						{
							"MailEncryptedForwarded",
							10
						},
						{
							"MailSmimeSignedForwarded",
							11
						},
						{
							"MailEncryptedRead",
							12
						},
						{
							"MailSmimeSignedRead",
							13
						},
						{
							"MailIrm",
							14
						},
						{
							"MailIrmForwarded",
							15
						},
						{
							"MailIrmReplied",
							16
						},
						{
							"SmsSubmitted",
							17
						},
						{
							"SmsRoutedToDeliveryPoint",
							18
						},
						{
							"SmsRoutedToExternalMessagingSystem",
							19
						},
						{
							"SmsDelivered",
							20
						},
						{
							"OutlookDefaultForContacts",
							21
						},
						{
							"AppointmentItem",
							22
						},
						{
							"AppointmentRecur",
							23
						},
						{
							"AppointmentMeet",
							24
						},
						{
							"AppointmentMeetRecur",
							25
						},
						{
							"AppointmentMeetNY",
							26
						},
						{
							"AppointmentMeetYes",
							27
						},
						{
							"AppointmentMeetNo",
							28
						},
						{
							"AppointmentMeetMaybe",
							29
						},
						{
							"AppointmentMeetCancel",
							30
						},
						{
							"AppointmentMeetInfo",
							31
						},
						{
							"TaskItem",
							32
						},
						{
							"TaskRecur",
							33
						},
						{
							"TaskOwned",
							34
						},
						{
							"TaskDelegated",
							35
						}
					};
				}
				int index;
				// Worked example: "TaskDelegated" finds index 35, and case 35 returns gnowq.fclop.
				// "AppointmentMeetNY" must keep its exact capitals to match index 26.
				if (rjkkm.eykzn.TryGetValue(value, out index))
				{
					// The 36 case labels cover every index in the table, so a found name always
					// returns and only a lookup miss or null reaches the throw.
					switch (index)
					{
					case 0:
						return gnowq.wfrbg;
					case 1:
						return gnowq.ahbsr;
					case 2:
						return gnowq.yucqt;
					case 3:
						return gnowq.olmgw;
					case 4:
						return gnowq.dwyzv;
					case 5:
						return gnowq.cmyij;
					case 6:
						return gnowq.lsjfd;
					case 7:
						return gnowq.jomzk;
					case 8:
						return gnowq.elzgm;
					case 9:
						return gnowq.ggzzb;
					case 10:
						return gnowq.evwcb;
					case 11:
						return gnowq.lzmtz;
					case 12:
						return gnowq.xkzom;
					case 13:
						return gnowq.rvxfe;
					case 14:
						return gnowq.jurgt;
					case 15:
						return gnowq.wrrkl;
					case 16:
						return gnowq.hctpt;
					case 17:
						return gnowq.xfckz;
					case 18:
						return gnowq.fexzq;
					case 19:
						return gnowq.oobcu;
					case 20:
						return gnowq.fsepg;
					case 21:
						return gnowq.sovdo;
					case 22:
						return gnowq.ydtwk;
					case 23:
						return gnowq.shout;
					case 24:
						return gnowq.bvlhd;
					case 25:
						return gnowq.chsyv;
					case 26:
						return gnowq.wtuby;
					case 27:
						return gnowq.vgatb;
					case 28:
						return gnowq.gblhu;
					case 29:
						return gnowq.ifqax;
					case 30:
						return gnowq.hflsw;
					case 31:
						return gnowq.pznqp;
					case 32:
						return gnowq.jppui;
					case 33:
						return gnowq.xhotm;
					case 34:
						return gnowq.eycub;
					case 35:
						return gnowq.fclop;
					}
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'IconIndexType'.", value));
		}
	}

	/// <summary>
	/// Three member-status names map to atvln values. "Normal" also appears in
	/// ImportanceChoicesTypeParser, but there it returns a yiqya value.
	/// </summary>
	internal class MemberStatusTypeParser
	{
		public static atvln Parse(string value)
		{
			if (value != null)
			{
				if (value == "Unrecognized")
				{
					return atvln.ncpwh;
				}
				if (value == "Normal")
				{
					return atvln.vlagl;
				}
				if (value == "Demoted")
				{
					return atvln.oqzzo;
				}
			}
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MemberStatusType'.", value));
		}
	}

	internal class ItemIndexErrorTypeParser
	{
		public static zajfe Parse(string value)
		{
			if (value != null)
			{
				// Eight index-error names are kept in rjkkm.xfing, with a capacity equal to the
				// entry count.
				if (rjkkm.xfing == null)
				{
					rjkkm.xfing = new Dictionary<string, int>(8)
					{
						{
							"None",
							0
						},
						{
							"GenericError",
							1
						},
						{
							"Timeout",
							2
						},
						{
							"StaleEvent",
							3
						},
						{
							"MailboxOffline",
							4
						},
						{
							"AttachmentLimitReached",
							5
						},
						{
							"MarsWriterTruncation",
							6
						},
						{
							"DocumentParserFailure",
							7
						}
					};
				}
				int index;
				// For example, "MailboxOffline" gives index 4 and returns zajfe.bgmly. An unknown
				// error name is not mapped to "None" or to any fallback, and instead ends at the
				// throw.
				if (rjkkm.xfing.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return zajfe.jdmsk;
					case 1:
						return zajfe.qhncj;
					case 2:
						return zajfe.lrqay;
					case 3:
						return zajfe.hlick;
					case 4:
						return zajfe.bgmly;
					case 5:
						return zajfe.pdyrl;
					case 6:
						return zajfe.yikcr;
					case 7:
						return zajfe.lbemx;
					}
				}
			}
			// As in every parser here, failure raises InvalidOperationException with the type name
			// in the template, so callers can tell which enum text was rejected.
			throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ItemIndexErrorType'.", value));
		}
	}
}
