/*
 * Holds either a string or a byte array, chosen by the constructor, and converts to the other form
 * on request, using UTF-8 when no encoding is given.
 */
using System.Text;

namespace huxpi
{
    internal struct jyveu
    {
        private readonly string text;
        private readonly byte[] data;
        /// <summary>
        /// True only for default(jyveu) or a null argument, since each constructor sets one field
        /// and nulls the other.
        /// </summary>
        public bool lhrzb { get { return text == null && data == null; } }
        public bool xorth { get { if (text != null) return text.Length == 0; else return data == null || data.Length == 0; } }
        public string pbldn { get { return text; } }
        public byte[] checj { get { return data; } }
        public jyveu(string text) { this.text = text; this.data = null; }
        public jyveu(byte[] data) { this.text = null; this.data = data; }
        internal byte[] nyupj(Encoding encoding)
        {
            // Returns the stored array itself, so a caller who changes it changes this value too.
            if (data != null) return data;
            if (text == null) return new byte[0] { };
            return (encoding ?? Rebex.EncodingTools.UTF8).GetBytes(text);
        }
        internal string dpsam(Encoding encoding)
        {
            if (text != null) return text;
            if (data == null) return string.Empty;
            return Rebex.EncodingTools.fqwvp((encoding ?? Rebex.EncodingTools.UTF8), data);
        }

        /// <summary>
        /// Calls dpsam(null), so stored bytes are decoded as UTF-8.
        /// </summary>
        public override string ToString() { return dpsam(null); }
    }
}
