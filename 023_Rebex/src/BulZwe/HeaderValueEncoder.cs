/*
 * Writes a header value as plain text, as a quoted string or as RFC 2047 encoded words. Encode
 * decides which, and EncodeWords does the encoding. When the writer is a bvEShZZ, its
 * BulZwebvEShZZbeCEql value sets the length limit and its position value guides how encoded words
 * are split. Any other TextWriter is treated as having no limit.
 */
using System;
using System.Net.Mime;
using System.Text;
using System.IO;
using System.Globalization;

namespace BulZwe
{
    internal abstract class HeaderValueEncoder
    {
        /// <summary>
        /// Values longer than the limit minus 10 skip the scan and are always encoded. With a limit
        /// of 76, "Smith, John" (11 characters) passes the scan. Its ',' is not an atom character,
        /// which forces quoting, and the 13-character quoted form fits within 46, so it is written
        /// in quotes.
        /// </summary>
        static public void Encode(TextWriter writer, string value, bool isQuoted, bool wantQuoted)
        {
            bvEShZZ headerWriter = writer as bvEShZZ;
            int maxLineLength;
            if (headerWriter == null)
                maxLineLength = int.MaxValue;
            else
                maxLineLength = headerWriter.BulZwebvEShZZbeCEql;
            bool encoded = true;
            if (value.Length <= maxLineLength - 10)
            {
                encoded = false;
                bool q = wantQuoted;
                for (int i = 0; i < value.Length; i++)
                {
                    // Any character above 127 forces encoded words.
                    if (value[i] > 127)
                    {
                        encoded = true;
                        break;
                    }
                    // When isQuoted is true, special characters do not force quoting. Spaces never
                    // do.
                    if (!isQuoted && value[i] != ' ')
                        q = q || !HeaderReader.IsAtomChar(value[i]);
                }
                if (q && !encoded)
                {
                    if (value.Length + 2 <= maxLineLength - 30)
                    {
                        writer.Write(cSVAqj.CkMqVUZ.AHIyyCZ(value, '"', '"'));
                        return;
                    }
                    encoded = true;
                }
            }
            // Values that already contain "=?" are encoded as well, so that the literal text does
            // not appear as an encoded word.
            if (encoded || value.IndexOf("=?") >= 0)
                EncodeWords(writer, headerWriter, value);
            else
                writer.Write(value);
        }

        /// <summary>
        /// BZpogN returns the text encoding to use and the value's bytes. The lower-cased WebName
        /// becomes the charset label. Base64 ("B") is chosen only when it is strictly shorter than
        /// the "Q" form.
        /// </summary>
        static public void EncodeWords(TextWriter writer, bvEShZZ headerWriter, string value)
        {
            byte[] bytes;
            Encoding textEncoding;
            if (headerWriter != null)
                textEncoding = headerWriter.BulZwebvEShZZNVnTdZ;
            else
                textEncoding = null;
            textEncoding = cSVAqj.CkMqVUZ.BZpogN(textEncoding, null, value, out bytes);

            string encoding = textEncoding.WebName.ToLower(CultureInfo.InvariantCulture);

            string textBase64 = Convert.ToBase64String(bytes, 0, bytes.Length);
            string textQuoted = cSVAqj.CkMqVUZ.CpuUYWZ(bytes, 0, bytes.Length);
            string encodingMethod, text;
            bool quoted;
            if (textBase64.Length < textQuoted.Length)
            {
                encodingMethod = "B";
                text = textBase64;
                quoted = false;
            }
            else
            {
                encodingMethod = "Q";
                text = textQuoted;
                quoted = true;
            }

            int j;
            for (int i = 0; i < text.Length; i = j)
            {
                j = i;
                writer.Write("=?");
                writer.Write(encoding);
                writer.Write("?");
                writer.Write(encodingMethod);
                writer.Write("?");
                // Without a bvEShZZ writer, the whole text goes into a single encoded word.
                if (headerWriter == null)
                {
                    writer.Write(text);
                    writer.Write("?=");
                    return;
                }

                // A chunk grows by 4 characters in B mode, which keeps base64 quads whole. In Q
                // mode it grows by 1, or by 3 at '=', which keeps "=XX" escapes whole. The loop
                // runs at least once, so every chunk is non-empty and the outer loop always
                // advances.
                do
                {
                    if (quoted)
                        j += text[j] != '=' ? 1 : 3;
                    else
                        j += 4;
                } while (j < text.Length && (headerWriter == null || headerWriter.BulZwebvEShZZcHUjOaZ + j - i + 2 < headerWriter.BulZwebvEShZZbeCEql));

                if (j > text.Length)
                    j = text.Length;

                writer.Write(text.Substring(i, j - i));
                writer.Write("?=");
                // Consecutive encoded words are separated by a space.
                if (j < text.Length)
                    writer.Write(' ');
            }
        }
    }
}
