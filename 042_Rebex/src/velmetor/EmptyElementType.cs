/*
 * Keeps one shared instance per group and name, and writes it out as an empty XML element.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;					


namespace velmetor 
{
	internal class EmptyElementType : dlwxu
	{
		new public static EmptyElementType GetOrCreate(string name, string group)
		{
			// The lookup key joins group and name with a slash, e.g. "g/n".
			EmptyElementType dt = hergk.lholb<EmptyElementType>(group + "/" + name);

			if (dt == null)
			{
				dt = new EmptyElementType(name, group);
				hergk.sxqhc(dt);
			}

			return dt;
		}

		public EmptyElementType(string name, string group)
			: base(name, group)
		{
		}

		public void WriteElement(XmlWriter writer, mnjiw context)
		{
			// Nothing is written between start and end, so the element is empty; both are skipped
			// when ofnbb is null.
			if (ofnbb != null) { writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn); }
			if (ofnbb != null) { writer.WriteEndElement(); } 
		}
	}
}
