/*
 * Fills a pvtyj target by passing every element or attribute node to an onnpq reader obtained in
 * the constructor. This class adds no element handling of its own.
 */
using System;
namespace alvodor {
	internal class DataStructuresReader : loqhh<pvtyj> {
		private onnpq baseReader;

		public static DataStructuresReader GetInstance(string name) {
			DataStructuresReader instance = nddso.peips<DataStructuresReader>(name);
			if (instance == null) {
				instance = new DataStructuresReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		/// <summary>
		/// The onnpq reader is fetched once per instance, so every later uyzam call reuses it.
		/// </summary>
		public DataStructuresReader(string name) : base(name) {
			baseReader = onnpq.qbxtp((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, pvtyj target) {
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
