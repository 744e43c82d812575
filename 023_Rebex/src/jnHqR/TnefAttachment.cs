/*
 * Represents one message attachment as a property set plus the property that holds its data, which
 * is either a byte array or an embedded message. One constructor wraps properties that already
 * exist and works out whether they describe an embedded message. Two other constructors build new
 * property sets: one around another message, and one around bytes read from a stream. The public
 * members read back the data, its type and the embedded message flag.
 */
using System;
using System.Text;
using System.IO;

namespace jnHqR
{
    /// <summary>
    /// Implements MAPI attachment. Holds an embedded message and/or data attachment.
    /// </summary>
    //Attachment topic is divided to the following parts:
    //  * Accessing MAPI attachment properties
    //  * Creating of MAPI attachment
    internal class TnefAttachment
    {
        private readonly CdPbXo _properties;
        /// <summary>
        /// Holds the attach-data property. It stays null only when existing properties lack that
        /// entry, and Data and DataType then fall back.
        /// </summary>
        private readonly AumCla _data;
        // attachment is embedded message
        private readonly bool _isEmbeddedMessage;

        #region Accessing attachment properties

        internal TnefAttachment(CdPbXo properties)
        {
            _properties = properties;

            // check for embedded message
            _data = _properties[cdlvYS.PidTagAttachMethod];
            // The attach method is read into _data first and then replaced by the data property.
            // The attachment counts as embedded only if the method is 5 and the data is typed
            // ComObject.
            _isEmbeddedMessage = _data != null && (int)_data.ctQlMN == 5;
            _data = _properties[cdlvYS.PidTagAttachDataBinary];
            _isEmbeddedMessage = _isEmbeddedMessage && _data != null && _data.QlPhfZ == bAZRJR.ComObject;
        }
        #endregion

        #region Creating of MAPI attachment

        /// <summary>
        /// Creates and initializes attachment.
        /// </summary>
        internal TnefAttachment(AwUlJp owner, AwUlJp msg, int attachNum, string name)
        {
            // AppcIp is called on the message with the owner before the message is wrapped as
            // ComObject data.
            msg.AppcIp(owner);
            _properties = new CdPbXo(owner);
            _data = new AumCla(_properties, cdlvYS.PidTagAttachDataBinary, bAZRJR.ComObject, msg);
            _isEmbeddedMessage = true;

            _properties.uAZzG(_data);
            _properties.uAZzG(cdlvYS.PidTagAttachNumber, attachNum);
            _properties.uAZzG(cdlvYS.PidTagObjectType, (int)DbJQaV.Attachment);
            // This is the same method value, 5, that the first constructor tests for, so a wrapped
            // property set is seen as embedded again.
            _properties.uAZzG(cdlvYS.PidTagAttachMethod, 5);

            if (!string.IsNullOrEmpty(name))
            {
                _properties.uAZzG(cdlvYS.PidTagDisplayName, name);
            }
            else
            {
                AumCla itemSubject = msg.pTBNW[cdlvYS.PidTagSubject];
                // The subject is used only when CCrOlJ.BxmqMZ accepts its type and the text is
                // non-empty. Otherwise the display name falls back to "Untitled".
                if (itemSubject != null && CCrOlJ.BxmqMZ(itemSubject.QlPhfZ) && ((string)itemSubject.ctQlMN).Length > 0)
                {
                    _properties.uAZzG(cdlvYS.PidTagDisplayName, (string)itemSubject.ctQlMN);
                }
                else
                {
                    _properties.uAZzG(cdlvYS.PidTagDisplayName, "Untitled");
                }
            }
        }

        /// <summary>
        /// Creates and initializes attachment.
        /// </summary>
        internal TnefAttachment(AwUlJp owner, Stream stream, string streamName, int attachNum, string baseLongFilename)
        {
            byte[] byteArray = new byte[1024];
            // The remaining length of a seekable stream only sets the initial buffer size. A
            // non-seekable stream starts at zero capacity, and the buffer grows as data is
            // written.
            long fSize = stream.CanSeek ? (stream.Length - stream.Position) : 0;

            if (fSize > int.MaxValue)
            {
                throw new NotSupportedException("Input stream is too long.");
            }

            MemoryStream mStream = new MemoryStream((int)fSize);
            fSize = 0;

            // The stream is read in 1024-byte chunks until Read returns 0. The running total is
            // checked on each chunk, so a stream that lied about its length, or that cannot seek,
            // still fails at int.MaxValue bytes.
            while (true)
            {
                int len = stream.Read(byteArray, 0, byteArray.Length);
                if (len <= 0) { break; }
                fSize += len;
                if (fSize > int.MaxValue)
                {
                    throw new NotSupportedException("Input stream is too long.");
                }
                mStream.Write(byteArray, 0, len);
            }

            byteArray = mStream.ToArray();

            string shortName = null;
            string extension = null;

            if (streamName != null)
            {
                extension = Path.GetExtension(streamName);
                // A short name is kept only if it fits 8.3 limits. For example, "report.pdf"
                // (extension 4 characters including the dot, 10 in total) qualifies, but
                // "page.html" does not, since its extension has 5 characters.
                if (extension.Length <= 4 && streamName.Length <= 12)
                {
                    shortName = streamName;
                }
            }

            _properties = new CdPbXo(owner);
            _data = new AumCla(_properties, cdlvYS.PidTagAttachDataBinary, bAZRJR.Binary, byteArray);

            _properties.uAZzG(_data);
            _properties.uAZzG(cdlvYS.PidTagAttachNumber, attachNum);
            // The record key is the four bytes of the attachment number in the platform's byte
            // order.
            _properties.BDTqEm(cdlvYS.PidTagRecordKey, BitConverter.GetBytes(attachNum));
            _properties.uAZzG(cdlvYS.PidTagObjectType, (int)DbJQaV.Attachment);
            _properties.uAZzG(cdlvYS.PidTagAttachMethod, 1);

            // other specific for attachment
            _properties.uAZzG(cdlvYS.PidTagAttachSize, byteArray.Length);
            if (!string.IsNullOrEmpty(streamName)) { _properties.uAZzG(cdlvYS.PidTagAttachLongFilename, streamName); }
            if (!string.IsNullOrEmpty(extension)) { _properties.uAZzG(cdlvYS.PidTagAttachExtension, extension); }
            if (!string.IsNullOrEmpty(shortName)) { _properties.uAZzG(cdlvYS.PidTagAttachFilename, shortName); }

            // The display name comes from baseLongFilename first, then from the stream name. When
            // both are null, no display name is set.
            if (baseLongFilename != null)
            {
                _properties.uAZzG(cdlvYS.PidTagDisplayName, baseLongFilename);
            }
            else if (streamName != null)
            {
                _properties.uAZzG(cdlvYS.PidTagDisplayName, streamName);
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Returns the list of all attachment properties.
        /// </summary>
        public CdPbXo Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Gets the data of the attachment.
        /// </summary>
        public object Data
        {
            get
            {
                // This returns a byte array or a message, depending on the constructor, or null
                // when the property was missing.
                if (_data != null) { return _data.ctQlMN; }
                return null;
            }
        }

        /// <summary>
        /// Gets the data type of attachment.
        /// </summary>
        public bAZRJR DataType
        {
            get
            {
                if (_data != null) { return _data.QlPhfZ; }
                return bAZRJR.Null;
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the attachment contains a message.
        /// </summary>
        public bool IsEmbeddedMessage
        {
            get { return _isEmbeddedMessage; }
        }

        /// <summary>
        /// Returns a message if the property <see cref="IsEmbeddedMessage"/> is <c>true</c>,
        /// otherwise throws <see cref="InvalidOperationException"/>.
        /// </summary>
        public AwUlJp GetEmbeddedMessage()
        {
            if (_isEmbeddedMessage)
            {
                // Because of the 'as' cast, this returns null rather than throwing if ComObject
                // data is not an AwUlJp.
                return _data.ctQlMN as AwUlJp;
            }
            throw new InvalidOperationException("Attachment is not an embedded message.");
        }
        #endregion
    }
}
