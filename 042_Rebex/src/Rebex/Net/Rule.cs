/*
 * Looks up or creates a Rule keyed by both namespaces in XmlRoot, and writes a rule as an empty
 * XML element.
 */
using System.Xml;

namespace Rebex.Net
{
	internal class Rule : ElementBase
	{
		public static Rule FromXmlElement(string rootNamespace, string mailboxNamespace)
		{
			// The key is the mailbox namespace, a slash, then the root namespace; root "a" with
			// mailbox "b" gives "b/a".
			Rule dest = XmlRoot.Find<Rule>(mailboxNamespace + "/" + rootNamespace);
			if (dest == null)
			{
				dest = new Rule(rootNamespace, mailboxNamespace);
				XmlRoot.AddRule(dest);
			}

			return dest;
		}

		public Rule(string rootNamespace, string mailboxNamespace) : base(rootNamespace, mailboxNamespace)
		{
		}

		public void SerializeFormatting(XmlWriter writer, EwsFolder folder)
		{
			// Both checks test the same field, so the start and end tags are written together or
			// not at all.
			if (this.m_ruleElements != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.m_namespace), this.m_ruleElements, this.m_namespace);

			if (this.m_ruleElements != null)
				writer.WriteEndElement();
		}
	}
}
