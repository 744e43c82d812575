/*
 * Fills an nznrl from XML by passing each element or attribute node to a vmnyu built by
 * vmnyu.akmer with a null eqyiv, and matches no element names itself. Create reuses what
 * tjugs.dcvcu returns for the element name; otherwise it builds a new instance and passes it to
 * tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ConversationItemReader : dlzjm<nznrl> {
		private  vmnyu baseReader;
		public static ConversationItemReader Create(string elementName){
			ConversationItemReader instance = tjugs.dcvcu<ConversationItemReader>(elementName);
			if(instance == null){
				instance = new ConversationItemReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ConversationItemReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, nznrl target){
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
