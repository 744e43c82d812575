/*
 * Reads XML responses into target objects through a family of readers built on loqhh, one per
 * element shape. Each read method runs a do-while that ovvrv ends and switches on the local name
 * of the current node. Known names become fields of the target. Collection elements are read as
 * subtrees whose children go to child readers and end up as arrays. Unmatched names go to a shared
 * edwcc reader where the class has one, or in RoomReader to RoomIdReader. Child readers come from
 * GetOrCreate, which asks nddso for a reader by element name and builds and registers one only
 * when none comes back.
 */
using System.Collections.Generic;

namespace alvodor {
	/// <summary>
	/// Fills a vbwfr target. Reminders becomes an array of sfwtx in tvkyp, and every other element
	/// name is handed to baseReader.
	/// </summary>
	internal class RemindersResponseReader : loqhh<vbwfr> {
		private edwcc baseReader;
		/// <summary>
		/// Reassigned from ReminderReader.GetOrCreate before each Reminder child is read, so it
		/// holds the reader used for the last one.
		/// </summary>
		private ReminderReader reminderReader;
		
		/// <summary>
		/// Returns what nddso.peips finds under elementName; only a null result leads to a new
		/// reader being built and passed to nddso.qovip. Every GetOrCreate in this file follows
		/// this lookup-then-register pattern.
		/// </summary>
		public static RemindersResponseReader GetOrCreate(string elementName) {
			RemindersResponseReader instance= nddso.peips<RemindersResponseReader>(elementName);
			if (instance== null) {
				instance= new RemindersResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		/// <summary>
		/// The element name goes to the loqhh base, and baseReader is fetched once here under a
		/// null name and used for all later reads.
		/// </summary>
		public RemindersResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, vbwfr target) {
			// When qqgqu is true for the reader, uzcoh is called once before the loop; the loop
			// body then runs at least once, and ovvrv(reader) decides each further pass.
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				// Only element and end-element nodes reach the switch; text, whitespace and other
				// node kinds go straight to the loop tail.
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "Reminders": {
							// ReadSubtree yields a reader bounded by the Reminders element, and
							// each Reminder child is in turn given to vccpr as its own nested
							// subtree, which returns the sfwtx added to the list.
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<sfwtx> items= new List<sfwtx>();
							// stmtu(subtree) controls the inner loop, and uzcoh(subtree) runs
							// after every pass whether or not a Reminder was read.
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									// Children of Reminders with any other name fall through this
									// switch and add nothing.
									switch (childName) {
										case "Reminder": {
											reminderReader= ReminderReader.GetOrCreate("Reminder");
											items.Add(reminderReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "Reminder");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							// An empty Reminders element gives an empty array, not null, and the
							// array replaces any earlier tvkyp.
							target.tvkyp= items.ToArray();
							break;
						}
					}
				}}
				// Whenever ibdvv is true, uzcoh runs before ovvrv decides on another pass; every
				// loop in this file ends this way.
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Maps each known child of a Reminder element onto an sfwtx. There is no base reader here, so
	/// unknown names are skipped.
	/// </summary>
	internal class ReminderReader : loqhh<sfwtx> {
		private eeeik itemIdReader;
		
		public static ReminderReader GetOrCreate(string elementName) {
			ReminderReader instance= nddso.peips<ReminderReader>(elementName);
			if (instance== null) {
				instance= new ReminderReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public ReminderReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, sfwtx target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					switch (reader.LocalName) {
						default:
							break;
						case "Subject": {
							// A self-closing Subject leaves jddij as it was. For an open and close
							// tag with nothing between, Read lands on the end tag, whose Value is
							// an empty string, so jddij becomes empty. The other text cases behave
							// the same way.
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string subject= reader.Value;
							target.jddij= subject;
							break;
						}
						case "Location": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string location= reader.Value;
							target.kvjqg= location;
							break;
						}
						// RoundtripKind keeps the zone written in the text: a trailing Z gives a
						// UTC DateTime, an explicit offset a local one, and no zone an unspecified
						// one.
						case "ReminderTime": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string reminderTime= reader.Value;
							// XmlConvert.ToDateTime uses the xs:dateTime rules and throws
							// FormatException on text it cannot parse. The same holds for
							// StartDate and EndDate.
							target.bymdp= System.Xml.XmlConvert.ToDateTime(reminderTime,
								System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							break;
						}
						case "StartDate": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string startDate= reader.Value;
							target.funeb= System.Xml.XmlConvert.ToDateTime(startDate,
								System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							break;
						}
						case "EndDate": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string endDate= reader.Value;
							target.utkxm= System.Xml.XmlConvert.ToDateTime(endDate,
								System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
							break;
						}
						// ItemId and RecurringMasterItemId are each parsed by an eeeik reader
						// fetched under their own element name; the field keeps whichever of the
						// two came last.
						case "ItemId": {
							itemIdReader= eeeik.vkrdm("ItemId");
							target.rsubn= itemIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ItemId");
							break;
						}
						case "RecurringMasterItemId": {
							itemIdReader= eeeik.vkrdm("RecurringMasterItemId");
							target.lbpws= itemIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "RecurringMasterItemId");
							break;
						}
						// vvbeh is set from aimth.vktiz and only then is fjyvi set to true, so an
						// empty ReminderGroup, or a throw from the conversion, leaves the flag as
						// it was.
						case "ReminderGroup": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string reminderGroup= reader.Value;
							target.vvbeh= aimth.vktiz(reminderGroup);
							target.fjyvi= true;
							break;
						}
						case "UID": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							// Stored as the raw text, with no conversion.
							string uid= reader.Value;
							target.ejjtz= uid;
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Fills a yjmvy target the same way RemindersResponseReader fills a vbwfr, with Room children
	/// parsed by RoomReader into the qylol array.
	/// </summary>
	internal class RoomsResponseReader : loqhh<yjmvy> {
		private edwcc baseReader;
		private RoomReader roomReader;
		
		public static RoomsResponseReader GetOrCreate(string elementName) {
			RoomsResponseReader instance= nddso.peips<RoomsResponseReader>(elementName);
			if (instance== null) {
				instance= new RoomsResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public RoomsResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, yjmvy target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "Rooms": {
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<mrmni> items= new List<mrmni>();
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									switch (childName) {
										case "Room": {
											roomReader= RoomReader.GetOrCreate("Room");
											items.Add(roomReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "Room");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							// Empty Rooms gives an empty array rather than null.
							target.qylol= items.ToArray();
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads the Id child into sascv. Every other element name is skipped.
	/// </summary>
	internal class RoomIdReader : loqhh<ssjxe> {
		/// <summary>
		/// Reassigned from pqdec.rqahu("Id") each time an Id element is met.
		/// </summary>
		private pqdec addressReader;
		
		public static RoomIdReader GetOrCreate(string elementName) {
			RoomIdReader instance= nddso.peips<RoomIdReader>(elementName);
			if (instance== null) {
				instance= new RoomIdReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public RoomIdReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, ssjxe target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							break;
						case "Id": {
							addressReader= pqdec.rqahu("Id");
							target.sascv= addressReader.vccpr(reader.ReadSubtree());
							uugem(reader, "Id");
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Has no cases of its own: every element is forwarded to RoomIdReader with the same mrmni
	/// target, so a Room gets its Id field exactly as an ssjxe would.
	/// </summary>
	internal class RoomReader : loqhh<mrmni> {
		private RoomIdReader idReader;
		
		public static RoomReader GetOrCreate(string elementName) {
			RoomReader instance= nddso.peips<RoomReader>(elementName);
			if (instance== null) {
				instance= new RoomReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public RoomReader(string elementName) : base(elementName) {
			// Fetched once here, under a null element name, and kept for the life of this reader.
			idReader= RoomIdReader.GetOrCreate(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, mrmni target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							idReader.uyzam(reader, target);
							break;
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Collects the Address children of RoomLists as scuaw values, read by a pqdec reader, into
	/// kgoux. Other elements go to baseReader.
	/// </summary>
	internal class RoomListsResponseReader : loqhh<chpfu> {
		private edwcc baseReader;
		private pqdec addressReader;
		
		public static RoomListsResponseReader GetOrCreate(string elementName) {
			RoomListsResponseReader instance= nddso.peips<RoomListsResponseReader>(elementName);
			if (instance== null) {
				instance= new RoomListsResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public RoomListsResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, chpfu target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "RoomLists": {
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<scuaw> items= new List<scuaw>();
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									switch (childName) {
										case "Address": {
											addressReader= pqdec.rqahu("Address");
											// Only children named Address are read; any other
											// child of RoomLists adds nothing to kgoux.
											items.Add(addressReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "Address");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							target.kgoux= items.ToArray();
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Has no cases of its own, so every element of an lmilf response is read by the shared edwcc
	/// reader.
	/// </summary>
	internal class PlainResponseReader1 : loqhh<lmilf> {
		private edwcc baseReader;
		
		public static PlainResponseReader1 GetOrCreate(string elementName) {
			PlainResponseReader1 instance= nddso.peips<PlainResponseReader1>(elementName);
			if (instance== null) {
				instance= new PlainResponseReader1(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public PlainResponseReader1(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, lmilf target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Works like PlainResponseReader1, for an ewvqk target.
	/// </summary>
	internal class PlainResponseReader2 : loqhh<ewvqk> {
		private edwcc baseReader;
		
		public static PlainResponseReader2 GetOrCreate(string elementName) {
			PlainResponseReader2 instance= nddso.peips<PlainResponseReader2>(elementName);
			if (instance== null) {
				instance= new PlainResponseReader2(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public PlainResponseReader2(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, ewvqk target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads the single UserConfiguration child into qbpld through UserConfigurationReader. Other
	/// names go to baseReader.
	/// </summary>
	internal class UserConfigurationResponseReader : loqhh<umpui> {
		private edwcc baseReader;
		private UserConfigurationReader configurationReader;
		
		public static UserConfigurationResponseReader GetOrCreate(string elementName) {
			UserConfigurationResponseReader instance= nddso.peips<UserConfigurationResponseReader>(elementName);
			if (instance== null) {
				instance= new UserConfigurationResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public UserConfigurationResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, umpui target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "UserConfiguration": {
							configurationReader= UserConfigurationReader.GetOrCreate("UserConfiguration");
							target.qbpld= configurationReader.vccpr(reader.ReadSubtree());
							uugem(reader, "UserConfiguration");
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Fills a yaonp from a configuration name, an item id, a dictionary and two Base64 payloads.
	/// Names not listed in the switch are skipped.
	/// </summary>
	internal class UserConfigurationReader : loqhh<yaonp> {
		private lwngn nameReader;
		private eeeik itemIdReader;
		private DictionaryEntryReader entryReader;
		
		public static UserConfigurationReader GetOrCreate(string elementName) {
			UserConfigurationReader instance= nddso.peips<UserConfigurationReader>(elementName);
			if (instance== null) {
				instance= new UserConfigurationReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public UserConfigurationReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, yaonp target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							break;
						case "UserConfigurationName": {
							// The name reader comes from lwngn.licri and parses the whole
							// UserConfigurationName subtree into hjjjd.
							nameReader= lwngn.licri("UserConfigurationName");
							target.hjjjd= nameReader.vccpr(reader.ReadSubtree());
							uugem(reader, "UserConfigurationName");
							break;
						}
						case "ItemId": {
							itemIdReader= eeeik.vkrdm("ItemId");
							target.pdbzz= itemIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ItemId");
							break;
						}
						// Entries keep document order. An empty Dictionary gives an empty array,
						// not null, and the array replaces any earlier oxypm.
						case "Dictionary": {
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<gaeld> entries= new List<gaeld>();
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									switch (childName) {
										case "DictionaryEntry": {
											entryReader= DictionaryEntryReader.GetOrCreate("DictionaryEntry");
											entries.Add(entryReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "DictionaryEntry");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							target.oxypm= entries.ToArray();
							break;
						}
						// The text is Base64-decoded; for example AQID becomes the three bytes 1,
						// 2, 3. Convert.FromBase64String throws FormatException on text that is
						// not valid Base64.
						case "XmlData": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string xmlData= reader.Value;
							target.aakoo= System.Convert.FromBase64String(xmlData);
							break;
						}
						// Decoded the same way as XmlData, into its own field; a self-closing
						// element leaves akzdr unchanged.
						case "BinaryData": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string binaryData= reader.Value;
							target.akzdr= System.Convert.FromBase64String(binaryData);
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads DictionaryKey into wrvze and DictionaryValue into youoa, each with a
	/// DictionaryObjectReader fetched under that element's name.
	/// </summary>
	internal class DictionaryEntryReader : loqhh<gaeld> {
		/// <summary>
		/// Reassigned before each key or value, so it holds the reader for whichever of the two
		/// came last.
		/// </summary>
		private DictionaryObjectReader objectReader;
		
		public static DictionaryEntryReader GetOrCreate(string elementName) {
			DictionaryEntryReader instance= nddso.peips<DictionaryEntryReader>(elementName);
			if (instance== null) {
				instance= new DictionaryEntryReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public DictionaryEntryReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, gaeld target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							break;
						case "DictionaryKey": {
							objectReader= DictionaryObjectReader.GetOrCreate("DictionaryKey");
							target.wrvze= objectReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DictionaryKey");
							break;
						}
						case "DictionaryValue": {
							objectReader= DictionaryObjectReader.GetOrCreate("DictionaryValue");
							target.youoa= objectReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DictionaryValue");
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads one key or value object. Type sets ppicn through zlbyw.qevui, and each Value child
	/// adds a string to tveal.
	/// </summary>
	internal class DictionaryObjectReader : loqhh<fbttn> {
		public static DictionaryObjectReader GetOrCreate(string elementName) {
			DictionaryObjectReader instance= nddso.peips<DictionaryObjectReader>(elementName);
			if (instance== null) {
				instance= new DictionaryObjectReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public DictionaryObjectReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, fbttn target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			// Seeded from any existing tveal, so a second read into the same target appends rather
			// than replaces. With tveal {"a"} and Values b and c, tveal ends as {"a","b","c"}.
			List<string> values;
			if (target.tveal== null) {
				values= new List<string>();
			} else {
				values= new List<string>(target.tveal);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element
					|| reader.NodeType== System.Xml.XmlNodeType.Attribute) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							break;
						// A self-closing Type leaves ppicn unchanged; otherwise the text is
						// converted by zlbyw.qevui.
						case "Type": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string type= reader.Value;
							target.ppicn= zlbyw.qevui(type);
							break;
						}
						case "Value": {
							// Unlike Type, an empty Value element still adds an entry: an empty
							// string, without moving the reader.
							if (reader.IsEmptyElement) {
								values.Add(string.Empty);
								break;
							}
							reader.Read();
							string value= reader.Value;
							values.Add(value);
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
			// Written only after the loop finishes, so tveal keeps its old value if anything in
			// the loop throws.
			target.tveal= values.ToArray();
		}
	}
	
	/// <summary>
	/// Reads SharingFolderId into qfcid with an nnaxe reader fetched under that name. Other
	/// elements go to baseReader.
	/// </summary>
	internal class SharingFolderResponseReader : loqhh<rvdut> {
		private edwcc baseReader;
		private nnaxe folderIdReader;
		
		public static SharingFolderResponseReader GetOrCreate(string elementName) {
			SharingFolderResponseReader instance= nddso.peips<SharingFolderResponseReader>(elementName);
			if (instance== null) {
				instance= new SharingFolderResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public SharingFolderResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, rvdut target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "SharingFolderId": {
							folderIdReader= nnaxe.qzfuq("SharingFolderId");
							target.qfcid= folderIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "SharingFolderId");
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Works like PlainResponseReader1, for an iufva target.
	/// </summary>
	internal class PlainResponseReader3 : loqhh<iufva> {
		private edwcc baseReader;
		
		public static PlainResponseReader3 GetOrCreate(string elementName) {
			PlainResponseReader3 instance= nddso.peips<PlainResponseReader3>(elementName);
			if (instance== null) {
				instance= new PlainResponseReader3(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public PlainResponseReader3(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, iufva target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Handles two independent collections in one pass. EncryptedSharedFolderDataCollection fills
	/// dhsdd and InvalidRecipients fills mivdw, each with its own subtree reader and list.
	/// </summary>
	internal class SharingMetadataResponseReader : loqhh<fiqqd> {
		private edwcc baseReader;
		private EncryptedSharedFolderDataReader folderDataReader;
		private InvalidRecipientReader recipientReader;
		
		public static SharingMetadataResponseReader GetOrCreate(string elementName) {
			SharingMetadataResponseReader instance= nddso.peips<SharingMetadataResponseReader>(elementName);
			if (instance== null) {
				instance= new SharingMetadataResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public SharingMetadataResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, fiqqd target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "EncryptedSharedFolderDataCollection": {
							System.Xml.XmlReader dataSubtree= reader.ReadSubtree();
							List<mhkto> dataItems= new List<mhkto>();
							while (stmtu(dataSubtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string dataName= dataSubtree.LocalName;
									switch (dataName) {
										case "EncryptedSharedFolderData": {
											folderDataReader= EncryptedSharedFolderDataReader.GetOrCreate("EncryptedSharedFolderData");
											dataItems.Add(folderDataReader.vccpr(dataSubtree.ReadSubtree()));
											uugem(reader, "EncryptedSharedFolderData");
											break;
										}
									}
								}}
								uzcoh(dataSubtree);
							}
							// Each array is assigned only when its wrapper element appears, so a
							// response without that wrapper leaves the field untouched.
							target.dhsdd= dataItems.ToArray();
							break;
						}
						case "InvalidRecipients": {
							System.Xml.XmlReader recipientSubtree= reader.ReadSubtree();
							List<vpmey> recipients= new List<vpmey>();
							while (stmtu(recipientSubtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string recipientName= recipientSubtree.LocalName;
									switch (recipientName) {
										case "InvalidRecipient": {
											recipientReader= InvalidRecipientReader.GetOrCreate("InvalidRecipient");
											recipients.Add(recipientReader.vccpr(recipientSubtree.ReadSubtree()));
											uugem(reader, "InvalidRecipient");
											break;
										}
									}
								}}
								uzcoh(recipientSubtree);
							}
							target.mivdw= recipients.ToArray();
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Has no name switch: at every element node the reader goes to dataReader.utazs, and each
	/// result overwrites vcxau, so the last one is kept.
	/// </summary>
	internal class EncryptedSharedFolderDataReader : loqhh<mhkto> {
		private ntyao dataReader;
		
		public static EncryptedSharedFolderDataReader GetOrCreate(string elementName) {
			EncryptedSharedFolderDataReader instance= nddso.peips<EncryptedSharedFolderDataReader>(elementName);
			if (instance== null) {
				instance= new EncryptedSharedFolderDataReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public EncryptedSharedFolderDataReader(string elementName) : base(elementName) {
			// Built once here from ntyao.cbgah(null) and reused for every read.
			dataReader= ntyao.cbgah(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, mhkto target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
					target.vcxau= dataReader.utazs(reader);
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads SmtpAddress and MessageText as plain strings and converts ResponseCode with
	/// dkolk.yjeml. A self-closing element leaves its field unchanged, and other names are skipped.
	/// </summary>
	internal class InvalidRecipientReader : loqhh<vpmey> {
		public static InvalidRecipientReader GetOrCreate(string elementName) {
			InvalidRecipientReader instance= nddso.peips<InvalidRecipientReader>(elementName);
			if (instance== null) {
				instance= new InvalidRecipientReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public InvalidRecipientReader(string elementName) : base(elementName) {
		}
		
		public override void uyzam(System.Xml.XmlReader reader, vpmey target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string smtpAddress, responseCode, messageText, name;
					switch (name= reader.LocalName) {
						default:
							break;
						case "SmtpAddress": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							smtpAddress= reader.Value;
							target.jpzis= smtpAddress;
							break;
						}
						case "ResponseCode": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							responseCode= reader.Value;
							target.xbebo= dkolk.yjeml(responseCode);
							break;
						}
						case "MessageText": {
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							messageText= reader.Value;
							target.kiwuk= messageText;
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Derives from hzbur rather than loqhh and exposes ReadDelegateResponse as an ordinary method
	/// instead of overriding uyzam, so callers use it by that name with an rtkkb target.
	/// </summary>
	internal class DelegateResponseReader : hzbur {
		private edwcc baseReader;
		private DelegateUserResponseMessageReader messageReader;
		
		public static DelegateResponseReader GetOrCreate(string elementName) {
			DelegateResponseReader instance= nddso.peips<DelegateResponseReader>(elementName);
			if (instance== null) {
				instance= new DelegateResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public DelegateResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public void ReadDelegateResponse(System.Xml.XmlReader reader, rtkkb target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						// Each DelegateUserResponseMessageType child becomes a qndbh in vcpfi.
						// Children with other names inside ResponseMessages add nothing, and an
						// empty wrapper gives an empty array.
						case "ResponseMessages": {
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<qndbh> messages= new List<qndbh>();
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									switch (childName) {
										case "DelegateUserResponseMessageType": {
											messageReader= DelegateUserResponseMessageReader.GetOrCreate("DelegateUserResponseMessageType");
											messages.Add(messageReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "DelegateUserResponseMessageType");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							target.vcpfi= messages.ToArray();
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
	
	/// <summary>
	/// Reads DelegateUser into hnymy with an mzmgu reader fetched under that name. All other
	/// elements, including any shared response fields, go to baseReader.
	/// </summary>
	internal class DelegateUserResponseMessageReader : loqhh<qndbh> {
		private edwcc baseReader;
		private mzmgu delegateUserReader;
		
		public static DelegateUserResponseMessageReader GetOrCreate(string elementName) {
			DelegateUserResponseMessageReader instance= nddso.peips<DelegateUserResponseMessageReader>(elementName);
			if (instance== null) {
				instance= new DelegateUserResponseMessageReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public DelegateUserResponseMessageReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, qndbh target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element || reader.NodeType== System.Xml.XmlNodeType.EndElement) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "DelegateUser": {
							delegateUserReader= mzmgu.pjqci("DelegateUser");
							target.hnymy= delegateUserReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DelegateUser");
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
}
