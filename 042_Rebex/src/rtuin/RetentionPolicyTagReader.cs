/*
 * Fills an aseqm from one tag element by switching on the local name of each element or attribute
 * node and converting the text node that follows. String fields are copied as they are,
 * RetentionPeriod becomes an int, the three flags become bools, and Type and RetentionAction go
 * through cmddj.jpecc and yfxca.kvnnx. Unknown names are skipped, and empty elements leave their
 * fields unchanged.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class RetentionPolicyTagReader : dlzjm<aseqm> {
		public static RetentionPolicyTagReader Create(string elementName){
			RetentionPolicyTagReader instance = tjugs.dcvcu<RetentionPolicyTagReader>(elementName);
			if(instance == null){
				instance = new RetentionPolicyTagReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public RetentionPolicyTagReader(string elementName) : base(elementName) {}
		public override void pnnag(XmlReader reader, aseqm target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					switch(reader.LocalName){
					case "DisplayName":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.yfqba = reader.Value;
							}
						break;
					case "RetentionId":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.lpcnw = reader.Value;
							}
						break;
					case "RetentionPeriod":
						if(!reader.IsEmptyElement){
							reader.Read();
							// Convert.ToInt32 turns "30" into 30; text that is not a whole number
							// throws FormatException, which propagates out of pnnag.
							target.xssrj=System.Convert.ToInt32(reader.Value);
							}
						break;
					case "Type":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.oauln = cmddj.jpecc(reader.Value);
							}
						break;
					case "RetentionAction":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.zcmxx = yfxca.kvnnx(reader.Value);
							}
						break;
					case "Description":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.amypi = reader.Value;
							}
						break;
					case "IsVisible":
						if(!reader.IsEmptyElement){
							reader.Read();
							// Convert.ToBoolean accepts "true" or "False" in any letter case but
							// throws FormatException on "1" or "0".
							target.dkius=System.Convert.ToBoolean(reader.Value);
							}
						break;
					case "OptedInto":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.uxhrb=System.Convert.ToBoolean(reader.Value);
							}
						break;
					case "IsArchive":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.lamvk=System.Convert.ToBoolean(reader.Value);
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
