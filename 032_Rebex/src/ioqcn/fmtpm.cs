/*
 * umtnf builds a new aoqjx on every call from fixed constructor arguments, including the name
 * "SshShell".
 */
#pragma warning disable 1591
#pragma warning disable 618
#pragma warning disable 809

namespace ioqcn
{
    internal static class fmtpm
    {
        public static aoqjx umtnf()
        {
            return new aoqjx((pndsr) 4096, "SshShell", 8755, "7.0.8755", ".NET 8.0", (cbcdu) 0);
        }
    }
}
