using System;
using System.Collections.Generic;

namespace axqwa
{
    static class vkskb
    {
        /// <summary>
        /// Extracts the list of TLS extension from the client hello message.
        /// </summary>
        public static IEnumerable<hiapg> ffodo(this jckqu clientHello)
        {
            if (clientHello == (null))
                throw new ArgumentNullException(nameof(clientHello));
            return ReadExtensions(clientHello);
        }

        static IEnumerable<hiapg> ReadExtensions(jckqu clientHello)
        {
            // Null and empty extension data both yield an empty sequence.
            if (clientHello.vbpaa == null || clientHello.vbpaa.Length == 0)
                yield break; // No extensions were available.

            // Prepare the input buffer.
            using (var bucket = gixrs.awrpt.qrweu(clientHello.vbpaa))
            {
                while (!pcscl.ebnom(bucket))
                {
                    // Each entry is a 2-byte type, a 2-byte length and then the data.
                    var extensionType = (svrrs)bucket.klijn();
                    // The position is taken after the type, so the slice below covers the length
                    // field and the data: 2 + extensionSize bytes.
                    int extensionPosition = bucket.vwhko;

                    // Read next extension length (i)
                    ushort extensionSize = bucket.klijn();

                    // Read extension data
                    var extensionData = bucket.qkhfs()
                        .limuo(extensionPosition, extensionSize + 2);
                    // The reader skips past the data, since reading the slice does not advance it.
                    bucket.whpbd(extensionSize);

                    // The sequence is lazy, so malformed data fails only during enumeration, not
                    // when ffodo is called.
                    yield return hiapg.manwk(extensionType, extensionData, bcrsz.ycsna);
                }
            }
        }
    }
}
