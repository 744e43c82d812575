/*
 * Wraps one byte, set to 1, and a one-byte encoding of it built once in the constructor, so a
 * later change to vtute does not reach wjkzr. cjbbd is a shared instance.
 */
namespace Rebex.Net.Tls13.Compatibility
{
    internal class hzblw
    {
        public const int wqygi = 1;
        public static readonly hzblw cjbbd = new hzblw();
        private byte byteValue;
        [mnult]
        private cvgth<byte> encodedValue;
        public hzblw()
        {
            this.vtute = 1;
            this.encodedValue = new byte[] { this.vtute, };
        }
        public byte vtute { get => this.byteValue; set => this.byteValue = value; }
        public cvgth<byte> wjkzr { get => this.encodedValue; }
    }
}
