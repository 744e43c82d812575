/*
 * Reads an XML element into an mveds holding a list of conditions. Each And, SenderDepartments,
 * True, RecipientIs or AllInternal child adds one value to bfjfa and its mtqyp tag to hxvdu, so a
 * parsed value and its tag share an index. And recurses into this same class, SenderDepartments
 * uses hjjuh, and RecipientIs uses kraua. Entries already on the target are kept, and new ones are
 * appended.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class yoosy : zfvls<mveds>
	{
		private yoosy andSerializer;
		private hjjuh departmentsSerializer;
		private kraua recipientSerializer;
		public static yoosy lfqqs(string name)
		{
			yoosy instance = ldtsy.mchvn<yoosy>(name);
			if (instance == null)
			{
				instance = new yoosy(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public yoosy(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, mveds target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			// Both arrays are copied before parsing, so calls accumulate. For example, a target
			// holding two items, followed by a parsed And and True, ends with four items and four
			// kinds.
			List<object> items = ((target.bfjfa == null) ? new List<object>() : new List<object>(target.bfjfa));
			List<mtqyp> kinds = ((target.hxvdu == null) ? new List<mtqyp>() : new List<mtqyp>(target.hxvdu));
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "And":
						// Nested And elements are parsed by calling lfqqs again, which looks up or
						// registers a yoosy under the name And.
						andSerializer = lfqqs("And");
						items.Add(andSerializer.vynbh(reader.ReadSubtree()));
						fpeku(reader, "And");
						kinds.Add(mtqyp.hxief);
						break;
					case "SenderDepartments":
						departmentsSerializer = hjjuh.mjdny("SenderDepartments");
						items.Add(departmentsSerializer.vynbh(reader.ReadSubtree()));
						fpeku(reader, "SenderDepartments");
						kinds.Add(mtqyp.lckwg);
						break;
					case "True":
					{
						// An empty True or AllInternal adds an empty string without moving the
						// reader.
						string value = string.Empty;
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
						}
						items.Add(value);
						kinds.Add(mtqyp.xdxiy);
						break;
					}
					case "RecipientIs":
						recipientSerializer = kraua.yeglp("RecipientIs");
						// RecipientIs values come from kraua and so are parsed as a list of Value
						// strings.
						items.Add(recipientSerializer.vynbh(reader.ReadSubtree()));
						fpeku(reader, "RecipientIs");
						kinds.Add(mtqyp.vioza);
						break;
					case "AllInternal":
					{
						string value = string.Empty;
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							value = reader.Value;
						}
						items.Add(value);
						kinds.Add(mtqyp.sigxj);
						break;
					}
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
			// The two arrays are written together at the end, so every entry added in this call
			// has its tag at the same position.
			target.bfjfa = items.ToArray();
			target.hxvdu = kinds.ToArray();
		}
	}
}
