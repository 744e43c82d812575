/*
 * Fills a kbzcw from XML holding two lists. ImGroup children of Groups are read with ImGroupReader
 * into pofzz objects, and Persona children of Personas are read with a vvfvr into bforz objects.
 * Each list is walked on its own ReadSubtree reader, and the finished array replaces the target
 * field. Other names are skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin {
	internal class ImItemListReader : dlzjm<kbzcw> {
		private  ImGroupReader groupReader;
		private  vvfvr personaReader;
		public static ImItemListReader Create(string elementName){
			ImItemListReader instance = tjugs.dcvcu<ImItemListReader>(elementName);
			if(instance == null){
				instance = new ImItemListReader(elementName);
				tjugs.bxkbt(instance);
				}
			return instance;
			}
		public ImItemListReader(string elementName) : base(elementName) {}
		public override void pnnag(XmlReader reader, kbzcw target){
			if(lbfyj(reader)){
				kauyc(reader);
				}
			do {
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){
					switch(reader.LocalName){
					// Groups are collected in a list and turned into an array once rzhry stops
					// returning true, so a Groups element with no ImGroup children gives an empty
					// array.
					case "Groups": {
						XmlReader groupsReader = reader.ReadSubtree();
						List<pofzz> groups = new List<pofzz>();
						while(rzhry(groupsReader)){
							if(reader.NodeType==XmlNodeType.Element && groupsReader.LocalName == "ImGroup"){
								groupReader=ImGroupReader.Create("ImGroup");
								groups.Add(groupReader.wfwje(groupsReader.ReadSubtree()));
								bhzob(reader, "ImGroup");
								}
							kauyc(groupsReader);
							}
						target.liywy = groups.ToArray();
						break;
						}
					case "Personas": {
						XmlReader personasReader = reader.ReadSubtree();
						List<bforz> personas = new List<bforz>();
						while(rzhry(personasReader)){
							if(reader.NodeType==XmlNodeType.Element && personasReader.LocalName == "Persona"){
								// A vvfvr for Persona is taken from vvfvr.zxuiz for every matching
								// child, and each parsed bforz is appended in document order.
								personaReader=vvfvr.zxuiz("Persona");
								personas.Add(personaReader.wfwje(personasReader.ReadSubtree()));
								bhzob(reader, "Persona");
								}
							kauyc(personasReader);
							}
						target.dmnkg = personas.ToArray();
						break;
						}
						}
					}
				if(tmjpg){
					kauyc(reader);
					}
				} while(xjgse(reader));
			}
		}
	}
