/*
 * Implements the client side of the SSH agent protocol on top of rluwl, an abstract transport that
 * subclasses supply. Each request method rents a pooled buffer and writes a 4-byte payload length,
 * the message type byte and the fields into it. It passes the buffer to rluwl, checks the first
 * reply byte, then parses the rest. Any exception is rethrown wrapped in a new svfwb, and finally
 * blocks return both the request buffer and the reply buffer to the pool. The static ayrno
 * performs one such exchange over a jeddj communicator that it connects, uses and disposes.
 */
namespace tvxml 
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Common infrastructure required by SshAgentKeys, SshAgentKey.
    /// </summary>
    internal abstract class jeoot
    {
        /// <summary>
        /// Default buffer size used for communication with SSH Agent.
        /// </summary>
        public const int mkqkm = 200;

        /// <summary>
        /// Format arguments are the expected and the received message type bytes, in that order.
        /// </summary>
        public const string iojqb = "Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.";
        public const string ruhjq = "Sending SSH Agent protocol request message failed. See inner exception for details.";
        public const string uavkp = "Response from the SSH agent is empty. Cannot read message length.";
        public const string klvak = "The SSH agent protocol operation failed. See inner exception for details.";
        public const string aycqx = "SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.";
        public const string brasd = "The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.";
        private const string ExtensionFailureMessage = "The processing of the extension {0} failed. SSH Agent returns SSH_AGENT_EXTENSION_FAILURE (28) error";
        private const string UnexpectedQueryResponseMessage = "Unexpected SSH agent response message type. Expected 'MESSAGE_SSH_AGENT_SUCCESS' (6), but was: {0}";

        private const byte MESSAGE_SSH2_AGENT_FAILURE = 5;
        private const byte MESSAGE_SSH2_AGENT_SUCCESS = 6;
        private const byte MESSAGE_SSH2_AGENTC_REQUEST_IDENTITIES = 11;
        private const byte MESSAGE_SSH2_AGENT_IDENTITIES_ANSWER = 12;
        private const byte MESSAGE_SSH2_AGENTC_SIGN_REQUEST = 13;
        private const byte MESSAGE_SSH2_AGENT_SIGN_RESPONSE = 14;
        private const byte MESSAGE_SSH2_AGENTC_REMOVE_IDENTITY = 18;
        private const byte MESSAGE_SSH2_AGENTC_REMOVE_ALL_IDENTITIES = 19;
        private const byte MESSAGE_SSH2_AGENTC_LOCK = 22;
        private const byte MESSAGE_SSH2_AGENTC_UNLOCK = 23;
        private const byte MESSAGE_SSH_AGENT_EXTENSION = 27;
        private const byte MESSAGE_SSH2_AGENT_EXTENSION_FAILURE = 28;

        private int bufferSize;
        private adwzr agentType;

        /// <summary>
        /// Connects to the SSH Agent and sends a request.
        /// </summary>
        /// <param name="payload">The connection data.</param>
        /// <returns>Results obtained from the SSH Agent.</returns>
        internal abstract uafjx rluwl(mepqk<byte> payload);

        /// <summary>
        /// Initializes a new instance of the class linked to a SSH agent endpoint.
        /// </summary>
        /// <param name="type">The type of SSH agent endpoint to connect to.</param>
        /// <param name="size">The buffer size.</param>
        protected jeoot(adwzr type, int size = mkqkm )
        {
            this.oxrvz = type;
            // A zero or negative size falls back to mkqkm, so nokxq is always positive.
            this.nokxq = size <= 0 ? mkqkm : size;
        }

        /// <summary>
        /// Gets the buffer size.
        /// </summary>
        protected int nokxq
        {
            get
            {
                return this.bufferSize;
            }

            private set
            {
                this.bufferSize = value;
            }
        }

        /// <summary>
        /// Gets the type of SSH agent this client communicates with.
        /// </summary>
        protected adwzr oxrvz
        {
            get
            {
                return this.agentType;
            }

            private set
            {
                this.agentType = value;
            }
        }

        /// <summary>
        /// Asks the SSH agent to sign the specified data with the specified key, using the specified hash algorithm.
        /// </summary>
        /// <param name="publicKey">The key.</param>
        /// <param name="data">The data.</param>
        /// <param name="hashAlgorithm">The hash algorithm.</param>
        /// <returns>The signed specified data, encoded in SSH Agent Protocol response.</returns>
        public mepqk<byte> rlpdx(qftau publicKey, mepqk<byte> data, pisht hashAlgorithm = pisht.xqozu )
        {
            if (publicKey == null)
            {
                throw new ArgumentNullException( "publicKey" );
            }

            byte[] keyBlob   = publicKey.vqfyl();
            // Counts the type byte, a 4-byte length before the key blob, a 4-byte length before
            // the data, and 4 bytes of flags; a 279-byte blob and 32 bytes of data give
            // 1+4+279+4+32+4 = 324.
            int    totalSize = 1 + 4 + keyBlob.Length + 4 + data.nmlyf + 4;

            // The extra 4 bytes hold the payload length prefix, which totalSize does not include;
            // 324 becomes a 328-byte buffer.
            mepqk<byte> buffer = RentBuffer( totalSize + 4 );

            uafjx sendResult;

            // Assigned before the try block so the finally block can pass sendResult.nvwdb even
            // when writing fails; the default's empty segment is skipped by xkfdr.
            sendResult = default(uafjx);

            try
            {
                using (hkhsh writer = tsicl.fworx.izsyh(buffer))
                {
                    writer.pjnej( totalSize );
                    writer.mqtgi( MESSAGE_SSH2_AGENTC_SIGN_REQUEST );
                    writer.vrvum( keyBlob );
                    writer.hrhoa( data.whulm, data.fqmna, data.nmlyf );
                    writer.pizjq( (uint)hashAlgorithm );

                    sendResult = this.rluwl( buffer );

                    // A transport failure reported in kxpic becomes svfwb with ruhjq, keeping the
                    // transport exception as the inner exception.
                    if (sendResult.kxpic != null)
                    {
                        throw new svfwb( ruhjq, sendResult.kxpic );
                    }

                    using (gnlex reader = sendResult.kpock)
                    {
                        byte messageType = reader.dcvlr();
                        // Rejects agent failure and unknown types first; an identities answer
                        // still passes here and is stopped by the narrower check below.
                        CheckResponseType( messageType );

                        if (messageType != MESSAGE_SSH2_AGENT_SIGN_RESPONSE)
                        {
                            throw new svfwb( shyef.ycwsu( iojqb, MESSAGE_SSH2_AGENT_SIGN_RESPONSE, messageType ) );
                        }

                        return (mepqk<byte>)reader.tqttg();
                    }
                }
            }
            catch( Exception ex )
            {
                // This also catches the svfwb thrown inside the try block, so callers see the
                // specific reason as the inner exception of a klvak error.
                throw new svfwb( klvak, ex );
            }
            finally
            {
                // Runs on success and failure alike; the request buffer and the reply buffer are
                // separate rentals and both must go back.
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Gets the list of keys of an SSH agent.
        /// </summary>
        /// <returns>The list of keys of an SSH agent.</returns>
        public aedwa<qftau> ctlra()
        {
            return this.GetIdentities<qftau>();
        }

        /// <summary>
        /// Gets the list of keys of an SSH agent.
        /// </summary>
        /// <returns>The list of keys of an SSH agent.</returns>
        public aedwa<todwk> cevpd()
        {
            return this.GetIdentities<todwk>();
        }

        /// <summary>
        /// Gets the list of keys of an SSH agent.
        /// </summary>
        /// <returns>The list of keys of an SSH agent.</returns>
        private aedwa<TReturn> GetIdentities<TReturn>() where TReturn : class
        {
            // Five bytes: the 4-byte length prefix holding 1, then the single type byte, because
            // this request has no fields.
            mepqk<byte> buffer = RentBuffer(1 + 4);

            uafjx sendResult;

            sendResult = default(uafjx);

            try
            {
                using (hkhsh writer = tsicl.fworx.izsyh(buffer))
                {
                    writer.pjnej( 1 );
                    writer.mqtgi( MESSAGE_SSH2_AGENTC_REQUEST_IDENTITIES );

                    // send request
                    sendResult = this.rluwl( buffer );

                    if (sendResult.kxpic != null)
                    {
                        throw new svfwb( ruhjq, sendResult.kxpic );
                    }

                    // parse response
                    using (gnlex reader = sendResult.kpock)
                    {
                        byte responseType = reader.dcvlr();
                        CheckResponseType( responseType );
                        if( responseType != MESSAGE_SSH2_AGENT_IDENTITIES_ANSWER )
                        {
                            throw new svfwb( shyef.ycwsu( iojqb, MESSAGE_SSH2_AGENT_IDENTITIES_ANSWER, responseType ) );
                        }

                        // Each of the answerCount entries that follow is a key blob followed by a
                        // comment, both read with tqttg.
                        uint answerCount = reader.xldek();
                        if( answerCount == 0 )
                        {
                            // Zero keys yields the empty result from nhmtl.djldz without
                            // allocating an array.
                            return (aedwa<TReturn>)nhmtl.djldz<TReturn>();
                        }

                        // For exactly one key no array is created; the loop's first pass converts
                        // that key directly to aedwa and returns it.
                        bool isSingleResult = answerCount == 1;
                        TReturn[] nret      = null;

                        if (!isSingleResult)
                        {
                            nret = new TReturn[ answerCount ];
                        }

                        for (int i = 0; i < answerCount; i++)
                        {
                            byte[] keyBlob = reader.tqttg();
                            // Comment bytes are decoded with hnxfo.vikwv.
                            string comment = hnxfo.vikwv.GetString( reader.tqttg() );

                            // The two callers use qftau or its base todwk as TReturn, so this cast
                            // does not produce null. Each key keeps this client so that later
                            // signing can call rlpdx.
                            var key = new qftau( keyBlob, comment, this ) as TReturn;

                            if (isSingleResult)
                            {
                                return (aedwa<TReturn>)key;
                            }

                            nret[ i ] = key;
                        }


                        return (aedwa<TReturn>)nret;
                    }
                }
            }
            catch( Exception ex )
            {
                throw new svfwb( klvak, ex );
            }
            finally
            {
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Requests to delete all keys from an SSH agent.
        /// </summary>
        public void plymi()
        {
            // One type byte, so the rented buffer is 5 bytes with the length prefix.
            const int totalSize = 1;

            mepqk<byte> buffer = RentBuffer(totalSize + 4);

            uafjx sendResult;

            sendResult = default(uafjx);

            try
            {
                using (hkhsh writer = tsicl.fworx.izsyh(buffer))
                {
                    writer.pjnej( totalSize ); // size of the request payload
                    writer.mqtgi( MESSAGE_SSH2_AGENTC_REMOVE_ALL_IDENTITIES );

                    // send request
                    sendResult = this.rluwl( buffer );

                    if (sendResult.kxpic != null)
                    {
                        throw new svfwb( ruhjq, sendResult.kxpic );
                    }

                    using (gnlex reader = sendResult.kpock)
                    {
                        byte messageType = reader.dcvlr();
                        // Any of the three accepted reply types counts as success, and the reply
                        // body is not read.
                        jeoot.CheckResponseType( messageType );
                    }

                    return;
                }
            }
            catch( Exception ex )
            {
                throw new svfwb( klvak, ex );
            }
            finally
            {
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Requests to delete a specified key from an SSH agent.
        /// </summary>
        /// <param name="key">The key to be removed.</param>
        public void dvnpr(qftau key)
        {
            if (key == null)
            {
                throw new ArgumentNullException( "sshAutAgentKey" );
            }

            byte[] keyBlob = key.vqfyl();
            // Type byte, 4-byte length and key blob; a 279-byte blob gives 284, sent in a 288-byte
            // buffer.
            int    sz      = 1 + 4 + keyBlob.Length;

            mepqk<byte> buffer = RentBuffer( sz + 4 );

            uafjx sendResult;

            sendResult = default(uafjx);

            try
            {
                using (hkhsh writer = tsicl.fworx.izsyh(buffer))
                {
                    writer.pjnej( sz ); // size of the request payload
                    writer.mqtgi( MESSAGE_SSH2_AGENTC_REMOVE_IDENTITY );
                    writer.vrvum( keyBlob );

                    // send request
                    sendResult = this.rluwl( buffer );

                    if (sendResult.kxpic != null)
                    {
                        throw new svfwb( ruhjq, sendResult.kxpic );
                    }

                    using (gnlex reader = sendResult.kpock)
                    {
                        byte messageType = reader.dcvlr();
                        jeoot.CheckResponseType( messageType );
                    }

                    return;
                }
            }
            catch( Exception ex )
            {
                throw new svfwb( klvak, ex );
            }
            finally
            {
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Requests to lock SSH agent with a specified password.
        /// </summary>
        /// <param name="password">The password to be used to lock an SSH agent.</param>
        public void cazud(string password)
        {
            // Locking and unlocking share one code path and differ only in the type byte sent.
            this.SendPasswordRequest(password, MESSAGE_SSH2_AGENTC_LOCK);
        }

        /// <summary>
        /// Requests to unlock SSH agent with a specified password.
        /// </summary>
        /// <param name="password">The password to be used to unlock an SSH agent.</param>
        public void esuzd(string password)
        {
            this.SendPasswordRequest(password, MESSAGE_SSH2_AGENTC_UNLOCK );
        }

        /// <summary>
        /// Performs SSH Agent Protocol Query extension request to list the supported extensions.
        /// </summary>
        /// <returns>The list of SSH Agent Extensions supported by the agent.</returns>
        public mepqk<string> cbben()
        {
            try
            {
                // paktl returns the reply with its type byte still at the front, which is why that
                // byte is read first here.
                mepqk<byte> response = this.paktl( dhhbk.jfxul );
                using (gnlex reader = tsicl.lwyuc.vpepa(response))
                {
                    byte messageType = reader.dcvlr();
                    // paktl already throws on types 5 and 28, so this reports any other reply type
                    // that is not success.
                    if( messageType != MESSAGE_SSH2_AGENT_SUCCESS )
                    {
                        throw new svfwb( shyef.sbrqz( UnexpectedQueryResponseMessage, messageType ) );
                    }

                    vvllk<string, lzugc<string>>       results = ncylr.pqdkh<string>( 8 );
                    // Reads one length-prefixed name per pass until qmmik.owlcm returns true for
                    // the reader; a reply with no names produces an empty array.
                    while( !qmmik.owlcm( reader ) )
                    {
                        byte[] str = reader.tqttg();
                        string      extension = hnxfo.vikwv.GetString( str );
                        results.hdmgw( extension );
                    }

                    mepqk<string> namesOfExtensions = results.stilf();
                    string[] nret             = namesOfExtensions.dafku();
                    // nccqm is called on the collector only after the names have been taken out as
                    // an array.
                    results.nccqm();

                    return (mepqk<string>)nret;
                }
            }
            catch( Exception ex )
            {
                // Uses its own message instead of klvak; an svfwb from paktl becomes the inner
                // exception.
                throw new svfwb( "Processing of Query extension failed. See inner exception for details.", ex );
            }
        }

        public mepqk<byte> paktl(dhhbk extension)
        {
            if (extension == null)
            {
                throw new ArgumentNullException( "sshAgentExtension" );
            }

            byte[]         nameBytes  = hnxfo.vikwv.GetBytes( extension.siqdl );
            // A 5-byte name with a 10-byte payload gives a header of 1+4+5+4 = 14 and buffSz 24,
            // sent in a 28-byte buffer.
            int            headerSize = 1 + 4 + nameBytes.Length + 4;
            mepqk<byte> extPayload = extension.wuqzo;
            int            buffSz    = headerSize + extPayload.nmlyf;

            mepqk<byte> buffer = RentBuffer( buffSz + 4 );

            uafjx sendResult;

            sendResult = default(uafjx);

            try
            {
                using (hkhsh packetWriter = tsicl.fworx.izsyh(buffer))
                {
                    packetWriter.pjnej( buffSz ); // size of the request payload
                    packetWriter.mqtgi( MESSAGE_SSH_AGENT_EXTENSION );

                    packetWriter.vrvum(nameBytes);
                    packetWriter.vrvum(extPayload.rgvsq());

                    // Send request as-is
                    sendResult = this.rluwl( buffer );

                    gnlex responseReader = sendResult.kpock;

                    if (sendResult.kxpic != null)
                    {
                        throw new svfwb( ruhjq, sendResult.kxpic );
                    }

                    // first byte is the message type
                    byte responseMessageType = responseReader.dcvlr();

                    // Only the two failure types are rejected here; every other type goes back to
                    // the caller, who must check it, as cbben does.
                    if (responseMessageType == MESSAGE_SSH2_AGENT_FAILURE)
                    {
                        throw new svfwb( brasd );
                    }
                    if (responseMessageType == MESSAGE_SSH2_AGENT_EXTENSION_FAILURE)
                    {
                        throw new svfwb( shyef.sbrqz( ExtensionFailureMessage, extension.siqdl ) );
                    }

                    // move back to begin of the message
                    --responseReader.uptgn;

                    // The reader was rewound one byte just before this call, so the returned bytes
                    // start with the reply type.
                    var response = qmmik.ghltj( responseReader );

                    return (mepqk<byte>)response.dafku();
                }
            }
            catch( Exception ex )
            {
                throw new svfwb( klvak, ex );
            }
            finally
            {
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Locks or unlocks the agent.
        /// </summary>
        /// <param name="password">The password to be used.</param>
        /// <param name="messageType">Type of the message.</param>
        private void SendPasswordRequest(string password, byte messageType)
        {
            // Null or empty passwords are rejected before any buffer is rented.
            if (string.IsNullOrEmpty( password ))
            {
                throw new ArgumentException( "password" );
            }

            byte[] bytePwd = hnxfo.vikwv.GetBytes( password );
            // A 6-byte password gives 1+4+6 = 11, sent in a 15-byte buffer.
            int sz = 1 + 4 + bytePwd.Length;

            mepqk<byte> buffer = RentBuffer(sz + 4);

            uafjx sendResult;

            sendResult = default(uafjx);

            try
            {
                using (hkhsh writer = tsicl.fworx.izsyh(buffer))
                {
                    writer.pjnej( sz );
                    writer.mqtgi( messageType );
                    writer.vrvum( bytePwd );

                    // send request
                    sendResult = this.rluwl( buffer );

                    gnlex reader = sendResult.kpock;

                    // Same kxpic check as the other operations, done through the helper.
                    jeoot.ThrowIfSendFailed( sendResult );

                    byte responseType = reader.dcvlr();
                    jeoot.CheckResponseType( responseType );
                    // Lock and unlock replies must be plain success; an identities or sign
                    // response passes CheckResponseType but fails here.
                    if( responseType != MESSAGE_SSH2_AGENT_SUCCESS )
                    {
                        throw new svfwb( shyef.ycwsu( iojqb, MESSAGE_SSH2_AGENT_SUCCESS, responseType ) );
                    }

                    return;
                }
            }
            catch( Exception ex )
            {
                throw new svfwb( klvak, ex );
            }
            finally
            {
                jeoot.xkfdr( buffer );
                jeoot.xkfdr( sendResult.nvwdb );
            }
        }

        /// <summary>
        /// Segments whose nknkp is true are skipped, so finally blocks can call this without
        /// knowing whether anything was rented. Examples are default results and vgorb
        /// placeholders.
        /// </summary>
        protected static void xkfdr(mepqk<byte> buffer)
        {
            // We own the memory
            if( !buffer.nknkp )
            {
                dolmw.ocvnq<byte>(buffer);
                // The whole underlying array goes back to the pool, not just the slice the segment
                // covers.
                lpqcd<byte>.ytkhk.Return( buffer.whulm, false );
            }
        }

        private static mepqk<byte> RentBuffer(int size)
        {
            byte[] buffer = lpqcd<byte>.ytkhk.Rent( size );
            // The pool may hand back a longer array, so the segment is cut to exactly size
            // elements and the request length matches what was written.
            return tsajv.hrcak<byte>( buffer, 0, size );
        }

        private static void ThrowIfSendFailed(jeoot.uafjx sendResult)
        {
            if (sendResult.kxpic != null)
            {
                throw new svfwb( ruhjq, sendResult.kxpic );
            }
        }

        /// <summary>
        /// Accepts the three success reply types and leaves any narrower check to the caller; agent
        /// failure gets the brasd message.
        /// </summary>
        private static void CheckResponseType(byte messageType)
        {
            switch( messageType )
            {
                case MESSAGE_SSH2_AGENT_SUCCESS:
                case MESSAGE_SSH2_AGENT_IDENTITIES_ANSWER:
                case MESSAGE_SSH2_AGENT_SIGN_RESPONSE:
                    return;

                case MESSAGE_SSH2_AGENT_FAILURE:
                    throw new svfwb( brasd );

                default:
                    // Unknown types are always reported with success (6) as the expected type,
                    // whatever the caller wanted.
                    throw new svfwb( shyef.ycwsu( iojqb, MESSAGE_SSH2_AGENT_SUCCESS, messageType ) );
            }
        }

        /// <summary>
        /// Writes the same length-then-type prefix that each request method writes inline.
        /// </summary>
        private static void WriteHeader(hkhsh writer, int size, byte messageType)
        {
            writer.pjnej( size );
            writer.mqtgi( messageType );
        }

        /// <summary>
        /// Result of one exchange: mjslp is the body length, nvwdb is the rented buffer that must
        /// be released with xkfdr, kpock reads the body after the length prefix. When kxpic holds
        /// the failure, the other fields stay default.
        /// </summary>
        internal struct uafjx
        {
            public uint mjslp;
            public mepqk<byte> nvwdb;
            public gnlex kpock;
            public System.Exception kxpic;
        }

        /// <summary>
        /// Sends one request and reads one length-prefixed reply over a fresh connection. Failures
        /// are returned in kxpic instead of thrown.
        /// </summary>
        internal static uafjx ayrno<TCommunicator>(mepqk<byte> request, adwzr agentType, int timeout) where TCommunicator : jeddj
        {
            TCommunicator communicator;

            // For a struct communicator such as mypeg, this makes a fresh instance whose state
            // lives in this local, so every later call must go through this variable.
            communicator = default(TCommunicator);


            // Starts as an empty placeholder so the catch block can release it even if the failure
            // happens before anything is rented.
            mepqk<byte> readBuffer = mepqk<byte>.vgorb;

            try
            {
                communicator.ecvvd(agentType, timeout);

                communicator.pabrr(request);
                // An 8192-byte buffer is enough for most replies; larger ones trigger the
                // reallocation below.
                readBuffer = tsajv.plpum<byte>(lpqcd<byte>.ytkhk.Rent(8192));

                // Response starts with 4 bytes of message length written as big-endian
                mepqk<byte> firstReadBuff = readBuffer.eubzq(0, 4);

                bool  firstTime = true;
                uint responseLength    = 0;

                // first get the message length
                do
                {

                    int read = communicator.hgacl(firstReadBuff);

                    // A zero-byte read before all 4 length bytes have arrived raises uavkp, even
                    // after a partial length; once the body is being read, it raises
                    // EndOfStreamException.
                    if (read == 0)
                    {
                        if (firstTime)
                        {
                            throw new svfwb(uavkp);
                        }

                        throw new EndOfStreamException("Response from the SSH agent is incomplete.");
                    }

                    // Moves the window forward by the bytes just read; the loop ends when nothing
                    // remains in the window.
                    firstReadBuff = firstReadBuff.lvphu(read);

                    // Runs once, when the 4 length bytes are complete; later passes only fill the
                    // body window.
                    if (firstReadBuff.nknkp && firstTime)
                    {
                        // 4 bytes of responseLength are explicitly written as big-endian
                        responseLength = auwxi.ikddm(readBuffer.whulm, 0);

                        // response can be bigger than agent max message size
                        if( responseLength > 65536 + 4 )
                        {
                            throw new svfwb( shyef.ycwsu( aycqx, responseLength, 65536 + 4 ) );
                        }

                        uint bytesToRead = responseLength;

                        int readLen = (int)bytesToRead;

                        // A 100-byte reply needs 104 bytes and stays in the 8192-byte buffer; a
                        // 10000-byte reply needs 10004, so a 10004-byte buffer is rented.
                        if( responseLength + 4 > 8192/*8kB*/ )
                        {
                            // Alloc new
                            mepqk<byte> bigBuff = tsajv.hrcak<byte>( lpqcd<byte>.ytkhk.Rent( readLen + 4 ), 0, readLen + 4 );
                            // The length is at 0, 1, 2, 3 place
                            mepqk<byte> lenBuff = readBuffer.eubzq( 0, 4 );
                            // The length prefix is copied to the new buffer first so offsets 0–3
                            // stay valid after the switch; the old buffer is then released.
                            lenBuff.dztlh( bigBuff );

                            xkfdr(readBuffer);
                            readBuffer = bigBuff;
                        }

                        // Reading continues at offset 4; a zero length gives an empty window, so
                        // the loop exits without another read.
                        firstReadBuff = readBuffer.eubzq( 4, (int)responseLength );

                        firstTime = false;
                    }
                } while (!firstReadBuff.nknkp);
                

                // The reader covers only the body, and the 4-byte prefix is skipped.
                gnlex reader = tsicl.lwyuc.vpepa(readBuffer.eubzq(4, (int)responseLength));

                return new uafjx
                {
                    mjslp = responseLength,
                    nvwdb = readBuffer,
                    kpock = reader,
                };
            }
            catch( Exception ex )
            {
                // Releases whatever buffer is current, either the initial one or the enlarged one,
                // before reporting the failure.
                jeoot.xkfdr(readBuffer);
                return new uafjx
                {
                    kxpic = ex,
                };
            }
            finally
            {
                // The communicator is always disposed, so each exchange opens and closes its own
                // connection.
                communicator.Dispose();
            }
        }
    }
}
