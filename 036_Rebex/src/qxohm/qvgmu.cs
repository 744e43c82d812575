namespace qxohm
{
    /// <summary>
    /// Provides an input stream wrapper which verifies lengths and CRC-32 of extracted file data.
    /// </summary>
    internal class qvgmu : qticw
    {
        private vbjbd owner;
        private tzrld compressedStream;
        private tzrld decompressedStream;
        private oujge fileItem;
        private string localPath;
        private jhqrj crc32;
        private bool atEnd;

        /// <summary>
        /// Initializes a new instance of the <see cref="qvgmu"/> class.
        /// </summary>
        /// <param name="owner">The owning archive.</param>
        /// <param name="outer">The stream counting decompressed data.</param>
        /// <param name="inner">The stream counting compressed data.</param>
        /// <param name="computeCrc32">Whether to compute file CRC-32 and verify it.</param>
        /// <param name="fileItem">Currently processed file.</param>
        /// <param name="localPath">Local path name for current file.</param>
        public qvgmu(vbjbd owner, 
            tzrld outer, tzrld inner, 
            bool computeCrc32, 
            oujge fileItem, string localPath) : base(outer, false)
        {
            this.owner = owner;

            // remember references to counting streams which 
            // are used to query the internal state
            this.decompressedStream = outer;
            this.compressedStream = inner;

            // remember context data items
            this.fileItem = fileItem;
            this.localPath = localPath;

            // create CRC-32 computing object
            if (computeCrc32)
            {
                this.crc32 = new jhqrj();
            }
        }

        /// <summary>
        /// Verifies sizes and CRC when the decompressed data ends. Once every check has passed,
        /// further reads return 0.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (this.atEnd)
            {
                // stream already at the end
                return 0;
            }

            try
            {
                // read and return the data
                int read = base.Read(buffer, offset, count);

                // special case for known uncompressed length
                if (fileItem.lvcwn)
                {
                    // When the declared size is trusted, more output than declared means
                    // corruption. When the count has just reached it, one extra read must return
                    // no data.
                    if (decompressedStream.evcfj > fileItem.cromf)
                    {
                        // uncompressed length is invalid
                        throw vbjbd.jlkic(
                            "Compressed data doesn't end properly or stored uncompressed length is invalid.",
                            null, fileItem, localPath
                        );
                    }
                    else if (decompressedStream.evcfj == fileItem.cromf)
                    {
                        // ensure the stream is at the end
                        if (base.Read(buffer, offset, count) > 0)
                        {
                            // uncompressed length is invalid
                            throw vbjbd.jlkic(
                                "Compressed data doesn't end properly or stored uncompressed length is invalid.",
                                null, fileItem, localPath
                            );
                        }
                    }
                }

                // update the CRC-32, if necessary
                if (this.crc32 != null && read > 0)
                {
                    this.crc32.azefq(buffer, offset, read);
                }

                // check if we're at the end of the decompressed stream
                if (read <= 0 || this.decompressedStream.evcfj == this.fileItem.cromf)
                {
                    // get the values computed by the counting streams

                    long compressedLength = this.compressedStream.evcfj;
                    long uncompressedLength = this.decompressedStream.evcfj;

                    long fileCompressedLength = this.fileItem.dbaqn;
                    long fileUncompressedLength = this.fileItem.cromf;
                    long fileCrc = this.fileItem.wpqeq;

                    // update the counters if an encryption engine with authentication code was used

                    ebsqk decryptor = this.decompressedStream.zbdeu as ebsqk;
                    // The authentication code trailing encrypted data was counted as compressed
                    // input. Its length is subtracted, and its bytes are pushed back so the stream
                    // is positioned right after the file data.
                    if (decryptor != null && decryptor.oclri.akvxv == vovmm.xjwjz)
                    {
                        int authCodeLen = decryptor.oclri.jfbfv();

                        compressedLength -= (int)authCodeLen;
                        this.owner.eyyqp.kuquu(decryptor.oljfs, this.compressedStream.uyhuv - authCodeLen, authCodeLen);
                    }

                    // The descriptor is read only after the data, and only to fill values whose
                    // header fields are placeholders.
                    if (this.fileItem.twili)
                    {
                        // read the data descriptor

                        rrdsx hdr = new rrdsx(
                            this.owner.eyyqp,
                            this.fileItem.iylbz
                        );

                        if (!this.fileItem.jkkxl)
                        {
                            fileCompressedLength = hdr.gjxcl;
                        }

                        if (!this.fileItem.lvcwn)
                        {
                            fileUncompressedLength = hdr.ohlkd;
                        }

                        if (!this.fileItem.etvys)
                        {
                            fileCrc = hdr.xtdqv;
                        }
                    }

                    // compare the CRC-32, if necessary

                    if (this.crc32 != null && this.crc32.yoqzp != fileCrc)
                    {
                        throw new lgvsq("CRC-32 check failed.",
                            iollm.uxubm, this.fileItem.ypssg, this.localPath
                        );
                    }

                    // compare the counted lengths with the local and central header lengths

                    if (compressedLength != fileCompressedLength)
                    {
                        // compressed length is invalid
                        throw vbjbd.jlkic(
                            "Compressed data doesn't end properly or stored compressed length is invalid.",
                            null, this.fileItem, this.localPath
                        );
                    }

                    if (uncompressedLength != fileUncompressedLength)
                    {
                        // uncompressed length is invalid
                        throw vbjbd.jlkic(
                            "Compressed data doesn't end properly or stored uncompressed length is invalid.",
                            null, this.fileItem, this.localPath
                        );
                    }

                    // all checks passed, enforce stream end by remembering its state
                    this.atEnd = true;
                }

                return read;
            }
            catch (dkxhh e)
            {
                // invalid compressed data
                throw vbjbd.jlkic( "Compressed data is corrupted.", e, this.fileItem, this.localPath);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                // invalid password or corrupted encrypted data
                throw vbjbd.jlkic("Specified password is incorrect or encrypted data is corrupted.", e, this.fileItem, this.localPath);
            }
        }
    }
}
