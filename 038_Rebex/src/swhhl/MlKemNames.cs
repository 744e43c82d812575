/*
 * Mixed-case name strings; SshAlgorithmNames holds lowercase forms such as mlkem512.
 */
namespace swhhl {
    internal static class MlKemNames {
        public const string MlKem512 = "MLKem512";
        public const string MlKem768 = "MLKem768";
        public const string MlKem1024 = "MLKem1024";
    }
}
