using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents post_handshake_auth (<see cref="hknxx.omwoh"/>) extension from Client Hello message.
    /// </summary>
    internal class PostHandshakeAuthExtension : alioc, IEquatable<PostHandshakeAuthExtension>
    {
        private const ushort EmptyLength = 0;

        /// <summary> Initializes a new instance of the <see cref="PostHandshakeAuthExtension"/> class. </summary>
        /// <param name="data">Message source.</param>
        public PostHandshakeAuthExtension(hbord data)
            : base(hknxx.omwoh, data, 0) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostHandshakeAuthExtension"/> class by parsing <paramref name="extensionRawData"/>.
        /// </summary>
        public PostHandshakeAuthExtension(supgy<byte> extensionRawData, hbord data) : base(hknxx.omwoh, extensionRawData, data) { Parse(); }

        /// <summary>
        /// One shared instance is enough because the extension carries no data.
        /// </summary>
        public static PostHandshakeAuthExtension Instance => instance;

        #region Implementation of IEquatable<PostHandshakeAuthExtension>

        /// <inheritdoc />
        public bool Equals(PostHandshakeAuthExtension other) => true;

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is PostHandshakeAuthExtension postHandshakeAuthExtension && Equals(postHandshakeAuthExtension);

        /// <inheritdoc />
        public override int GetHashCode() => (GetType()).GetHashCode();


        #region alioc overrides

        /// <inheritdoc />
        protected override ushort nklvt() => EmptyLength;

        /// <inheritdoc />
        protected override void lrukx(hhquf streamPacket) => streamPacket.mzeua(EmptyLength);
        #endregion


        #region Mechanics

        /// <summary>Validates that the extension is empty.</summary>
        private void Parse()
        {
            using (var bigEndianDataReader = pdvwg.xgssu.ghxnx(srhwh))
            {
                var itemSerializedSize = bigEndianDataReader.cslix();

                // The content length must be zero and nothing may follow it.
                if (itemSerializedSize != 0 || !dauak.ujszk(bigEndianDataReader))
                    nizjk();
            }
        }
        #endregion


        /// <summary>
        /// Static fields are initialised in order and this line is last, so Instance reads it after
        /// it is set.
        /// </summary>
        private static readonly PostHandshakeAuthExtension instance = new PostHandshakeAuthExtension(hbord.buoxh);
    }
}
