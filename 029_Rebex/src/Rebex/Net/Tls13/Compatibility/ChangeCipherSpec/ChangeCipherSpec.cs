using Rebex.Utils;

namespace Rebex.Net.Tls13.Compatibility.ChangeCipherSpec
{
    /// <summary>
    /// The single fixed change-cipher-spec message, whose serialized form is just the one type
    /// byte.
    /// </summary>
    internal class ChangeCipherSpec
    {
        /// <summary>
        /// Type of VELRANEX: byte with value 1
        /// </summary>
        public const int CHANGE_CIPHER_SPEC_TYPE_VALUE = 1;

        [ReadOnlyField]
        private ArrayView<byte> _rawData;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ChangeCipherSpec()
        {
            Type = (byte) CHANGE_CIPHER_SPEC_TYPE_VALUE;
            // RawData is built once from Type here, so later changes to Type do not show up in
            // RawData.
            _rawData = new byte[] {Type}; // No need to serialize further.
        }

        /// <summary>
        /// Change cipher sepc message type.
        /// </summary>
        public byte Type { get; set; }

        /// <summary>
        /// Raw form - serialized.
        /// </summary>
        public ArrayView<byte> RawData
        {
            get { return _rawData; }
        }

        public static readonly ChangeCipherSpec Instance = new ChangeCipherSpec();
    }
}
