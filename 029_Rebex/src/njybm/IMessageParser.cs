/*
 * Turns raw bytes into a bwdft<ezvei>, given options, extensions and a sequence counter.
 */
namespace njybm {
    internal interface IMessageParser {
        bwdft<ezvei> Parse(uvyyl<byte> data, ismdz options, zmsvz<mgktp> extensions, ISequenceCounter sequence);
        /// <summary>
        /// Overload that also receives an explicit TlsProtocolVersion.
        /// </summary>
        bwdft<ezvei> Parse(uvyyl<byte> data, ismdz options, TlsProtocolVersion version, zmsvz<mgktp> extensions, ISequenceCounter sequence);
    }
}
