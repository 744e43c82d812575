/*
 * Managed or native provider; the zero default is Managed.
 */
namespace tvxml
{
    public enum ProviderKind
    {
        Managed = 0,
        Native = 1,
    }
}
