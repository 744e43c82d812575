using System.Xml;
namespace hpeju
{
	// Token: 0x0200000F RID: 15
	internal class ElementName : ofyfp
	{
		// Token: 0x0600006E RID: 110 RVA: 0x000034D4 File Offset: 0x000016D4
		public static ElementName GetOrCreate(string name, string ns)
		{
			// Key is namespace, slash, name; a miss creates and caches one instance.
			ElementName element = rjlga.yrtoc<ElementName>(ns + "/" + name);
			if (element == null)
			{
				element = new ElementName(name, ns);
				rjlga.ffmgj(element);
			}
			return element;
		}

		// Token: 0x0600006F RID: 111 RVA: 0x00003502 File Offset: 0x00001702
		public ElementName(string name, string ns) : base(name, ns)
		{
		}

		// Token: 0x06000070 RID: 112 RVA: 0x0000350C File Offset: 0x0000170C
		public void WriteElement(XmlWriter writer, paehl context)
		{
			if (gsdeo != null)
			{
				writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			// Same check as the start, so start and end stay paired; a null gsdeo writes nothing.
			if (gsdeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
