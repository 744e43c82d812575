/*
 * Represents the SSH new-keys message, which has no body: both constructors ignore any payload and
 * WriteCore writes nothing.
 */
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers
{
    internal class NewKeysExtension : SessionExtension
    {
        public NewKeysExtension(SshPayload payload)
            : base(TransportExtensionPackage.NewKeys)
        {
        }

        public NewKeysExtension()
            : base(TransportExtensionPackage.NewKeys)
        {
        }

        protected override void WriteCore(SshPayload payload)
        {
        }
    }
}
