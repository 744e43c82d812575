/*
 * One entry of a name listing: a file name, a long name below version 4 only, and attributes. When
 * attributes are missing, Write still sends a zero flags word, plus a file-type byte from version
 * 4, so the entry parses as empty attributes.
 */
using System;

namespace wvwnv {
internal class SftpNameEntry {
	private readonly int version;
	private readonly string fileName;
	private readonly string longName;
	private readonly SftpAttributes attributes;
	public void Write(eqbcw writer) {
		writer.aspsr(this.fileName);
		if(this.version < 4) {
			writer.aspsr(this.longName);
		}

		if(this.attributes == null) {
			writer.rtrrh(0u);

			if(this.version >= 4) {
				// From version 4 the layout requires a file-type byte after the flags, so one is
				// written even though no attributes exist.
				writer.xlyra(5);
			}

			return;
		}

		this.attributes.Write(writer);
		return;
	}

	public int Length { get { return this.fileName.Length + this.attributes.Length + ((this.version < 4) ? this.longName.Length : 0); } }
	public SftpNameEntry(string fileName, string longName, SftpAttributes attributes) {
		// The version comes from the attributes, so this constructor needs a non-null attributes
		// argument.
		this.version = attributes.Version;
		this.fileName = fileName;
		this.longName = longName;
		this.attributes = attributes;
		return;
	}
	public SftpNameEntry(int version, string fileName) {
		this.version = version;
		this.fileName = fileName;
		// With no separate long name, the file name is reused for it.
		this.longName = fileName;
		return;
	}
	/// <summary>
	/// Reads a long name only below version 4.
	/// </summary>
	public SftpNameEntry(eqbcw reader, int version) {
		this.version = version;
		this.fileName = reader.isdzc();
		this.longName = (version < 4) ? reader.isdzc() : this.fileName;
		this.attributes = new SftpAttributes(reader, version);
		return;
	}
}
}
