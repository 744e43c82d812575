/*
 * Ties the base connection to one document type by passing the bytes given to rluwl into ayrno
 * with TDocument.
 */
using System.Buffers;
using System.Collections.Concurrent;
using System.Net.Sockets;
using tvxml;

namespace tvxml {
    internal class TypedConnection<TDocument> : jeoot where TDocument : jeddj {
        /// <summary>
        /// Both settings and capacity go unchanged to the base constructor.
        /// </summary>
        public TypedConnection(adwzr settings, int capacity = 200) : base(settings, capacity) { }

        internal override uafjx rluwl(mepqk<byte> data)
            => ayrno<TDocument>(data, oxrvz, nokxq);
    }
}
