/*
 * Fills a pddow from XML by watching for a RequestId element and storing the string from
 * ReadContentAsString in target.lxfef. Every other node is ignored, since this reader has no vmnyu
 * fallback. Create obtains the instance from tjugs.dcvcu, or builds one and registers it with
 * tjugs.bxkbt.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class RequestIdResponseReader : dlzjm<pddow> {
		public static RequestIdResponseReader Create(string elementName){
			RequestIdResponseReader instance = tjugs.dcvcu<RequestIdResponseReader>(elementName);
			if(instance == null){
				instance = new RequestIdResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public RequestIdResponseReader(string elementName) : base(elementName) {}
		public override void pnnag(XmlReader reader, pddow target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					if(reader.LocalName == "RequestId"){
						target.lxfef = reader.ReadContentAsString();
						}
					}
				if(tmjpg){
					kauyc(reader);
					}
				} while(xjgse(reader));
			}
		}
	}
