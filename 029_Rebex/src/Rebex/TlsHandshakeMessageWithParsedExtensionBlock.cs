/*
 * Holds a raw extension block and looks up single extensions in it. The block is a run of entries,
 * each with a 16-bit type, a 16-bit length and that many value bytes. ReadExtension walks them in
 * order and returns the first one whose type matches. GetSignatureAlgorithms uses it to fetch the
 * signature algorithms list in the form that the base class's support checks expect.
 */
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Net.Security;
using System.Net.Sockets;
using TlsHandshakeType = global::pynbi.TlsHandshakeType;

namespace rebex
{
    internal abstract class TlsHandshakeMessageWithParsedExtensionBlock : TlsHandshakeMessage
    {
        /// <summary>
        /// Raw extension block; when it is null, every lookup returns an empty view.
        /// </summary>
        protected byte[] data;

        public TlsHandshakeMessageWithParsedExtensionBlock( TlsHandshakeType handshakeType )
            : base( handshakeType )
        {
        }

        public byte[] Extensions
        {
            get
            {
                return data;
            }
        }

        public ArrayView<byte> GetSignatureAlgorithms()
        {
            ArrayView<byte> extension = ReadExtension( TlsExtensionType.SignatureAlgorithms, false );

            // A missing extension gives an empty view, which the support checks treat as allowing
            // everything.
            if( extension.IsEmpty )
                return extension;

            // The value must be an even-length list whose own 2-byte prefix counts the rest: 00 04
            // followed by four bytes gives 4 + 2 = 6, equal to its length.
            if( ( extension.Length & 1 ) != 0 ||
                ( extension[0] << 8 ) + extension[1] + 2 != extension.Length )
            {
                throw new TlsException( TlsAlertType.DecodeError, "Invalid extension data." );
            }

            return extension;
        }

        public ArrayView<byte> ReadExtension( TlsExtensionType type, bool includeLength = false )
        {
            if( data == null )
                return ArrayView<byte>.Empty;

            BufferReader reader = new BufferReader( data );
            // The loop stops once fewer than two bytes remain, so a single trailing byte is never
            // read as a type.
            int end = reader.Length - 1; // there's at least two bytes in it

            while( reader.Position < end )
            {
                ushort extensionType = reader.ReadUInt16();

                ArrayView<byte> lengthData = ArrayView<byte>.Empty;

                if( includeLength )
                {
                    // Peeks at the length bytes and rewinds, so valueLength is read from the same
                    // place either way.
                    lengthData = ArrayViewHelper.Create<byte>( reader.ReadBytes( 2 ) );
                    reader.Position -= 2;
                }

                int valueLength = reader.ReadUInt16();

                if( extensionType == (int)type )
                {
                    byte[] value = reader.ReadBytes( valueLength );

                    if( !includeLength )
                        return (ArrayView<byte>)value;

                    // With includeLength set, the result is the 2-byte length followed by the
                    // value.
                    return ArrayViewHelper.Create<byte>( value ).Prepend( lengthData );
                }

                // skip it
                reader.Skip( valueLength );
            }

            return ArrayView<byte>.Empty;
        }
    }
}
