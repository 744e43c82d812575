/*
 * Reads an XML element into a bmfpr. A ResponseMessages child is walked with a subtree reader, and
 * each ServiceConfigurationResponseMessageType entry is parsed by pswyx into an array on lzqdj.
 * Every other element or attribute goes to the hydjj serializer registered under a null name.
 * Parsing ends when kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class kskul : zfvls<bmfpr>
	{
		private hydjj baseSerializer;
		private pswyx messageSerializer;
		public static kskul dtjrt(string name)
		{
			kskul instance = ldtsy.mchvn<kskul>(name);
			if (instance == null)
			{
				instance = new kskul(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kskul(string name)
			: base(name)
		{
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, bmfpr target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						XmlReader messagesReader = reader.ReadSubtree();
						List<lkdhs> messages = new List<lkdhs>();
						while (ugqqb(messagesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && messagesReader.LocalName == "ServiceConfigurationResponseMessageType")
							{
								// The pswyx instance is looked up or registered under the entry
								// name on each match, and the field keeps only the latest lookup.
								messageSerializer = pswyx.jalfy("ServiceConfigurationResponseMessageType");
								messages.Add(messageSerializer.vynbh(messagesReader.ReadSubtree()));
								fpeku(reader, "ServiceConfigurationResponseMessageType");
							}
							dspjo(messagesReader);
						}
						// Replaces lzqdj with the entries from this ResponseMessages element; one
						// with no matching entries yields an empty array.
						target.lzqdj = messages.ToArray();
					}
					else
					{
						baseSerializer.sblzi(reader, target);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
