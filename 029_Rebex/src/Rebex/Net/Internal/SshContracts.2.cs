/*
 * Declares the SSH-side internal contracts. These are two extra SshOptions bit values, a
 * byte-level agent connection, a keyboard-interactive prompt and response session, and a host key
 * that can sign data and describe its public key in several forms.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
    internal static class SshInternalOptions
    {
        /// <summary>
        /// 2097152 is 2^21 and 4194304 is 2^22. Each is a single bit cast into SshOptions as a
        /// value with no name.
        /// </summary>
        public const Rebex.Net.SshOptions ReservedOption1 = (Rebex.Net.SshOptions)2097152;
        public const Rebex.Net.SshOptions ReservedOption2 = (Rebex.Net.SshOptions)4194304;
    }

    internal interface IAgentConnection : IDisposable
    {
        /// <summary>
        /// Open takes the agent type and an int timeout. Write and Read return int counts for the
        /// BufferSpan they receive.
        /// </summary>
        void Open(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);
        void Close();
        int Write(BufferSpan<byte> buffer);
        int Read(BufferSpan<byte> buffer);
    }

    internal interface IKeyboardInteractiveSession
    {
        /// <summary>
        /// GetPrompts returns all four values through out parameters. SubmitResponsesAsync then
        /// reports acceptance as a bool.
        /// </summary>
        void GetPrompts(out string name, out string instructions, out string[] prompts, out bool[] echo);
        InteractiveResponse GetResponse();
        Task<bool> SubmitResponsesAsync(string[] responses);
        void Cancel();
    }

    internal interface ISshHostKey
    {
        /// <summary>
        /// Sign takes an algorithm string, while GetPublicKeyBlob takes an algorithm too. One key
        /// can therefore give output for more than one algorithm id.
        /// </summary>
        byte[] Sign(byte[] data, string algorithm, bool flag);
        byte[] GetPublicKey();
        Rebex.Net.SshHostKeyAlgorithm Algorithm
        {
            get;
        }
        string KeyAlgorithmId
        {
            get;
        }
        int KeySize
        {
            get;
        }
        Rebex.Security.Certificates.Certificate Certificate
        {
            get;
        }
        Rebex.Net.SshFingerprint Fingerprint
        {
            get;
        }
        byte[] GetPublicKeyBlob(string algorithm);
        bool HasPrivateKey
        {
            get;
        }
    }
}
