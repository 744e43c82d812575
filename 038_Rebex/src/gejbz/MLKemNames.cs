/*
 * Mixed-case ML-KEM set names; SshAlgorithmNames spells these in lowercase.
 */
namespace gejbz
{
    internal static class MLKemNames
    {
        public const string MLKem512 = "MLKem512";
        public const string MLKem768 = "MLKem768";
        public const string MLKem1024 = "MLKem1024";
    }
}
