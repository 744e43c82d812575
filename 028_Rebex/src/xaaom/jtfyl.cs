/*
 * Packet carrying a version number, a flat array of extension strings and optional extra data.
 * Writing emits the version and then each extension string.
 */
using System;

namespace xaaom;

internal class jtfyl : zmgfm {
    private readonly int version;
    private readonly string[] extensions;
    private readonly byte[] supportedData;

    public int aelnx {
        get { return this.version; }
    }

    public override void toqoc(pepks writer) {
        writer.breif(this.version);
        // A null entry is written as an empty string, so the number of strings written always
        // equals the array length.
        foreach (string extension in this.extensions) {
            if (extension == null) {
                writer.lgwak("");
            } else {
                writer.lgwak(extension);
            }
        }

        // The "supported" name and its data go out only for version 5 and only when data was
        // supplied; otherwise nothing follows the extensions.
        if (this.version == 5 && this.supportedData != null) {
            writer.lgwak("supported");
            writer.kizys(this.supportedData);
        }
    }

    public jtfyl(int version, string[] extensions, byte[] supportedData) : base(qxzpj.fklxo) {
        this.version = version;
        // An odd count is rejected, so the array always holds whole pairs of strings.
        if (extensions.Length % 2 != 0) {
            throw new ArgumentException("Invalid extensions", "extensions");
        }

        this.extensions = extensions;
        this.supportedData = supportedData;
    }

    /// <summary>
    /// Only the version is read here; the extensions and data fields stay unset.
    /// </summary>
    public jtfyl(pepks reader) : base(qxzpj.fklxo) {
        this.version = reader.qtywv();
    }
}
