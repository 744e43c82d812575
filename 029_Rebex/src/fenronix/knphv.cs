/*
 * Maps byte data (xmfen<byte>) or oftnh packets to umcae results, either untyped or as a requested
 * TMessage constrained to umcae; some overloads also take mqapj options, and jtdnq returns the
 * umcae directly rather than wrapped in chahs.
 */
using Rebex.Net.Protocols.Ssh.Packets;

namespace fenronix
{
    internal interface knphv
    {
        chahs<TMessage> ygvtz<TMessage>(xmfen<byte> data) where TMessage : umcae;

        chahs<umcae> lrihg(xmfen<byte> data);

        chahs<umcae> ibuoj(xmfen<byte> data, mqapj options);

        chahs<umcae> uwtqd(oftnh packet, mqapj options);

        chahs<TMessage> xiilv<TMessage>(oftnh packet, mqapj options) where TMessage : umcae;

        chahs<umcae> fvwwz(xmfen<byte> data);

        chahs<umcae> bqzhu(oftnh packet);

        umcae jtdnq(oftnh packet, mqapj options);
    }
}
