namespace oqizh
{
    using System.Xml;
    using zuitq;

	internal class EmptyElementDefinition : lbazv
	{
		/// <summary>
		/// Returns the cached definition for the given name and namespace, creating and registering it when missing.
		/// </summary>
		public static EmptyElementDefinition GetOrCreate(string name, string id)
		{
			// The lookup key is id, slash, name: id "a", name "b" gives "a/b".
			EmptyElementDefinition item = aozer.blnce<EmptyElementDefinition>(id + "/" + name);
			if (item == null)
			{
				item = new EmptyElementDefinition(name, id);
				aozer.znckw(item);
			}

			return item;
		}

	    public EmptyElementDefinition(string name, string id) 
            : base(name, id)
	    { }

		public void WriteEmptyElement(XmlWriter writer, qastx access)
		{
			// Nothing is written when xpiur is null; the matching check below keeps start and end
			// tags paired.
			if (xpiur != null) writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			if (xpiur != null) writer.WriteEndElement();
		}

	}
}
