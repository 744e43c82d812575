/*
 * Exposes a read-only dvqof Context to whatever holds the provider.
 */
namespace tvxml
{
    internal interface IContextProvider
    {
        dvqof Context { get; }
    }
}
