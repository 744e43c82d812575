/*
 * flvou holds text either as a string or as raw bytes, and each constructor sets only one of them.
 * zzxjb returns bytes, encoding the string when needed, and rwzem returns a string, decoding the
 * bytes when needed. Both fall back to UTF-8 when the encoding is null.
 */
using Rebex;

namespace idwzl {
internal struct flvou {
    private readonly string value;
    private readonly byte[] data;

    /// <summary>
    /// True for default(flvou) or after a constructor received null; such a value gives an empty
    /// array from zzxjb and an empty string from rwzem.
    /// </summary>
    public bool iztuq { get { return this.value == null && this.data == null; } }
    /// <summary>
    /// True for "" or for a null or zero-length array, so every value for which iztuq is true also
    /// counts as empty.
    /// </summary>
    public bool dkkvn {
        get {
            if (this.value != null)
                return this.value.Length == 0;
            return this.data == null || this.data.Length == 0;
        }
    }
    public string ddbtv { get { return value; } }
    public byte[] fhvot { get { return data; } }

    public flvou(string value) {
        this.value = value;
        this.data = null;
    }
    public flvou(byte[] data) {
        this.value = null;
        this.data = data;
    }

    internal byte[] zzxjb(System.Text.Encoding encoding) {
        // Returns the stored array itself, so a caller who changes it changes this value too.
        if (this.data != null)
            return this.data;
        if (this.value == null)
            return new byte[0];
        if (encoding == null)
            encoding = EncodingTools.UTF8;
        return encoding.GetBytes(this.value);
    }

    internal string rwzem(System.Text.Encoding encoding) {
        if (this.value != null)
            return this.value;
        if (this.data == null)
            return string.Empty;
        if (encoding == null)
            encoding = EncodingTools.UTF8;
        return EncodingTools.qkmid(encoding, this.data);
    }

    /// <summary>
    /// Passes a null encoding, so byte content is decoded as UTF-8.
    /// </summary>
    public override string ToString() {
        return rwzem(null);
    }
}
}
