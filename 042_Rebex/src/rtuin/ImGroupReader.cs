/*
 * Fills a pofzz from an XML element by switching on the local name of each element or attribute
 * node. DisplayName, GroupType and SmtpAddress are copied as strings. ExchangeStoreId and each
 * ItemId under MemberCorrelationKey are read through a vmucm, and ExtendedProperties through a
 * gxeia. Nested values are read from ReadSubtree readers, after which bhzob is called with the
 * outer reader and the element name. Names not listed here are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ImGroupReader : dlzjm<pofzz> {
		private  vmucm itemIdReader;
		private  gxeia extendedPropertiesReader;
		public static ImGroupReader Create(string elementName){
			ImGroupReader instance = tjugs.dcvcu<ImGroupReader>(elementName);
			if(instance == null){
				instance = new ImGroupReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ImGroupReader(string elementName) : base(elementName) {}
		public override void pnnag(XmlReader reader, pofzz target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					switch(reader.LocalName){
					case "DisplayName":
						// An empty element such as <DisplayName/> leaves the field untouched;
						// otherwise Read moves onto the text node, and its Value is copied.
						if(!reader.IsEmptyElement){
							reader.Read();
							target.zhtic = reader.Value;
							}
						break;
					case "GroupType":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.yqhkz = reader.Value;
							}
						break;
					case "ExchangeStoreId":
						itemIdReader=vmucm.kmnwk("ExchangeStoreId");
						target.dlywt = itemIdReader.wfwje(reader.ReadSubtree());
						bhzob(reader, "ExchangeStoreId");
						break;
					case "MemberCorrelationKey": {
						XmlReader keysReader = reader.ReadSubtree();
						// Keys are gathered in a list and stored as an array only after the
						// subtree loop ends, so a MemberCorrelationKey with no ItemId children
						// yields an empty array rather than null.
						List<atauj> keys = new List<atauj>();
						while(rzhry(keysReader)){
							if(reader.NodeType==XmlNodeType.Element && keysReader.LocalName == "ItemId"){
								itemIdReader=vmucm.kmnwk("ItemId");
								keys.Add(itemIdReader.wfwje(keysReader.ReadSubtree()));
								bhzob(reader, "ItemId");
								}
							kauyc(keysReader);
							}
						target.uecrd = keys.ToArray();
						break;
						}
					case "ExtendedProperties":
						extendedPropertiesReader=gxeia.ysnvd("ExtendedProperties");
						target.recli = extendedPropertiesReader.wfwje(reader.ReadSubtree());
						bhzob(reader, "ExtendedProperties");
						break;
					case "SmtpAddress":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.awoev = reader.Value;
							}
						break;
						}
					}
				if(tmjpg){
					kauyc(reader);
					}
				} while(xjgse(reader));
			}
		}
	}
