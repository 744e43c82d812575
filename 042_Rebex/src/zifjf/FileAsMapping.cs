using System.Xml;

namespace zifjf
{
	internal class FileAsMapping : oapbu
	{

	#region Static Methods

		/// <summary>
		/// Factory method for internal use. If you want to create a new object, always call the constructor.
		/// </summary>
		/// <param name="name">The element name.</param>
		/// <param name="ns">The element namespace.</param>
		/// <returns>The cached instance of <see cref="zifjf.FileAsMapping"/> class for the given name and namespace,
		/// or a new one that is added to the cache.</returns>
		public static FileAsMapping GetInstance(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so ns "urn:x" with name "Item"
			// looks up "urn:x/Item".
			FileAsMapping item = xrpdl.objmg<FileAsMapping>(ns + "/" + name);
			if (item == null)
			{
				item = new FileAsMapping(name, ns);
				// Registering the new instance makes later calls with the same pair return this
				// object.
				xrpdl.uexvo(item);
			}
			return item;
		}

	#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="FileAsMapping"/> class.
		/// </summary>
		public FileAsMapping(string name, string ns) : base(name, ns)
		{}

#region Serialization

		/// <summary>
		/// Writes a .NET object of this class to XML.
		/// </summary>
		/// <param name="writer">The destination XML writer.</param>
		/// <param name="defaultNamespace">The default namespace URI.</param>
		public void WriteXml(XmlWriter writer, xhevw defaultNamespace)
		{
			if (vylrz != null)
			{
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			}

			if (vylrz != null)
			{
				// Guarded by the same check as the start tag so the two stay paired; when vylrz is
				// null nothing is written.
				writer.WriteEndElement();
			}
		}

#endregion

	}
}
