/*
 * Reads an fcgov target from XML. Two list elements are each walked through a subtree reader whose
 * String children are collected into string arrays. UserId is read as text, and EnabledOnly is
 * read as a boolean with seodc raised beside it. Other names are ignored.
 */
using System;
namespace alvodor {
	internal class UserExtensionsReader : loqhh<fcgov> {
		public static UserExtensionsReader GetInstance(string name) {
			UserExtensionsReader instance = nddso.peips<UserExtensionsReader>(name);
			if (instance == null) {
				instance = new UserExtensionsReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public UserExtensionsReader(string name) : base(name) {
		}

		public override void uyzam(System.Xml.XmlReader reader, fcgov target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					System.Xml.XmlReader enabledReader;
					System.Collections.Generic.List<string> enabledList;
					string enabledValue;
					System.Xml.XmlReader disabledReader;
					System.Collections.Generic.List<string> disabledList;
					string disabledValue;
					switch (reader.LocalName) {
						case "UserEnabledExtensions":
							// The subtree reader is limited to UserEnabledExtensions and its
							// descendants, so collection stops at that element's end.
							enabledReader = reader.ReadSubtree();
							enabledList = new System.Collections.Generic.List<string>();
							while (stmtu(enabledReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
								switch (enabledReader.LocalName)
								{
									case "String":
										// Read steps onto the String element's first child, and
										// that node's Value is added unchanged; for example, two
										// String children give a two-entry array in document
										// order.
										enabledReader.Read();
										enabledValue = enabledReader.Value;
										enabledList.Add(enabledValue);
										break;
									default:
										break;
								}
								}
								uzcoh(enabledReader);
							}
							// With no String children, aqldy becomes an empty array rather than
							// null.
							target.aqldy = enabledList.ToArray();
							break;
						case "UserDisabledExtensions":
							disabledReader = reader.ReadSubtree();
							disabledList = new System.Collections.Generic.List<string>();
							while (stmtu(disabledReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
								switch (disabledReader.LocalName)
								{
									case "String":
										disabledReader.Read();
										disabledValue = disabledReader.Value;
										disabledList.Add(disabledValue);
										break;
									default:
										break;
								}
								}
								uzcoh(disabledReader);
							}
							// As with the enabled list, lnzpu becomes an empty array rather than
							// null when no String child is found.
							target.lnzpu = disabledList.ToArray();
							break;
						case "UserId":
							target.xtwnu = reader.ReadContentAsString();
							break;
						case "EnabledOnly":
							// ReadContentAsBoolean follows XML Schema boolean rules, so "true",
							// "false", "1" and "0" are accepted. seodc is set only after the value
							// parses, so a failed parse leaves it unset.
							target.bqgsp = reader.ReadContentAsBoolean();
							target.seodc = true;
							break;
						default:
							break;
					}
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
