/*
 * Fills a huwfi from XML by delegating every element or attribute node to the vmnyu created in the
 * constructor from vmnyu.akmer with a null eqyiv. Create first tries tjugs.dcvcu for the element
 * name and, only on null, builds a new reader and hands it to tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ItemResponseReader : dlzjm<huwfi> {
		private  vmnyu baseReader;
		public static ItemResponseReader Create(string elementName){
			ItemResponseReader instance = tjugs.dcvcu<ItemResponseReader>(elementName);
			if(instance == null){
				instance = new ItemResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ItemResponseReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, huwfi target){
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
