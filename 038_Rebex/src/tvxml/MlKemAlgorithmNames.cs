/*
 * ML-KEM names in mixed case, unlike the lowercase spellings in SshAlgorithmNames.
 */
namespace tvxml
{
    internal static class MlKemAlgorithmNames
    {
        public const string MlKem512 = "MLKem512";
        public const string MlKem768 = "MLKem768";
        public const string MlKem1024 = "MLKem1024";
    }
}
