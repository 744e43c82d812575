/*
 * Keeps a single process-wide set of TLS services, with each slot an Optional that starts as None.
 * Callers reach it through the static Instance and fill or replace slots through plain property
 * setters, so any change is seen by every other user of Instance. DisposeServices runs through the
 * present slots and disposes each one, unless the read-only flag is set.
 */
namespace Rebex.Net {
	/// <summary>
	/// Holds the optional shared TLS services.
	/// </summary>
	internal class TlsConnInfoImplSettingsSingleton {
		/// <summary>
		/// When true, DisposeServices returns right away and disposes nothing. It is readonly, so
		/// only the constructor can set it, and here it sets it to false.
		/// </summary>
		private readonly bool _isReadOnly;
		private Optional<IHashService> _hashService;
		private Optional<ICipherService> _cipherService;
		private Optional<IKeyExchangeService> _keyExchangeService;
		private Optional<ISignatureService> _signatureService;
		private Optional<ICertificateService> _certificateService;
		private Optional<IRandomService> _randomService;
		private Optional<IKeyScheduleService> _keyScheduleService;
		private Optional<IRecordProtectionService> _recordProtectionService;
		private Optional<IClientVerifyFinishedDataService> _clientVerifyFinishedDataService;
		private Optional<IServerVerifyFinishedDataService> _serverVerifyFinishedDataService;
		private Optional<ReaderProgressManager> _progressManager;
		private Optional<IExtensionService> _extensionService;
		private Optional<ITicketService> _ticketService;
		private Optional<IPreSharedKeyService> _preSharedKeyService;
		private Optional<TlsConnectionInfoImpl> _connectionInfo;
		private Optional<IAlertService> _alertService;

		/// <summary>
		/// Sets all sixteen service slots to None, so nothing is present until a caller assigns it.
		/// </summary>
		public TlsConnInfoImplSettingsSingleton() {
			HashService = Optional<IHashService>.None;
			CipherService = Optional<ICipherService>.None;
			KeyExchangeService = Optional<IKeyExchangeService>.None;
			SignatureService = Optional<ISignatureService>.None;
			CertificateService = Optional<ICertificateService>.None;
			RandomService = Optional<IRandomService>.None;
			KeyScheduleService = Optional<IKeyScheduleService>.None;
			RecordProtectionService = Optional<IRecordProtectionService>.None;
			ClientVerifyFinishedDataService = Optional<IClientVerifyFinishedDataService>.None;
			ProgressManager = Optional<ReaderProgressManager>.None;
			ExtensionService = Optional<IExtensionService>.None;
			AlertService = Optional<IAlertService>.None;
			TicketService = Optional<ITicketService>.None;
			ServerVerifyFinishedDataService = Optional<IServerVerifyFinishedDataService>.None;
			PreSharedKeyService = Optional<IPreSharedKeyService>.None;
			ConnectionInfo = Optional<TlsConnectionInfoImpl>.None;
			_isReadOnly = false;
		}

		/// <summary>
		/// The accessors do nothing but get and set the field: no null or read-only check, and a
		/// slot can be replaced at any time, even after its old service was disposed.
		/// </summary>
		public Optional<IHashService> HashService {
			get => _hashService;
			set => _hashService = value;
		}
		public Optional<ICipherService> CipherService {
			get => _cipherService;
			set => _cipherService = value;
		}
		public Optional<IKeyExchangeService> KeyExchangeService {
			get => _keyExchangeService;
			set => _keyExchangeService = value;
		}
		public Optional<ISignatureService> SignatureService {
			get => _signatureService;
			set => _signatureService = value;
		}
		public Optional<ICertificateService> CertificateService {
			get => _certificateService;
			set => _certificateService = value;
		}
		public Optional<IRandomService> RandomService {
			get => _randomService;
			set => _randomService = value;
		}
		public Optional<IKeyScheduleService> KeyScheduleService {
			get => _keyScheduleService;
			set => _keyScheduleService = value;
		}
		public Optional<IRecordProtectionService> RecordProtectionService {
			get => _recordProtectionService;
			set => _recordProtectionService = value;
		}
		public Optional<IClientVerifyFinishedDataService> ClientVerifyFinishedDataService {
			get => _clientVerifyFinishedDataService;
			set => _clientVerifyFinishedDataService = value;
		}
		public Optional<IServerVerifyFinishedDataService> ServerVerifyFinishedDataService {
			get => _serverVerifyFinishedDataService;
			set => _serverVerifyFinishedDataService = value;
		}
		public Optional<ReaderProgressManager> ProgressManager {
			get => _progressManager;
			set => _progressManager = value;
		}
		public Optional<IExtensionService> ExtensionService {
			get => _extensionService;
			set => _extensionService = value;
		}
		public Optional<ITicketService> TicketService {
			get => _ticketService;
			set => _ticketService = value;
		}
		public Optional<IPreSharedKeyService> PreSharedKeyService {
			get => _preSharedKeyService;
			set => _preSharedKeyService = value;
		}
		public Optional<TlsConnectionInfoImpl> ConnectionInfo {
			get => _connectionInfo;
			set => _connectionInfo = value;
		}
		public Optional<IAlertService> AlertService {
			get => _alertService;
			set => _alertService = value;
		}

		/// <summary>
		/// Returns the one instance made by the static field initializer. No public path replaces
		/// it, so every caller gets the same object.
		/// </summary>
		public static TlsConnInfoImplSettingsSingleton Instance => _staticInstance;

		/// <summary>
		/// Disposal does not reset any slot to None, so the disposed services can still be reached
		/// through the properties afterwards. SignatureService, ExtensionService, ProgressManager
		/// and ConnectionInfo are never disposed here.
		/// </summary>
		public void DisposeServices() {
			if (_isReadOnly) {
				return;
			}
			// Each slot is checked with HasValue before GetValue, so empty slots are skipped and
			// do not end the run early.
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
			if (TicketService.HasValue) {
				TicketService.GetValue().Dispose();
			}
			// ServerVerifyFinishedDataService is disposed after the alert service, since disposal
			// follows the order of these checks.
			if (ServerVerifyFinishedDataService.HasValue) {
				ServerVerifyFinishedDataService.GetValue().Dispose();
			}
			if (PreSharedKeyService.HasValue) {
				PreSharedKeyService.GetValue().Dispose();
			}
		}

		/// <summary>
		/// The field is initialized when the type is first used, which runs the constructor and
		/// leaves every slot empty.
		/// </summary>
		private static readonly TlsConnInfoImplSettingsSingleton _staticInstance = new();
	}
}
