/*
 * Fills a pvyes from XML. An ImItemList element is parsed by ImItemListReader into target.jbuza,
 * and any other element or attribute node falls through to a vmnyu made from a null eqyiv. Create
 * gets the instance from tjugs.dcvcu, or builds a new one and registers it with tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ImItemListResponseReader : dlzjm<pvyes> {
		private  vmnyu baseReader;
		private  ImItemListReader itemListReader;
		public static ImItemListResponseReader Create(string elementName){
			ImItemListResponseReader instance = tjugs.dcvcu<ImItemListResponseReader>(elementName);
			if(instance == null){
				instance = new ImItemListResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ImItemListResponseReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, pvyes target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					if(reader.LocalName == "ImItemList"){
						itemListReader=ImItemListReader.Create("ImItemList");
						// ReadSubtree confines the nested reader to the ImItemList element, and
						// bhzob is then called on the outer reader with that name.
						target.jbuza = itemListReader.wfwje(reader.ReadSubtree());
						bhzob(reader, "ImItemList");
						}
					else {
						baseReader.pnnag(reader, target);
						}
					}
				if(tmjpg){
					kauyc(reader);
					}
				} while(xjgse(reader));
			}
		}
	}
