/*
 * Fills an mtbkg name record from one XML fragment by walking its nodes and copying the text of
 * ten named child elements into matching fields. ContactReader gets an instance through
 * GetInstance("CompleteName") and uses it for a contact's CompleteName element. Nodes with other
 * names have no effect. The start step and each later step come from the base-class calls qlyhz,
 * dspjo, rvymr and kqgdt.
 */
using System;

namespace gnyis
{
	internal class CompleteNameReader : zfvls<mtbkg>
	{
		/// <summary>
		/// Asks ldtsy.mchvn for an existing CompleteNameReader under name. Only when that returns
		/// null is a new one built, passed to ldtsy.pqxye, and returned.
		/// </summary>
		public static CompleteNameReader GetInstance(string name)
		{
			CompleteNameReader completeNameReader = ldtsy.mchvn<CompleteNameReader>(name);
			if (completeNameReader == null)
			{
				completeNameReader = new CompleteNameReader(name);
				ldtsy.pqxye(completeNameReader);
			}
			return completeNameReader;
		}

		public CompleteNameReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, mtbkg completeName)
		{
			// When qlyhz holds for the starting position, dspjo is called once before the first
			// node is examined.
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "Title":
							// An empty element such as <Title/> leaves krvap unchanged. For
							// <Title>Dr</Title>, Read moves to the text node and krvap becomes
							// "Dr". For <Title></Title>, Read lands on the end tag, whose Value is
							// an empty string, so krvap is set to "". The same holds for every
							// case below.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.krvap = value;
							}
							break;
						case "FirstName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.qbmaw = value;
							}
							break;
						case "MiddleName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.xfffh = value;
							}
							break;
						case "LastName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.puynp = value;
							}
							break;
						case "Suffix":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.snkow = value;
							}
							break;
						case "Initials":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.mughq = value;
							}
							break;
						case "FullName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.aoprq = value;
							}
							break;
						case "Nickname":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.yqljm = value;
							}
							break;
						case "YomiFirstName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.xhfvd = value;
							}
							break;
						case "YomiLastName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								completeName.mwlml = value;
							}
							break;
					}
				}
				// rvymr decides whether dspjo runs after each node, and the walk ends as soon as
				// kqgdt returns false.
				if (this.rvymr)
				{
					this.dspjo(reader);
				}
				if (!this.kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
