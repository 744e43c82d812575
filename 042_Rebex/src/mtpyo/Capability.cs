/*
 * Returns one Capability for each root and name pair, reusing an instance found by a combined key,
 * and writes an empty element only when ibhdm is set.
 */
namespace mtpyo;

internal class Capability : zjonm
{
	public Capability(string name, string rootName) : base(name, rootName)
	{
	}

	public static Capability GetOrCreate(string name, string rootName)
	{
		// Root "a" and name "b" give the key "a/b".
		string key = rootName + "/" + name;
		Capability capability = trkgq.ftknl<Capability>(key);
		// A null result means no instance was found for this key, so a new one is created and
		// passed to trkgq.noymn.
		if (capability == null)
		{
			capability = new Capability(name, rootName);
			trkgq.noymn(capability);
		}
		return capability;
	}

	public void WriteElement(System.Xml.XmlWriter writer, hnsdd disposition)
	{
		if (ibhdm != null)
		{
			// Nothing is written when ibhdm is null.
			writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
		}
		if (ibhdm != null)
		{
			writer.WriteEndElement();
		}
	}
}
