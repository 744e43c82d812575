/*
 * Supplies blwpf with the flag, event-raising call and logger it needs.
 */
namespace bbxbl
{
    internal interface euzne
    {
        bool bpbwn
        {
            get;
        }

        void tmypu(Rebex.Net.TlsClientHelloReceivedEventArgs p0);

        Rebex.bblmm iuoxc
        {
            get;
        }
    }
}
