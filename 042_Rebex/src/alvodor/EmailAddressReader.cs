/*
 * Fills an lvkjw target by stepping through nodes and letting an onnpq reader handle each element
 * or attribute node. Nothing is matched by name here.
 */
using System;
namespace alvodor {
	internal class EmailAddressReader : loqhh<lvkjw> {
		private onnpq baseReader;

		/// <summary>
		/// Returns whatever nddso.peips finds for the name, and otherwise creates and registers a
		/// new instance through nddso.qovip.
		/// </summary>
		public static EmailAddressReader GetInstance(string name) {
			EmailAddressReader instance = nddso.peips<EmailAddressReader>(name);
			if (instance == null) {
				instance = new EmailAddressReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public EmailAddressReader(string name) : base(name) {
			baseReader = onnpq.qbxtp((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, lvkjw target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					_ = reader.LocalName;
					baseReader.uyzam(reader, target);
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
