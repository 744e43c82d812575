/*
 * Gzip stream over infbs that exposes the file name, modification time and comment held by its
 * bwqir codec, and that lets a reader move on to the next gzip member.
 */
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using System;
using System.IO;

namespace gxmkg
{
    public class xlsdq : infbs
    {
        private bwqir Decoder
        {
            get { return (bwqir) Codec; }
        }

        public xlsdq(Stream inner, OpenMode mode) : base(inner, mode, CompressionFormat.Gzip, CompressionMethod.Deflate)
        {
        }

        public string mybrn
        {
            get { return Decoder.FileName; }
        }

        public DateTime? gfmsb
        {
            get { return Decoder.LastModified; }
        }

        public string qtzox
        {
            get { return Decoder.Comment; }
        }

        /// <summary>
        /// Allowed only in read mode and only while the codec is between members, that is right
        /// after opening or once Read has returned no data. It passes the wrapped stream and the
        /// shared work buffer to the codec and returns the codec's result.
        /// </summary>
        public bool qzvjp()
        {
            BaseStream.flsmz();
            if (StreamMode != OpenMode.Read)
            {
                throw new NotSupportedException("The stream is not opened for reading.");
            }
            if (!Decoder.IsBetweenMembers)
            {
                throw new InvalidOperationException(
                    "The method can be called only when the stream was just opened or when the Read method returns no data.");
            }
            return Decoder.StartNextMember(BaseStream, WorkBuffer);
        }
    }
}
