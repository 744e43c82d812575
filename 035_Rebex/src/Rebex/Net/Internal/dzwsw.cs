/*
 * Adds the ClientHelloReceived event to server-side TLS callback handling. The optional next
 * callback runs first, and its certificate is passed to SetDefaultServerCertificate. If handlers
 * are subscribed, the event is then raised through the owner, and the handler's certificate and
 * application protocol are copied back into the info. Handler exceptions are logged and rethrown.
 */
using System;

namespace Rebex.Net.Internal
{
		/// <summary>
	/// Server-side TLS callback that raises the ClientHelloReceived event.
	/// </summary>
	internal class ServerClientHelloCallback : ITlsCallback
 {
 private readonly Rebex.Net.TlsServerSocket serverSocket;

 private readonly ITlsEventOwner eventOwner;

 /// <summary>
 /// May be null; the event path then runs alone.
 /// </summary>
 private readonly ITlsCallback nextCallback;

 public ServerClientHelloCallback(Rebex.Net.TlsServerSocket socket, ITlsEventOwner owner, ITlsCallback callback)
 {
 if (socket == null)
 {
 throw new ArgumentNullException("socket");
 }
 if (owner == null)
 {
 throw new ArgumentNullException("owner");
 }
 serverSocket = socket;
 eventOwner = owner;
 nextCallback = callback;
 }

 void ITlsCallback.ClientHelloReceived(TlsClientHelloInfo info)
 {
 if (info == null)
 {
 throw new ArgumentNullException("info");
 }
 if (nextCallback != null)
 {
 nextCallback.ClientHelloReceived(info);
 // Passes the inner callback's certificate on before handlers can replace ServerCertificate.
 info.SetDefaultServerCertificate(info.ServerCertificate);
 }
 // Skips building event args and logging when nobody subscribes.
 if (eventOwner.HasClientHelloReceivedHandlers)
 {
 try
 {
 eventOwner.Logger.Write(Rebex.LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
 Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs(serverSocket, info);
 eventOwner.OnClientHelloReceived(args);
 // Copies handler choices back into the info.
 info.ServerCertificate = args.ServerCertificateInternal;
 info.ApplicationProtocol = args.ApplicationProtocol;
 eventOwner.Logger.Write(Rebex.LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
 }
 catch (Exception ex)
 {
 eventOwner.Logger.Write(Rebex.LogLevel.Error, "TLS", StringUtil.Format("ClientHelloReceived event handler throws exception: {0}", ex));
 // Rethrows so the failure still reaches the caller.
 throw;
 }
 }
 }
 }

		/// <summary>
	/// Common interface of <see cref="T:Rebex.Net.TlsSocket" /> and <see cref="T:Rebex.Net.TlsServerSocket" /> events.
	/// </summary>
	internal interface ITlsEventOwner
 {
 bool HasClientHelloReceivedHandlers
 {
 get;
 }

 void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs args);

 LogWriterProxy Logger
 {
 get;
 }
 }

}
