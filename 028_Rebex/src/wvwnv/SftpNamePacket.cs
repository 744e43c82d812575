/*
 * Name-listing packet: a 32-bit entry count followed by each SftpNameEntry in order. Reading
 * rebuilds the list from that count and parses every entry with the same version.
 */
using System;
using System.Collections.Generic;

namespace wvwnv {
internal class SftpNamePacket : SftpPacket {
	private readonly List<SftpNameEntry> entries;
	public override void Write(eqbcw writer) {
		writer.cocdn(this.entries.Count);
		for(int i = 0; i < this.entries.Count; i++) {
			this.entries[i].Write(writer);
		}
	}

	public SftpNamePacket(List<SftpNameEntry> entries) : base(tjuze.ujdex) {
		this.entries = entries;
		return;
	}

	public SftpNamePacket(SftpNameEntry entry) : base(tjuze.ujdex) {
		this.entries = new List<SftpNameEntry>(1);
		this.entries.Add(entry);
		return;
	}

	public SftpNamePacket(eqbcw reader, int version) : base(tjuze.ujdex) {
		// A zero count yields an empty list; a negative count makes the List constructor throw
		// ArgumentOutOfRangeException.
		int num = reader.xfbyb();
		this.entries = new List<SftpNameEntry>(num);
		for(int i = 0; i < num; i++) {
			SftpNameEntry item = new SftpNameEntry(reader, version);
			this.entries.Add(item);
		}

		return;
	}
}
}
