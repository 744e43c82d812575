/*
 * Extends rniuo for the Gzip format with Deflate, and reads and sets the file name, modification
 * time and comment held by the gsgiu codec. The constructors without a level use level 6, and
 * lgbrd ends the current member and writes a new member header with fresh metadata.
 */
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using System;
using System.IO;

namespace gxmkg
{
    public class bbzdf : rniuo
    {
        /// <summary>
        /// Casts Codec to gsgiu; if the codec built by rniuo were of another type, this would throw
        /// InvalidCastException.
        /// </summary>
        private gsgiu Encoder
        {
            get { return (gsgiu) Codec; }
        }

        public bbzdf(Stream inner, OpenMode mode) : this(inner, mode, 6, null, null, null)
        {
        }

        public bbzdf(Stream inner, OpenMode mode, int level) : this(inner, mode, level, null, null, null)
        {
        }

        public bbzdf(Stream inner, OpenMode mode, string fileName) : this(inner, mode, 6, fileName, null, null)
        {
        }

        public bbzdf(Stream inner, OpenMode mode, int level, string fileName, DateTime? modified, string comment) : base(inner, mode, CompressionFormat.Gzip,
            CompressionMethod.Deflate, level)
        {
            Encoder.FileName = fileName;
            Encoder.LastModified = modified;
            Encoder.Comment = comment;
        }

        public string nymtq
        {
            get { return Encoder.FileName; }
        }

        public DateTime? izzhw
        {
            get { return Encoder.LastModified; }
        }

        public string imcmi
        {
            get { return Encoder.Comment; }
        }

        /// <summary>
        /// Starts a new member with no file name, time or comment.
        /// </summary>
        public void sdlng()
        {
            lgbrd(null, null, null);
        }

        /// <summary>
        /// Only valid in write mode. Idle is cleared while FinishBlock ends the current member's
        /// data, then the codec starts a new member with the given metadata and its header is
        /// written straight to Inner. The new header must follow the finished block, so the order
        /// of these calls matters.
        /// </summary>
        public void lgbrd(string fileName, DateTime? modified, string comment)
        {
            Inner.flsmz();
            if (Mode != OpenMode.Write)
            {
                throw new NotSupportedException("The stream is not opened for writing.");
            }
            Idle = false;
            FinishBlock();
            Encoder.StartNewMember();
            Encoder.FileName = fileName;
            Encoder.LastModified = modified;
            Encoder.Comment = comment;
            Encoder.WriteHeader(Inner);
            Idle = true;
        }
    }
}
