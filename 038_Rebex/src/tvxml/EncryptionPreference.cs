/*
 * Whether encryption is left at its default, required, or disabled; zero means Default.
 */
namespace tvxml
{
    public enum EncryptionPreference
    {
        Default = 0,
        Required = 1,
        Disabled = 2,
    }
}
