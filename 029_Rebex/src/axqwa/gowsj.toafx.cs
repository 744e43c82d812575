/*
 * Message 7 carrying named extensions with raw byte values: the parsing constructor fills a
 * dictionary from a count followed by name/value pairs, cetkl writes the same layout back from
 * that dictionary, and ybfbu pulls the "server-sig-algs" entry out as a list of names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using axqwa;
using Rebex;
using Rebex.IO;

namespace axqwa
{
    internal class ftgqe : yixbu
    {
        /// <summary>
        /// Decodes the value as ASCII and splits on commas, keeping empty entries, so "a,,b" gives
        /// three items; returns null when the extension is absent.
        /// </summary>
        public string[] ybfbu()
        {
            byte[] value;
            if (this.extensions.TryGetValue("server-sig-algs", out value))
            {
                return EncodingTools.ASCII.GetString(value).Split(',', StringSplitOptions.None);
            }

            return null;
        }
        public override void cetkl(wbiru writer)
        {
            yixbu.tamar(writer, 7);
            yixbu.pmsby(writer, this.extensions.Count);

            foreach (var keyValuePair in this.extensions)
            {
                yixbu.gifpp(writer, keyValuePair.Key);
                yixbu.wtohv(writer, keyValuePair.Value, false);
            }
        }
        /// <summary>
        /// Keys compare case-insensitively, so "Server-Sig-Algs" also satisfies ybfbu's lookup.
        /// </summary>
        private Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public ftgqe()
        {
        }
        public ftgqe(byte[] buffer, int offset, int count, Encoding encoding)
        {
            ksqaf reader = new ksqaf(buffer, offset, count, encoding);
            byte type = reader.ksweb();
            if (type != 7)
            {
                throw new Rebex.Net.SshException(ptffa.ubhlo, kmhqr.zqksg("Unexpected packet {0}.", type));
            }

            // A repeated name overwrites the earlier value instead of throwing; a count of zero or
            // less reads no pairs.
            int remaining = reader.raigo();
            while (remaining-- > 0)
            {
                var name = reader.wtgev();
                var value = reader.maify();

                this.extensions[name] = value;
            }
        }
    }
}
