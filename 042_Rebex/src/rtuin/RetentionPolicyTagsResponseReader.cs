/*
 * Fills a ckbkm from XML. Each RetentionPolicyTag child of a RetentionPolicyTags element is parsed
 * by RetentionPolicyTagReader, and the results are stored as an aseqm array in target.fcuaf. Every
 * other element or attribute node is passed to a vmnyu made from a null eqyiv.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class RetentionPolicyTagsResponseReader : dlzjm<ckbkm> {
		private  vmnyu baseReader;
		private  RetentionPolicyTagReader tagReader;
		public static RetentionPolicyTagsResponseReader Create(string elementName){
			RetentionPolicyTagsResponseReader instance = tjugs.dcvcu<RetentionPolicyTagsResponseReader>(elementName);
			if(instance == null){
				instance = new RetentionPolicyTagsResponseReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public RetentionPolicyTagsResponseReader(string elementName) : base(elementName) {
			baseReader=vmnyu.akmer( (eqyiv) null );
			}
		public override void pnnag(XmlReader reader, ckbkm target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					if(reader.LocalName == "RetentionPolicyTags"){
						XmlReader tagsReader = reader.ReadSubtree();
						// Tags are appended in document order, and the array replaces target.fcuaf
						// when the loop ends; with no RetentionPolicyTag children it becomes an
						// empty array.
						List<aseqm> tags = new List<aseqm>();
						while(rzhry(tagsReader)){
							if(reader.NodeType==XmlNodeType.Element && tagsReader.LocalName == "RetentionPolicyTag"){
								// The tag reader is fetched through
								// RetentionPolicyTagReader.Create for every matching child.
								tagReader=RetentionPolicyTagReader.Create("RetentionPolicyTag");
								tags.Add(tagReader.wfwje(tagsReader.ReadSubtree()));
								bhzob(reader, "RetentionPolicyTag");
								}
							kauyc(tagsReader);
							}
						target.fcuaf = tags.ToArray();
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
