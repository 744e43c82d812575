/*
 * Reads an nxxif by scanning forward from the named element and copying each text node into yrnby.
 * With several text nodes, the last one before end of input wins.
 */
using System.Xml;

namespace gnyis
{
	internal class MailboxCultureReader : ObjectElementReader<nxxif>
	{
		public static MailboxCultureReader GetReader(string name)
		{
			MailboxCultureReader reader = ldtsy.mchvn<MailboxCultureReader>(name);
			if (reader == null)
			{
				reader = new MailboxCultureReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public MailboxCultureReader(string name)
			: base(name)
		{
		}

		public override void ReadInto(XmlReader reader, nxxif target)
		{
			if (MoveToElement(reader))
			{
				MoveNext(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.yrnby = reader.Value;
				}
				// Without a name the loop body runs once on the current node.
				if (HasElementName)
				{
					MoveNext(reader);
				}
			}
			while (CanContinue(reader));
		}
    }
}
