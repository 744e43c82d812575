/*
 * Creates session entries and finds matches by identity.
 */
namespace swhhl {
internal interface ISessionCache : System.IDisposable {
	gxsvh Create(rtfya settings, odcbg secret, faquz parameters);
	kifix<jfugo> Find(kifix<gxsvh> sessions, urpyx<byte> identity, hstid context);
}
}
