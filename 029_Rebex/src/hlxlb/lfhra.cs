using System;
using System.Buffers;
namespace hlxlb {
    /// <summary>
    /// SSH agent client that opens a new connection of the specified kind for each request.
    /// </summary>
    /// <typeparam name="T0">The connection implementation.</typeparam>
    internal class lfhra<T0> : lksyy where T0 : yjkrb {

        /// <summary>
        /// Initializes a new instance of the <see cref="lfhra{T0}"/> class.
        /// </summary>
        /// <param name="agentType">Type of the agent to connect to.</param>
        /// <param name="connectionTimeoutInMs">Connection timeout in ms.</param>
        public lfhra(watiz agentType, int connectionTimeoutInMs = lefed) : base(agentType, connectionTimeoutInMs) {
        }

        /// <summary>
        /// Sends the message to the agent and reads its response.
        /// </summary>
        /// <param name="p0">Message to send.</param>
        /// <returns>Received response message.</returns>
        protected override lksyy.kqfpp amjwe(pnnzg<byte> p0) {
            // A new connection is opened for every request and always disposed in the finally
            // block.
            T0 connection = default;
            pnnzg<byte> buffer = pnnzg<byte>.vkecf;

            try {
                connection.qpaio(chaxs, kkofm);
                connection.niwtt(p0);

                // The reply starts in an 8192-byte pooled buffer. Its first 4 bytes receive the
                // length prefix.
                buffer = wapbh.suici<byte>(ArrayPool<byte>.Shared.Rent(8192));
                pnnzg<byte> remaining = buffer.tsadw(0, nlidw);
                bool readingLength = true;
                uint length = 0;

                do {
                    int read = connection.kzypl(remaining);
                    // If the agent sends nothing before the reply is complete, the reply is
                    // reported as empty.
                    if (read == 0) {
                        throw new tihtb(efrgn);
                    }

                    // The window moves past the bytes already read, so short reads repeat until
                    // the window is empty.
                    remaining = remaining.pdtiz(read);

                    if (remaining.pznpf && readingLength) {
                        length = ogbeb.krrru(buffer.tidnl, 0);
                        // The reply body is capped at 65540 bytes. Anything longer is rejected
                        // before any buffer is rented for it.
                        if (length > 65540u) {
                            throw new tihtb(string.Format(hflra, length, 65540));
                        }

                        int size = (int)length;
                        // When the reply body plus its 4-byte prefix exceeds 8192 bytes, the reply
                        // moves to a larger pooled buffer. For example, a body of 10000 bytes
                        // needs 10004 bytes.
                        if (length + 4u > 8192u) {
                            pnnzg<byte> larger = wapbh.hlahf<byte>(ArrayPool<byte>.Shared.Rent(size + nlidw), 0, size + nlidw);
                            pnnzg<byte> header = buffer.tsadw(0, nlidw);
                            header.davvd(larger);
                            fbbnz(buffer);
                            buffer = larger;
                        }

                        // After the prefix, exactly length more bytes are read, starting at offset
                        // 4.
                        remaining = buffer.tsadw(nlidw, (int)length);
                        readingLength = false;
                    }
                } while (!remaining.pznpf);

                // The reader sees only the body. It excludes the 4-byte length prefix.
                var reader = jqdfh.gzwaz.yxjqr(buffer.tsadw(nlidw, (int)length));

                lksyy.kqfpp response = default;
                response.pyoga = length;
                // The buffer now belongs to the caller, which returns it through fbbnz.
                response.wnsap = buffer;
                response.dgrsz = reader;
                return response;
            }
            catch (Exception e) {
                // On failure the buffer is returned here. The error is handed back in iokzl
                // instead of being thrown.
                fbbnz(buffer);
                return new lksyy.kqfpp { iokzl = e };
            }
            finally {
                connection.Dispose();
            }
        }
    }
}
