/*
 * Fills an oxspw from XML by forwarding each element or attribute node to a vmnyu made with a null
 * eqyiv; no name is matched here. Create returns what tjugs.dcvcu finds for the element name, or a
 * new instance that it passes to tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ItemReader : dlzjm<oxspw> {
		private  vmnyu baseReader;
		public static ItemReader Create(string elementName){
			ItemReader instance = tjugs.dcvcu<ItemReader>(elementName);
			if(instance == null){
				instance = new ItemReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ItemReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, oxspw target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					baseReader.pnnag(reader, target);
					}
				if(tmjpg){
					kauyc(reader);
					}
				} while(xjgse(reader));
			}
		}
	}
