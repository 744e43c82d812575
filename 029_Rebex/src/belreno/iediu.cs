/*
 * Reads hhfvf messages either from read-only bytes or from an nvpup reader, some overloads also
 * taking an nrkgy context. The generic overloads constrain TMessage to hhfvf. Every method except
 * gzegb wraps its result in sgssw, and gzegb returns a bare hhfvf.
 */
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace belreno
{
    interface iediu
    {
        sgssw<TMessage> prleq<TMessage>(mtyfy<byte> readOnlyData) where TMessage: hhfvf;

        sgssw<hhfvf> iermm(mtyfy<byte> readOnlyData);
        
        sgssw<hhfvf> zvvps(mtyfy<byte> readOnlyData, nrkgy context);
        
        sgssw<hhfvf> vpycy(nvpup reader, nrkgy context);

        sgssw<TMessage> ewnqm<TMessage>(nvpup reader, nrkgy context) where TMessage: hhfvf;

        sgssw<hhfvf> tdeub(mtyfy<byte> readOnlyData);

        sgssw<hhfvf> aothn(nvpup reader);

        hhfvf gzegb(nvpup reader, nrkgy context);
    }
}
