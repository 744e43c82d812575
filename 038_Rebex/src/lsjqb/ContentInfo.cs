/*
 * Pairs a cdtbe content type with a vzxfk holding the content, and uses the type bc.cg(0x150) when
 * no type is given. Callers can read the content through ToArray or WriteTo, or take the vzxfk or
 * its data for further use. The obsolete Content property keeps a cached array, and each method
 * that exposes the vzxfk or its data clears that cache first.
 */
namespace lsjqb
{
    using Rebex;
    using System;
    using System.ComponentModel;
    using System.IO;

    public class ContentInfo
    {
        // Methods
        public ContentInfo(byte[] data) : this(new cdtbe(bc.cg(0x150)), data)
        {
        }

        public ContentInfo(cdtbe oid, byte[] data)
        {
            if (oid == null)
            {
                throw new ArgumentNullException(bc.cg(0x147));
            }
            if (data == null)
            {
                throw new ArgumentNullException(bc.cg(0x133));
            }
            this.contentType = oid;
            this.content = new vzxfk(data);
        }

        internal ContentInfo(cdtbe oid, vzxfk encoder)
        {
            if (oid == null)
            {
                throw new ArgumentNullException(bc.cg(0x147));
            }
            if (encoder == null)
            {
                throw new ArgumentNullException(bc.cg(0x133));
            }
            this.contentType = oid;
            this.content = encoder;
        }

        internal ContentInfo(wulhh octetString)
        {
            this.contentType = new cdtbe(bc.cg(0x150));
            this.content = new vzxfk(octetString);
        }

        /// <summary>
        /// The parameterless form holds an empty byte array, not null, under the default type.
        /// </summary>
        internal ContentInfo()
        {
            this.contentType = new cdtbe(bc.cg(0x150));
            this.content = new vzxfk(new byte[0]);
        }

        public byte[] ToArray()
        {
            return this.content.pfmzx();
        }

        public void WriteTo(Stream output)
        {
            this.content.hctyi(output);
        }

        internal nesng<byte> GetContentBuffer()
        {
            // Clearing the cache makes the next Content read call pfmzx again, so it picks up
            // anything written through the returned buffer, encoder, callback or stream.
            this.cachedContent = null;
            return this.content.aqfjm();
        }

        internal vzxfk GetContentEncoder()
        {
            this.cachedContent = null;
            return this.content;
        }

        internal void ProcessContent(Action<byte[], int> callback)
        {
            this.cachedContent = null;
            this.content.eykec(callback);
        }

        public Stream GetContentStream()
        {
            this.cachedContent = null;
            return this.content.umojw();
        }

        // Properties
        public cdtbe ContentType
        {
            get
            {
                return this.contentType;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property has been deprecated. Use ToArray() method instead.", false)]
        public byte[] Content
        {
            get
            {
                // Filled on the first read and reused until a clearing method runs; ToArray and
                // WriteTo neither use nor clear it.
                if (this.cachedContent == null)
                {
                    this.cachedContent = this.content.pfmzx();
                }
                return this.cachedContent;
            }
        }

        // Fields
        private readonly cdtbe contentType;
        private readonly vzxfk content;
        private byte[] cachedContent;
    }
}
