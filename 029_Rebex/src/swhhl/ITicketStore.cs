/*
 * Session cache that also holds tickets keyed by Guid.
 */
namespace swhhl {
internal interface ITicketStore : rbpwx, ISessionCache, System.IDisposable, tnosx {
	bynag<System.Guid, gxsvh> Tickets { get; }
}
}
