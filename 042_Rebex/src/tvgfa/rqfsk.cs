namespace tvgfa;

using System.Xml;

//  Serializace operace.
internal class rqfsk : fcnwt
{
	//  Vrati ulozenou instanci pro dany nazev a jmenny prostor, jinak ji vytvori a ulozi.

	public static rqfsk lmlkw(string name, string namespaceUri)
	{
		// Lookup key is namespace, a slash, then name.
		rqfsk operation = ibqnk.wswpj<rqfsk>(namespaceUri + "/" + name);

		if (operation == null)
		{
			operation = new rqfsk(name, namespaceUri);
			ibqnk.nqsjo(operation);
		}

		return operation;
	}

	//  Konstruktor.

	public rqfsk(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	//  XML serializace.

	public void bplai(XmlWriter writer, jwvee context)
	{
		// Both tags share this null check, so either both are written or neither, keeping the
		// writer's nesting balanced.
		if (this.lulcw != null)
			writer.WriteStartElement(iutph.pxsue(hbkmc), this.lulcw, hbkmc);
		if (this.lulcw != null)
			writer.WriteEndElement();
	}
}
