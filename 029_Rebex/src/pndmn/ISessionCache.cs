/*
 * An ITlsSessionStore plus a Guid-keyed view of pndmn.nqzbp sessions. It is disposable.
 */
namespace pndmn {
    using Rebex.Net;
    internal interface ISessionCache : pndmn.zupau , pndmn.cehpk , System.IDisposable ,pndmn.ITlsSessionStore   {
        pndmn.ulvjf<System.Guid,pndmn.nqzbp> SessionsById { get;}
    }
}
