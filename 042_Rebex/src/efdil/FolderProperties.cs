/*
 * Finds or creates a folder record keyed by parent path and name, and writes it as an XML element
 * when cfskf is set.
 */
using System.Xml;

using Rebex.Mail;

// ReSharper disable All
#pragma warning disable RCS1095

namespace efdil
{
internal class FolderProperties : tfhxp
{
	public static FolderProperties GetOrCreate(string name, string parentPath)
	{
		// The key joins parentPath, a slash and name, so "/a" plus "b" gives "/a/b".
		FolderProperties folder = wvawi.twxcz<FolderProperties>(parentPath + "/" + name);
		if (folder == null)
		{
			folder = new FolderProperties(name, parentPath);
			wvawi.vfkva(folder);
		}

		return folder;
	}

	public FolderProperties(string name, string parentPath) :
		base(name, parentPath) { }

	public void WriteTo(XmlWriter writer, haqav options)
	{
		// This is the same test as the closing check below, which keeps the start and end elements
		// paired.
		if (cfskf != null)
			writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);

		if (cfskf != null)
			writer.WriteEndElement();
	}
}
}

#pragma warning restore RCS1095
