/*
 * Reads an XML element into an fyhkr holding a single condition. Whichever of RecipientIs,
 * SenderDepartments, True, AllInternal or And is read puts its value in ubdxq and a matching dinsp
 * tag in nkgcq. RecipientIs is parsed by kraua, SenderDepartments by hjjuh and And by yoosy, while
 * True and AllInternal keep their raw text.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class vvdpo : zfvls<fyhkr>
	{
		private kraua recipientSerializer;
		private hjjuh departmentsSerializer;
		private yoosy andSerializer;
		public static vvdpo tcbqd(string name)
		{
			vvdpo instance = ldtsy.mchvn<vvdpo>(name);
			if (instance == null)
			{
				instance = new vvdpo(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public vvdpo(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, fyhkr target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "RecipientIs":
						recipientSerializer = kraua.yeglp("RecipientIs");
						target.ubdxq = recipientSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "RecipientIs");
						// The tag is set after parsing, so nkgcq tells a reader of ubdxq which
						// type the stored object has.
						target.nkgcq = dinsp.netye;
						break;
					case "SenderDepartments":
						departmentsSerializer = hjjuh.mjdny("SenderDepartments");
						target.ubdxq = departmentsSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "SenderDepartments");
						target.nkgcq = dinsp.bsjom;
						break;
					// An empty True or AllInternal element leaves both ubdxq and nkgcq as they
					// were; yoosy instead adds an empty string in that case.
					case "True":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ubdxq = value;
							target.nkgcq = dinsp.nxdrp;
						}
						break;
					case "AllInternal":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ubdxq = value;
							target.nkgcq = dinsp.nfnrh;
						}
						break;
					// If several condition elements appear, the last one read wins, because each
					// case overwrites both fields.
					case "And":
						andSerializer = yoosy.lfqqs("And");
						target.ubdxq = andSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "And");
						target.nkgcq = dinsp.iiogt;
						break;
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
