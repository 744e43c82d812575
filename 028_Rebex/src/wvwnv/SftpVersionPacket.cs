/*
 * Version packet written as the version number followed by extension name/value string pairs, and
 * for version 5 only a "supported" block. The reading constructor takes only the version number
 * and reads no extensions.
 */
using System;

namespace wvwnv {
internal class SftpVersionPacket : SftpPacket {
	private readonly int version;
	private readonly string[] extensions;
	private readonly byte[] supported;
	public override void Write(eqbcw writer) {
		writer.cocdn(this.version);

		foreach(string text in this.extensions) {
			// A null entry is written as an empty string so names and values stay paired.
			if(text == null) {
				writer.aspsr("");
				continue;
			}

			writer.aspsr(text);
		}

		if(this.version == 5 && this.supported != null) {
			writer.aspsr("supported");
			writer.bnmub(this.supported);
		}
	}
	public SftpVersionPacket(int version, string[] extensions, byte[] supported) : base(tjuze.yxlja) {
		this.version = version;
		// Extensions are written as name/value pairs, so an odd count is rejected up front.
		if(extensions.Length % 2 != 0) {
			throw new System.ArgumentException("Invalid extensions", "extensions");
		}

		this.extensions = extensions;
		this.supported = supported;
		return;
	}

	public SftpVersionPacket(eqbcw reader) : base(tjuze.yxlja) {
		this.version = reader.xfbyb();
		return;
	}

	public int Version { get { return this.version; } }
}
}
