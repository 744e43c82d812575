/*
 * Builds an IProvider from an lhhih source and itxjs options.
 */
namespace lanbelio;

public interface IProviderFactory
{
    IProvider Create(lhhih source, itxjs options);
}
