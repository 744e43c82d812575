/*
 * Sets up the Exchange Web Services connection and session, logs in, and runs simple item lookups.
 * ConnectAsync builds the target Uri, configures a connection object with TLS parameters, and logs
 * the attempt. It then awaits the connect step through alvodor.noylx.oqlew, which hands the
 * finished task to FinishConnectAsync. LoginCoreAsync picks the OAuth or password path. Each path
 * stores credentials on shared objects, requests the root folder, and then calls qwnnq. The item
 * helpers build request shapes and turn responses into EwsItemInfo or EwsMessageInfo.
 */
namespace Rebex.Net {

	using Rebex;
	using System;
	using System.Globalization;
	using System.Threading.Tasks;

	public partial class Ews {

		private sealed partial class mvarm {

			private sealed partial class sgyue {

				// Runs after the connection attempt has finished and releases the connection when needed.
				internal async Task FinishConnectAsync(Task connectTask) {
					// When zibqs returns false for the finished task, the connection is released:
					// through hilgr if xnvmv is already set, otherwise through lhtxk on the
					// connection object built in ConnectAsync.
					if (!alvodor.zytrz.zibqs(connectTask)) {
						if (vntft.rqbuz.xnvmv != null) {
							await vntft.rqbuz.hilgr().ConfigureAwait(false);
						}
						else {
							await ((alvodor.ltvbw)dkban).lhtxk().ConfigureAwait(false);
						}
					}
					// Cleared after either branch, undoing the value assigned just before the
					// connect step was awaited.
					vntft.rqbuz.woigr = null;
				}
			}

			// Establishes the connection to the Exchange server.
			internal async Task<object> ConnectAsync() {
				// The state object carries the Uri and the connection to FinishConnectAsync.
				sgyue state = new sgyue();
				state.vntft = this;
				rqbuz.Settings.ndkez = CultureInfo.CurrentCulture;
				state.squfx = new Uri(atmzf + "://" + rdrwm);

				ISocketFactory socketFactory = alvodor.rydns.crlsj(rqbuz.deyxj, (ILogWriter)rqbuz.obflv);
				// A positive explicit port wins; otherwise the scheme default from Uri is used,
				// such as 443 for https.
				int port = rfprc > 0 ? rfprc : state.squfx.Port;

				// TLS is requested for every mode other than SslMode.None.
				state.dkban = new alvodor.slddv(state.squfx.Host, port, vxewl != SslMode.None, socketFactory);
				((alvodor.ltvbw)state.dkban).ahqtj(rqbuz.obflv.mbvsv(), nrdlj);
				((alvodor.ltvbw)state.dkban).wcyps = rqbuz.zemdg;

				TlsParameters parameters = rqbuz.hedqk.zpikn(null, rqbuz, rdrwm, ayivn);
				// http/1.1 is the only application protocol offered during the TLS handshake.
				parameters.SetApplicationLayerProtocols(new string[] { "http/1.1" });
				state.dkban.xmrds = parameters;
				state.dkban.rbuhi = rqbuz.hedqk.psqzj();
				state.dkban.dmmkl = rqbuz.hedqk.lxohe;
				((alvodor.ltvbw)state.dkban).tnlep = rqbuz.hedqk.SslEnableSilentClosure;

				// This extra call is made only when TLS is in use and the allowed versions include
				// TLS 1.3.
				if (vxewl != SslMode.None && (rqbuz.Settings.SslAllowedVersions & TlsVersion.TLS13) != 0) {
					TlsSocket.pbvjl(rqbuz.obflv, null);
				}

				rqbuz.liqki(LogLevel.Info, "EWS", "Connecting to {0}://{1}:{2} using {3}.", new object[] { atmzf, rdrwm, port, zszqp });

				rqbuz.kyedz(alvodor.qoiqi.xqzhi());
				rqbuz.woigr = gwctx;

				// oqlew awaits the connect task and then passes it to FinishConnectAsync.
				await alvodor.noylx.oqlew(alvodor.ticac.qyrvv(state.zdmzg), state.FinishConnectAsync).ConfigureAwait(false);

				// Name and port are recorded only if the connect step returns without throwing.
				rqbuz.ServerName = state.squfx.Host;
				rqbuz.ServerPort = port;
				return Ews.setji;
			}
		}

		private async Task<object> CloseSessionAsync() {
			await hilgr().ConfigureAwait(false);
			return Ews.setji;
		}

		private async Task LoginCoreAsync(string userName, string password, alvodor.lelvw mechanism, EwsAuthentication authentication) {
			// For OAuth the password argument is passed on as the access token, and the user name
			// is ignored.
			if (authentication == EwsAuthentication.OAuth20) {
				await tuyig(password).ConfigureAwait(false);
			}
			else {
				await ulxkj(userName, password, mechanism).ConfigureAwait(false);
			}
		}

		private sealed class OAuthLoginState {
			public Ews Owner;
			public string AccessToken;

			public async Task<object> RunAsync() {
				Owner.vnsiq.qwpdw = AccessToken;
				Owner.xkixc(LogLevel.Info, "EWS", "Authenticating to Exchange server using OAuth 2.0.");
				// The root folder request with the dhsdz shape is the first request sent with the
				// stored token.
				await Owner.wvwra(EwsFolderId.Root, alvodor.hqgoa.dhsdz).ConfigureAwait(false);
				Owner.qwnnq();
				return Ews.setji;
			}
		}

		private sealed class PasswordLoginState {
			public Ews Owner;
			public string UserName;
			public string Password;
			public alvodor.lelvw Mechanism;

			public async Task<object> RunAsync() {
				((alvodor.ltvbw)Owner.xnvmv).milua = Mechanism;
				((alvodor.ltvbw)Owner.xnvmv).batzj = UserName;
				((alvodor.ltvbw)Owner.xnvmv).gqdhq = Password;
				((alvodor.ltvbw)Owner.xnvmv).lcmve = true;
				((alvodor.ltvbw)Owner.xnvmv).dbrse = Owner.hedqk.vflzl;
				Owner.xkixc(LogLevel.Info, "EWS", "Authenticating to Exchange server as '" + UserName + "'.");

				await Owner.wvwra(EwsFolderId.Root, alvodor.hqgoa.dhsdz).ConfigureAwait(false);

				// rsoqi is false when the root request needed no authentication, so this is logged
				// for information.
				if (!((alvodor.ltvbw)Owner.xnvmv).rsoqi) {
					Owner.xkixc(LogLevel.Info, "EWS", "Exchange server does not require authentication.");
				}
				// A value already in szenz is kept; otherwise it is taken from vwztr on the
				// connection.
				if (!Owner.szenz.HasValue) {
					Owner.szenz = ((alvodor.ltvbw)Owner.xnvmv).vwztr;
				}
				Owner.qwnnq();
				return Ews.setji;
			}
		}

		private sealed class ItemExistsState {
			public Ews Owner;
			public EwsItemId ItemId;

			public async Task<bool> RunAsync() {
				alvodor.ioliu itemIdElement = Ews.hojij(ItemId);

				alvodor.iivwk shape = new alvodor.iivwk();
				shape.jjbje = false;
				shape.nqwpj = true;
				shape.iogdt = alvodor.hqgoa.dhsdz;

				alvodor.bhrck request = new alvodor.bhrck();
				request.qsupm = new alvodor.zzmzq[] { itemIdElement };
				request.jmcoy = shape;

				try {
					Ews owner = Owner;
					alvodor.iygyr response = await Owner.vnsiq.bhcqm(request).ConfigureAwait(false);
					alvodor.ibtve result = owner.todjh<alvodor.ibtve>(response);
					// A missing or empty result list counts as a missing item, the same as an
					// ErrorItemNotFound response.
					if (result.qdrtw == null || result.qdrtw.lwtca == null || result.qdrtw.lwtca.Length == 0) {
						return false;
					}
					return true;
				}
				catch (EwsException ex) {
					// Only ErrorItemNotFound becomes false; every other EwsException is rethrown.
					if (ex.ProtocolCode == "ErrorItemNotFound") {
						return false;
					}
					throw;
				}
			}
		}

		private sealed class GetItemInfoState {
			public Ews Owner;
			public EwsItemId ItemId;

			public async Task<EwsItemInfo> RunAsync() {
				alvodor.svmgk item = await Owner.ldemc<alvodor.svmgk>(ItemId, alvodor.hqgoa.avhhs, false, null).ConfigureAwait(false);
				// Items of type xirjv are wrapped in the richer EwsMessageInfo.
				if ((object)item is alvodor.xirjv) {
					return new EwsMessageInfo((alvodor.xirjv)(object)item);
				}
				return new EwsItemInfo(item);
			}
		}

		private sealed class GetItemFieldsState {
			public Ews Owner;
			public EwsItemId ItemId;
			public EwsItemFields Fields;

			public async Task<EwsItemInfo> RunAsync() {
				alvodor.vlhvz shape = Owner.xrahj(Fields, true);
				// The shape is built from the requested Fields; wdiyt and CreateItemInfo are
				// passed to ezynt.
				EwsItemInfo info = await Owner.ezynt<alvodor.svmgk, EwsItemInfo>(ItemId, shape, new Ews.gkaxq<EwsItemInfo>(Owner.wdiyt), CreateItemInfo).ConfigureAwait(false);
				return info;
			}

			private static EwsItemInfo CreateItemInfo(alvodor.svmgk item) {
				return new EwsItemInfo(item);
			}
		}

		private sealed partial class kdbtu {
			public Ews qktna;
			public EwsItemId mvelg;
		}
	}
}
