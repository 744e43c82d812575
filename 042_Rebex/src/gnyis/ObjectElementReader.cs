/*
 * Gives each typed reader a Read that creates a fresh T and fills it through ReadInto. ReadObject
 * returns the same result untyped.
 */
using System.Xml;

namespace gnyis
{
	internal abstract class ObjectElementReader<T> : ElementReader where T : new()
	{
		public ObjectElementReader(string name)
			: base(name)
		{
		}

		public override object ReadObject(XmlReader reader)
		{
			return Read(reader);
		}

		public T Read(XmlReader reader)
		{
			T val = new T();
			ReadInto(reader, val);
			return val;
		}

		public abstract void ReadInto(XmlReader reader, T target);
	}
}
