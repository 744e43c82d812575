/*
 * Opens a jnkqg store either by zjmma name or by StoreLocationKind, each paired with an existence
 * check.
 */
using System.Security.Cryptography.X509Certificates;
namespace ojdnq;
internal interface ICertificateStoreLocator
{
    jnkqg OpenStore(zjmma storeName);
    bool StoreExists(zjmma storeName);
    jnkqg OpenStoreAt(StoreLocationKind location);
    bool StoreExistsAt(StoreLocationKind location);
}
