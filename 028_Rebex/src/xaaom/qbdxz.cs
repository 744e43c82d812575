/*
 * Packet holding a list of directory entries. When written, it gives the entry count and then each
 * entry in list order. When read, it takes the count first and then parses that many entries at
 * the given version.
 */
using System.Collections.Generic;

namespace xaaom;

using System;

internal class qbdxz : zmgfm {
    private readonly List<nsetr> entries;

    public override void toqoc(pepks writer) {
        writer.breif(this.entries.Count);
        for (int i = 0; i < this.entries.Count; i++) {
            this.entries[i].azplm(writer);
        }
    }

    public qbdxz(List<nsetr> entries) : base(qxzpj.mqdlf) {
        this.entries = entries;
    }

    public qbdxz(nsetr entry) : base(qxzpj.mqdlf) {
        this.entries = new List<nsetr>(1) {
            entry
        };
    }

    public qbdxz(pepks reader, int version) : base(qxzpj.mqdlf) {
        // The count from the stream sets both the list capacity and the number of entries parsed.
        int count = reader.qtywv();
        this.entries = new List<nsetr>(count);
        for (int i = 0; i < count; i++) {
            nsetr entry = new nsetr(reader, version);
            this.entries.Add(entry);
        }
    }
}
