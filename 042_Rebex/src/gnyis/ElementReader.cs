/*
 * Base for readers that walk an XmlReader in one flat pass. MoveToElement finds the named node,
 * MoveNext visits attributes before children, and CanContinue stops at end of input. With a null
 * or empty name, nothing is searched and the do-while body in subclasses runs only once.
 */
using System.Xml;

namespace gnyis
{
	internal abstract class ElementReader
	{
		private string elementName;

		public bool HasElementName => ElementName != null && ElementName.Length > 0;

		public string ElementName
		{
			get
			{
				return elementName;
			}
			private set
			{
				elementName = value;
			}
		}

		public ElementReader(string name)
		{
			ElementName = name;
		}

		public bool MoveToElement(XmlReader reader)
		{
			if (!HasElementName)
			{
				return false;
			}
			// Matches by local name only, whatever the namespace or node type. If the reader
			// already sits on a matching node, it does not move.
			while (reader.LocalName != ElementName)
			{
				reader.Read();
				if (reader.EOF)
				{
					throw new XmlException(gliwq.golsa("Element {0} was not found.", ElementName));
				}
			}
			return true;
		}

		public void MoveNext(XmlReader reader)
		{
			bool flag = false;
			if (reader.HasAttributes)
			{
				// On an element this reaches the first attribute, and on an attribute the next
				// one. Once none is left, Read moves on to the node after the start tag.
				flag = reader.MoveToNextAttribute();
			}
			if (!flag)
			{
				reader.Read();
			}
		}

		public void SkipAttributes(XmlReader reader, string name)
		{
			if (reader.NodeType != XmlNodeType.Element)
			{
				return;
			}
			if (reader.LocalName != name)
			{
				return;
			}
			while (reader.MoveToNextAttribute())
			{
			}
		}

		public bool IsNotAtEnd(XmlReader reader)
		{
			return !reader.EOF;
		}

		public bool CanContinue(XmlReader reader)
		{
			if (!HasElementName)
			{
				return false;
			}
			if (reader.EOF)
			{
				return false;
			}
			return true;
		}

		public virtual object ReadObject(XmlReader reader)
		{
			throw new System.InvalidOperationException("This type cannot be used to direct deserialization.");
		}
    }
}
