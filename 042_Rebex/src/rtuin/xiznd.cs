using System;
using System.Net.Mail;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Linq;
using rtuin;

namespace rtuin
{
	/// <summary>
	/// Reads ItemIdType elements.
	/// </summary>
	internal class xiznd : rtuin.dlzjm<rtuin.ctuqf>
	 {
		/// <summary>
		/// Reader for the fields shared with the base type; it receives every child that is not
		/// RootItemId.
		/// </summary>
		private vmnyu baseTypeReader;
		private tabha rootItemIdReader;

		public static xiznd avlfz(string elementName)
		{
			xiznd element = tjugs.dcvcu<xiznd>(elementName);
			if (element == null)
			{
				element = new xiznd(elementName);
				tjugs.bxkbt(element);
			}
			return element;
		}

		/// <summary>
		/// Initializes a new instance of the reader.
		/// </summary>
		/// <param name='elementName'>Name of the read element.</param>
		public xiznd(string elementName) : base(elementName)
		{
			// The base reader is obtained once, with a null element name, so it is shared by every
			// read this instance performs.
			this.baseTypeReader = vmnyu.akmer(null);
		}

		/// <summary>
		/// Reads an XML element to the instance of it's wrapped class.
		/// </summary>
		/// <param name='reader'><see cref='System.Xml.XmlReader'/> from which we are reading.</param>
		/// <param name='instance'>Instance of the read element.</param>
		public override void pnnag(System.Xml.XmlReader reader, rtuin.ctuqf instance)
		{
			bool started = lbfyj(reader);
			if (started)
			{
				this.kauyc(reader);
			}
			
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						// RootItemId is the only child handled here; everything else goes to the
						// base reader.
						case "RootItemId":
							this.rootItemIdReader = tabha.pcpaf("RootItemId");
							instance.wmnqc = this.rootItemIdReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "RootItemId");
							break;
						default:
							// The base reader gets the same outer reader and instance, so the
							// fields it sets land on this record and its reads move the shared
							// reader's position.
							this.baseTypeReader.pnnag(reader, instance);
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
