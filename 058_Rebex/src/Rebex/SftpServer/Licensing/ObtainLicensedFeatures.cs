/*
 * Tracks the server's current license by subscribing to a pipe source. Each received payload is
 * decoded, parsed and verified into a LicenseLoadResult. A null payload falls back to a license
 * that was loaded from a file once, at construction. Every stored result without a valid license
 * raises LicenseRejected, and a valid trial license arms a one-shot timer that verifies it again
 * near its end date. ChangeFromUiOrGuiAsync checks a new license locally and sends it through the
 * pipe, but does not change the stored result itself.
 */
namespace Rebex.SftpServer.Licensing
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;

    public interface ObtainLicensedFeatures
    {
        /// <summary>
        /// Shared empty feature set, so CurrentLicensedFeatures yields NoFeatures rather than null
        /// when there is no valid license.
        /// </summary>
        private static readonly LicenseFeatures NoFeatures = new LicenseFeatures();

        LicenseLoadResult LicenseLoadResult { get; }

        event EventHandler<LicenseLoadResult>? LicenseRejected;

        public LicenseFeatures CurrentLicensedFeatures => this.LicenseLoadResult.ValidLicense?.Features() ??
                                                          NoFeatures;

        /// <summary>
        /// Throws only when the current result carries an error description.
        /// </summary>
        public void ThrowIfInvalid()
        {
            var error = this.LicenseLoadResult.LicenseDescription;
            if (error != null)
            {
                throw ExceptionHelper.Traced(new ValidationException(error));
            }
        }
    }

    public class ObtainLicensedFeaturesAsService : IDisposable, ObtainLicensedFeatures, ILicenseUpdater
    {
        /// <summary>
        /// Until the first pipe callback this is the default struct. Its null status reads as
        /// valid, yet it holds no license, so features resolve to NoFeatures and ThrowIfInvalid
        /// does not throw.
        /// </summary>
        private LicenseLoadResult licenseLoadResult;
        private readonly LicenseData? fallbackLicense;
        private readonly System.Timers.Timer expirationTimer;
        private readonly LicenseKeys keys;
        private IDisposable? subscription;
        private LicensedFeaturesSourcePipe source;
        private readonly AppInstance appInstance;

        private ObtainLicensedFeaturesAsService(
            LicensedFeaturesSourcePipe source,
            string fallbackKeyPath,
            LicenseKeys keys,
            AppInstance appInstance)
        {
            this.appInstance = appInstance;
            this.source = source ?? throw new ArgumentNullException(nameof(source));
            ArgumentNullException.ThrowIfNull(fallbackKeyPath);
            this.keys = keys ?? throw new ArgumentNullException(nameof(keys));
            this.expirationTimer = new System.Timers.Timer { AutoReset = false };
            this.expirationTimer.Elapsed += this.OnExpirationTimerElapsed;
            // May be null, in which case ApplyFallbackLicense reports Missing.
            this.fallbackLicense =
                LicenseStateMachine.LoadFallbackLicense(fallbackKeyPath, keys);

            // Subscribing comes last so that callbacks find every other field already set.
            this.subscription = source.Subscribe(this.OnLicenseReceived);
        }

        public LicenseLoadResult LicenseLoadResult => this.licenseLoadResult;

        public event EventHandler<LicenseLoadResult>? LicenseRejected;

        public static async Task<ObtainLicensedFeaturesAsService> Create(
            string pipeName,
            string fallbackKeyFile,
            LicenseKeys keys,
            AppInstance appInstance)
        {
            var obtainLicensedFeaturesAsService = new ObtainLicensedFeaturesAsService(
                await LicensedFeaturesSourcePipe.Connect(pipeName, default).ConfigureAwait(false),
                fallbackKeyFile,
                keys,
                appInstance);
            return obtainLicensedFeaturesAsService;
        }

        public LicenseLoadResult LoadKey(string licenseText)
        {
            return LoadKeyFromString(licenseText, this.keys, this.appInstance);
        }

        /// <summary>
        /// Any parse failure becomes an Invalid result that carries the exception message, instead
        /// of propagating.
        /// </summary>
        public static LicenseLoadResult LoadKeyFromString(string key, LicenseKeys keys, AppInstance appInstance)
        {
            try
            {
                var license = LicenseStateMachine.ParseLicense(key, keys);
                return new LicenseLoadResult(license, appInstance);
            }
            catch (Exception ex)
            {
                return LicenseLoadResult.Error(ex.Message);
            }
        }

        /// <summary>
        /// An absent file gives Missing. A read failure gives Corrupt without its message. Parse
        /// errors are already turned into Invalid by LoadKeyFromString.
        /// </summary>
        public static LicenseLoadResult LoadKeyFromFile(string keyFilePath, LicenseKeys keys, AppInstance appInstance)
        {
            if (!File.Exists(keyFilePath))
            {
                return LicenseLoadResult.Missing();
            }

            try
            {
                string key = File.ReadAllText(keyFilePath);
                return LoadKeyFromString(key, keys, appInstance);
            }
            catch
            {
                return LicenseLoadResult.Corrupt();
            }
        }

        /// <summary>
        /// Unlike LoadKey, this lets parse and verification exceptions reach the caller, and
        /// nothing is sent if either throws.
        /// </summary>
        public async Task ChangeFromUiOrGuiAsync(string license)
        {
            if (license == null)
            {
                throw new ArgumentNullException(nameof(license));
            }

            var licenseData = LicenseStateMachine.ParseLicense(license, this.keys);
            LicenseStateMachine.VerifyLicense(licenseData, this.appInstance);
            await this.source.SendAsync(Encoding.UTF8.GetBytes(license), default).ConfigureAwait(false);
        }

        public void Dispose()
        {
            // The subscription is dropped before the source it listens to is disposed.
            DisposeHelper.DisposeOf(ref this.subscription);
            DisposeHelper.DisposeOf(ref this.source);
            this.expirationTimer.Dispose();
        }

        private void SetLicenseLoadResult(LicenseLoadResult result)
        {
            this.licenseLoadResult = result;
            // A valid result is stored without notifying anyone; only a result without a valid
            // license raises the event.
            if (result.ValidLicense == null)
            {
                this.LicenseRejected?.Invoke(this, result);
            }
        }

        private void ScheduleExpirationCheck()
        {
            if (this.licenseLoadResult.ValidLicense is TrialLicense trialLicense)
            {
                this.expirationTimer.Stop();
                // Example: a trial ending in 3 days gets a 1-day interval, and when the timer
                // fires it verifies and reschedules. An end date already past fires after 100 ms.
                // The one-day cap keeps the interval well inside the range Timer accepts.
                var span = trialLicense.ValidUntil - DateTime.Now;
                if (span <= TimeSpan.Zero)
                {
                    span = TimeSpan.FromMilliseconds(100);
                }

                if (span > TimeSpan.FromDays(1))
                {
                    span = TimeSpan.FromDays(1);
                }

                this.expirationTimer.Interval = span.TotalMilliseconds;
                this.expirationTimer.Start();
            }
            else
            {
                this.expirationTimer.Stop();
            }
        }

        private void ApplyLicense(byte[] bytes)
        {
            // UTF-8 matches the encoding ChangeFromUiOrGuiAsync uses when sending.
            var result = this.LoadKey(Encoding.UTF8.GetString(bytes));
            this.SetLicenseLoadResult(result);
            this.ScheduleExpirationCheck();
        }

        private void ApplyFallbackLicense()
        {
            var result = this.fallbackLicense != null
                ? new LicenseLoadResult(this.fallbackLicense, this.appInstance)
                : LicenseLoadResult.Missing();
            this.SetLicenseLoadResult(result);
        }

        private void OnExpirationTimerElapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            // If verification now fails, the result becomes rejected and LicenseRejected fires.
            // The timer is then stopped because ValidLicense is no longer a trial license.
            this.SetLicenseLoadResult(this.licenseLoadResult.ResetToValid());
            this.ScheduleExpirationCheck();
        }

        private void OnLicenseReceived(byte[]? bytes)
        {
            // A null payload selects the fallback license loaded at construction.
            if (bytes == null)
            {
                this.ApplyFallbackLicense();
            }
            else
            {
                this.ApplyLicense(bytes);
            }
        }
    }
}
