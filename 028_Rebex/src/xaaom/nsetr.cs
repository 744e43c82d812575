/*
 * Directory entry made of a file name, a long name used only below version 4, and an attribute
 * record. It can be read from a reader or written to a writer, and bvsbf gives a rough size.
 */
namespace xaaom;


internal class nsetr {
    private readonly int version;
    private readonly string fileName;
    private readonly string longName;
    private readonly mwmdm attributes;

    /// <summary>
    /// Example: a 10-character name at version 3 with a 40-character long name gives 10 + 48 + 40 =
    /// 98.
    /// </summary>
    public int bvsbf {
        get {
            int size = this.fileName.Length + this.attributes.fwpox;
            if (this.version < 4) {
                size += this.longName.Length;
            }

            return size;
        }
    }

    public nsetr(string fileName, string longName, mwmdm attributes) {
        this.version = attributes.dqxgf;
        this.fileName = fileName;
        this.longName = longName;
        this.attributes = attributes;
    }

    /// <summary>
    /// This constructor leaves the attributes null, so azplm writes a zero flags word in their
    /// place.
    /// </summary>
    public nsetr(int version, string name) {
        this.version = version;
        this.fileName = name;
        this.longName = name;
    }

    public nsetr(pepks reader, int version) {
        this.version = version;
        this.fileName = reader.qnrvd();
        if (this.version < 4) {
            this.longName = reader.qnrvd();
        }

        this.attributes = new mwmdm(reader, version);
    }

    public void azplm(pepks writer) {
        writer.lgwak(this.fileName);
        if (this.version < 4) {
            writer.lgwak(this.longName);
        }

        if (this.attributes != null) {
            this.attributes.kxles(writer);
            return;
        }

        // Zero flags means no optional fields follow. Version 4 and later still need the type
        // byte, which is written as 5.
        writer.rmehq(0u);
        if (this.version >= 4) {
            writer.obzwl(5);
        }
    }
}
