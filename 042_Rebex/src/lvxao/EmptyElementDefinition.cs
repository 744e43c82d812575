/*
 * Caches element definitions by namespace and name, and writes an element with no content when
 * deqia is set.
 */
using System.Xml;

namespace lvxao
{
	internal class EmptyElementDefinition : omdvo
	{
		public static EmptyElementDefinition GetOrCreate(string name, string ns)
		{
			// Lookup key is ns + "/" + name, so ns "a" with name "b" gives "a/b".
			EmptyElementDefinition definition = xpast.rustw<EmptyElementDefinition>(ns + "/" + name);
			bool flag = definition == null;
			if (flag)
			{
				definition = new EmptyElementDefinition(name, ns);
				// Registers the new definition so later calls with the same key reuse it.
				xpast.sqtpb(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, qhfdy context)
		{
			bool flag = this.deqia != null;
			if (flag)
			{
				writer.WriteStartElement(sphqa.nhaxu(ykwbj), this.deqia, ykwbj);
			}
			bool flag2 = this.deqia != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
