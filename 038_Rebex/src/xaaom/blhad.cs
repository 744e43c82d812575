/*
 * Synchronous channel contract with a Timeout, Send and Receive over buffer ranges that return int
 * counts, an int-taking boolean query, and Close.
 */
namespace xaaom;

internal interface blhad
{
    int Timeout
    {
        get;
        set;
    }

    bool jolva(int p0);

    int Receive(byte[] buffer, int offset, int count);

    int Send(byte[] buffer, int offset, int count);

    void Close();
}
