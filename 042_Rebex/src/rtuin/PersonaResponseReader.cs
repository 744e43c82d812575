/*
 * Fills a jqvly from XML: every element or attribute node met while walking the reader goes to a
 * vmnyu built from a null eqyiv, and no names are read here. Create reuses a tjugs.dcvcu result
 * for the element name, or constructs a new reader and registers it through tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class PersonaResponseReader : dlzjm<jqvly> {
		private  vmnyu baseReader;
		public static PersonaResponseReader Create(string elementName){
			PersonaResponseReader instance = tjugs.dcvcu<PersonaResponseReader>(elementName);
			if(instance == null){
				instance = new PersonaResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public PersonaResponseReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, jqvly target){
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
