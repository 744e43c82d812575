/*
 * Fills a qhskv from XML without recognising any element name itself: every element or attribute
 * node goes to the vmnyu made in the constructor. Create asks tjugs.dcvcu for an instance under
 * the element name and, on null, constructs one and passes it to tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ConversationReader : dlzjm<qhskv> {
		private  vmnyu baseReader;
		public static ConversationReader Create(string elementName){
			ConversationReader instance = tjugs.dcvcu<ConversationReader>(elementName);
			if(instance == null){
				instance = new ConversationReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ConversationReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, qhskv target){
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
