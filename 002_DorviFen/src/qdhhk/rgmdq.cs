/*
 * Builds one configured FTP server per configured endpoint. cfuvh first resolves every endpoint's
 * listen addresses and optional passive address into bindings. Then, for each binding, it creates
 * a server from the shared template, sets its protocol and TLS options, adds the binding's items,
 * and registers it with a new authentication handler. Passive host lookups keep only the first
 * IPv4 address and throw when none is found.
 */
namespace qdhhk {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using System.Threading.Tasks;
	using Rebex.Net.Servers;
	using Rebex.SftpServer.Config;
	
	public class rgmdq : zgdzf {
		private const RuntimeConfig.FtpMode RequiredTlsMode = (RuntimeConfig.FtpMode)1;
		private const RuntimeConfig.FtpMode DisabledTlsMode = (RuntimeConfig.FtpMode)2;
		private const RuntimeConfig.FtpMode OptionalTlsMode = (RuntimeConfig.FtpMode)3;
		private const RuntimeConfig.FtpMode ImplicitTlsMode = (RuntimeConfig.FtpMode)4;
		
		private const odatn SecurityNone = (odatn)0;
		private const odatn SecurityRequired = (odatn)1;
		private const odatn SecurityOptional = (odatn)2;
		
		private const FileServerProtocol FtpProtocol = (FileServerProtocol)5;
		private const FileServerProtocol ImplicitFtpsProtocol = (FileServerProtocol)6;
		
		private readonly lyekb _setupContext;
		private readonly piscx _serverTemplate;
		private readonly ykzeu _authenticationSource;
		private readonly wwjhy _authenticationPolicy;
		private readonly jojcd _authenticationLog;
		private readonly uqeds _configuration;
		
		public rgmdq(lyekb setupContext,piscx serverTemplate,ykzeu authenticationSource,wwjhy authenticationPolicy,jojcd authenticationLog,uqeds configuration){
			this._setupContext = setupContext;
			this._serverTemplate = serverTemplate;
			this._authenticationSource = authenticationSource;
			this._authenticationPolicy = authenticationPolicy;
			this._authenticationLog = authenticationLog;
			this._configuration = configuration;
		}
		
		/// <summary>
		/// All bindings are resolved before any server is built. Each server gets its own handler
		/// instance, while the authentication source, policy and log are shared across all of them.
		/// </summary>
		public override async Task<abbyn[]> cfuvh(){
			kxuyb[] bindings = await ResolveBindingsAsync(this._configuration.dtwxg.rdzmr).ConfigureAwait(false);
			List<abbyn> servers = new List<abbyn>();
			foreach(kxuyb binding in bindings){
				abbyn server = this.hulye(this._serverTemplate);
				ConfigureProtocol(binding,server);
				foreach(wqmzu item in binding.rxviw){
					((xobbl)server).ltald.Add(item);
				}
				atuyc handler = new atuyc(new sirrv(this._configuration.nsbas.Check),this._authenticationSource,this._authenticationPolicy,this._authenticationLog);
				this.qhipx(handler,this._setupContext,server);
				servers.Add(server);
			}
			return servers.ToArray();
		}
		
		private static void ConfigureProtocol(kxuyb binding,abbyn server){
			// Implicit TLS skips the nrqhl security settings entirely and registers the server
			// under the implicit FTPS protocol instead of plain FTP.
			if(binding.rcrxz == ImplicitTlsMode){
				vkqzq.tdzuo(binding.urool,server,ImplicitFtpsProtocol);
				return;
			}
			odatn security;
			switch (binding.rcrxz){
				case RequiredTlsMode:
					security = SecurityRequired;
					break;
				case OptionalTlsMode:
					security = SecurityOptional;
					break;
				case DisabledTlsMode:
					security = SecurityNone;
					break;
				default:
					// Any mode value outside the four constants stops setup here.
					throw new InvalidOperationException();
			}
			server.nrqhl.lwcpc = security;
			// leunr is copied from lwcpc, so both always carry the same security level.
			server.nrqhl.leunr = server.nrqhl.lwcpc;
			server.nrqhl.zyoft = binding.rxivi;
			// When zryev is null, lkapt keeps whatever value the server already had from the
			// template.
			if(binding.zryev != null){
				server.nrqhl.lkapt = binding.zryev;
			}
			vkqzq.tdzuo(binding.urool,server,FtpProtocol);
		}
		
		private static async Task<kxuyb[]> ResolveBindingsAsync(ejyvm[] endpoints){
			IPEndPoint[][] resolved = await vkqzq.wxmww(endpoints.Select(endpoint => endpoint.yjjef)).ConfigureAwait(false);
			// Zip pairs endpoints with resolved address arrays by position, so wxmww must return
			// one array per endpoint in input order. WhenAll keeps that order in its result while
			// the passive lookups run concurrently.
			return await Task.WhenAll(endpoints.Zip(resolved,(endpoint,addresses) => CreateBindingAsync(endpoint,addresses))).ConfigureAwait(false);
		}
		
		private static async Task<kxuyb> CreateBindingAsync(ejyvm endpoint,IPEndPoint[] addresses){
			IPAddress passiveAddress = await ResolvePassiveAddressAsync(endpoint).ConfigureAwait(false);
			return new kxuyb(endpoint.zvzfg,passiveAddress,addresses,endpoint.oywky,endpoint.xhfxy);
		}
		
		private static async Task<IPAddress> ResolvePassiveAddressAsync(ejyvm endpoint){
			// An endpoint with no passive host yields a null passive address in its binding.
			if(!endpoint.uvnxw.HasValue){
				return null;
			}
			kvrzi<IPAddress[]> lookup = await endpoint.uvnxw.Value.gmgdm(default(CancellationToken)).ConfigureAwait(false);
			// The lambda builds the exception that is used when the lookup reports an error.
			IPAddress[] addresses = lookup.nzpcw(error => CreateLookupError(endpoint,error));
			if(addresses.Length == 0) throw ouepn.qqkhv(string.Concat(global::m.ae(27173), DescribeHost(endpoint), global::m.ae(27157)));
			IPAddress[] ipv4Addresses = addresses.Where(address => address.AddressFamily == AddressFamily.InterNetwork).ToArray();
			if(ipv4Addresses.Length == 0) throw ouepn.qqkhv(string.Concat(global::m.ae(21994), DescribeHost(endpoint), global::m.ae(28935)));
			return ipv4Addresses[0];
		}
		
		private static string DescribeHost(ejyvm endpoint){
			// This reads .Value without a check, so it is only called after
			// ResolvePassiveAddressAsync has confirmed uvnxw has a value.
			return qoxgo.ihkmr(endpoint.uvnxw.Value.ToString());
		}
		
		private static Exception CreateLookupError(ejyvm endpoint,string error){
			return ouepn.qqkhv(string.Concat(global::m.ae(27173), DescribeHost(endpoint), global::m.ae(27148), qoxgo.ihkmr(error), global::m.ae(28827)));
		}
	}
}
