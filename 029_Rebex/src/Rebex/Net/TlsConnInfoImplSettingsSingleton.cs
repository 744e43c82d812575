namespace Rebex.Net {
	/// <summary>
	/// Holds the optional shared TLS services.
	/// </summary>
	internal class TlsConnInfoImplSettingsSingleton {
		/// <summary>
		/// Set only in the constructor and always false, so DisposeServices never returns early as
		/// the code stands.
		/// </summary>
		private readonly bool _isReadOnly;
		private Option<IHashService> _hashService;
		private Option<ICipherService> _cipherService;
		private Option<IKeyExchangeService> _keyExchangeService;
		private Option<ISignatureService> _signatureService;
		private Option<ICertificateService> _certificateService;
		private Option<IRandomService> _randomService;
		private Option<IKeyScheduleService> _keyScheduleService;
		private Option<IRecordProtectionService> _recordProtectionService;
		private Option<IClientVerifyFinishedDataService> _clientVerifyFinishedDataService;
		private Option<IServerVerifyFinishedDataService> _serverVerifyFinishedDataService;
		private Option<ReaderProgressManager> _progressManager;
		private Option<IExtensionService> _extensionService;
		private Option<ITicketService> _ticketService;
		private Option<IPreSharedKeyService> _preSharedKeyService;
		private Option<TlsConnectionInfoImpl> _connectionInfo;
		private Option<IAlertService> _alertService;

		public TlsConnInfoImplSettingsSingleton() {
			HashService = Option<IHashService>.None;
			CipherService = Option<ICipherService>.None;
			KeyExchangeService = Option<IKeyExchangeService>.None;
			SignatureService = Option<ISignatureService>.None;
			CertificateService = Option<ICertificateService>.None;
			RandomService = Option<IRandomService>.None;
			KeyScheduleService = Option<IKeyScheduleService>.None;
			RecordProtectionService = Option<IRecordProtectionService>.None;
			ClientVerifyFinishedDataService = Option<IClientVerifyFinishedDataService>.None;
			ProgressManager = Option<ReaderProgressManager>.None;
			ExtensionService = Option<IExtensionService>.None;
			AlertService = Option<IAlertService>.None;
			TicketService = Option<ITicketService>.None;
			ServerVerifyFinishedDataService = Option<IServerVerifyFinishedDataService>.None;
			PreSharedKeyService = Option<IPreSharedKeyService>.None;
			ConnectionInfo = Option<TlsConnectionInfoImpl>.None;
			_isReadOnly = false;
		}

		public Option<IHashService> HashService {
			get => _hashService;
			set => _hashService = value;
		}
		public Option<ICipherService> CipherService {
			get => _cipherService;
			set => _cipherService = value;
		}
		public Option<IKeyExchangeService> KeyExchangeService {
			get => _keyExchangeService;
			set => _keyExchangeService = value;
		}
		public Option<ISignatureService> SignatureService {
			get => _signatureService;
			set => _signatureService = value;
		}
		public Option<ICertificateService> CertificateService {
			get => _certificateService;
			set => _certificateService = value;
		}
		public Option<IRandomService> RandomService {
			get => _randomService;
			set => _randomService = value;
		}
		public Option<IKeyScheduleService> KeyScheduleService {
			get => _keyScheduleService;
			set => _keyScheduleService = value;
		}
		public Option<IRecordProtectionService> RecordProtectionService {
			get => _recordProtectionService;
			set => _recordProtectionService = value;
		}
		public Option<IClientVerifyFinishedDataService> ClientVerifyFinishedDataService {
			get => _clientVerifyFinishedDataService;
			set => _clientVerifyFinishedDataService = value;
		}
		public Option<IServerVerifyFinishedDataService> ServerVerifyFinishedDataService {
			get => _serverVerifyFinishedDataService;
			set => _serverVerifyFinishedDataService = value;
		}
		public Option<ReaderProgressManager> ProgressManager {
			get => _progressManager;
			set => _progressManager = value;
		}
		public Option<IExtensionService> ExtensionService {
			get => _extensionService;
			set => _extensionService = value;
		}
		public Option<ITicketService> TicketService {
			get => _ticketService;
			set => _ticketService = value;
		}
		public Option<IPreSharedKeyService> PreSharedKeyService {
			get => _preSharedKeyService;
			set => _preSharedKeyService = value;
		}
		public Option<TlsConnectionInfoImpl> ConnectionInfo {
			get => _connectionInfo;
			set => _connectionInfo = value;
		}
		public Option<IAlertService> AlertService {
			get => _alertService;
			set => _alertService = value;
		}

		/// <summary>
		/// Single instance created at type initialization and shared by every caller; setters have
		/// no locking.
		/// </summary>
		public static TlsConnInfoImplSettingsSingleton Instance => _staticInstance;

		/// <summary>
		/// Disposes each service that is set but leaves the slot holding it, so a later call
		/// disposes the same objects again.
		/// </summary>
		public void DisposeServices() {
			if (_isReadOnly) {
				return;
			}
			// SignatureService, ProgressManager, ExtensionService and ConnectionInfo are not
			// disposed here.
			if (HashService.HasValue) {
				HashService.GetValue().Dispose();
			}
			if (CipherService.HasValue) {
				CipherService.GetValue().Dispose();
			}
			if (KeyExchangeService.HasValue) {
				KeyExchangeService.GetValue().Dispose();
			}
			if (CertificateService.HasValue) {
				CertificateService.GetValue().Dispose();
			}
			if (RandomService.HasValue) {
				RandomService.GetValue().Dispose();
			}
			if (KeyScheduleService.HasValue) {
				KeyScheduleService.GetValue().Dispose();
			}
			if (RecordProtectionService.HasValue) {
				RecordProtectionService.GetValue().Dispose();
			}
			if (ClientVerifyFinishedDataService.HasValue) {
				ClientVerifyFinishedDataService.GetValue().Dispose();
			}
			if (TicketService.HasValue) {
				TicketService.GetValue().Dispose();
			}
			if (PreSharedKeyService.HasValue) {
				PreSharedKeyService.GetValue().Dispose();
			}
			if (AlertService.HasValue) {
				AlertService.GetValue().Dispose();
			}
			// TicketService and PreSharedKeyService are disposed a second time in this same call,
			// so their Dispose must tolerate repeated calls.
			if (TicketService.HasValue) {
				TicketService.GetValue().Dispose();
			}
			if (ServerVerifyFinishedDataService.HasValue) {
				ServerVerifyFinishedDataService.GetValue().Dispose();
			}
			if (PreSharedKeyService.HasValue) {
				PreSharedKeyService.GetValue().Dispose();
			}
		}

		private static readonly TlsConnInfoImplSettingsSingleton _staticInstance = new();
	}
}
