/*
 * Fills an oorxu from XML: HasChanged becomes a bool and PictureData is decoded from Base64 into a
 * byte array. Any other element or attribute name goes through the default branch to a vmnyu built
 * from a null eqyiv.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class UserPhotoResponseReader : dlzjm<oorxu> {
		private  vmnyu baseReader;
		public static UserPhotoResponseReader Create(string elementName){
			UserPhotoResponseReader instance = tjugs.dcvcu<UserPhotoResponseReader>(elementName);
			if(instance == null){
				instance = new UserPhotoResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public UserPhotoResponseReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, oorxu target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					switch(reader.LocalName){
					case "HasChanged":
						if(!reader.IsEmptyElement){
							reader.Read();
							target.dqahn=System.Convert.ToBoolean(reader.Value);
							}
						break;
					case "PictureData":
						if(!reader.IsEmptyElement){
							reader.Read();
							// Convert.FromBase64String turns "AQID" into the bytes 1, 2, 3 and
							// throws FormatException on text that is not valid Base64.
							target.aniin=System.Convert.FromBase64String(reader.Value);
							}
						break;
					default:
						baseReader.pnnag(reader, target);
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
