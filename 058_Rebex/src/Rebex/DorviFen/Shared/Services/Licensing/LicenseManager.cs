/*
 * Tracks the current license status from a byte value stored in a configuration node. The
 * constructor parses a fallback license from the given text and subscribes to the node. Each
 * non-null node value is decoded as UTF-8, parsed and stored as the current result, while a null
 * value falls back to the constructor license or to no license. For trial licenses, a one-shot
 * timer re-evaluates the status near expiry and reschedules itself. TrySaveAsync validates text
 * before writing it to the node.
 */
using System;
using System.Threading.Tasks;
using Rebex.DorviFen.Common;
using Rebex.DorviFen.Common.Data.Settings;
using Rebex.SftpServer.Licensing;

namespace Rebex.DorviFen.Shared.Services.Licensing {
    public class LicenseManager : IDisposable, ILicenseManager, ILicenseStatusProvider {
        public LicenseLoadResult? LicenseLoadResult { get; private set; }

        /// <summary>
        /// Parsed once from the constructor text; when TryLoad yields null, the fallback reports no
        /// license.
        /// </summary>
        private readonly LicenseData? _license;
        /// <summary>
        /// AutoReset is off, so the timer fires once per Start; CheckLicenseValidity starts it
        /// again after each refresh.
        /// </summary>
        private readonly System.Timers.Timer _earlyLicenseExpirationTimer;
        private readonly LicenseStatusChecker _statusChecker;
        private IDisposable _licenseChangeSubscription;
        private IReadOnlyNode _configLeaf;

        public event EventHandler<LicenseLoadResult?>? LicenseStatusChanged;

        private void SetLicenseLoadResult(LicenseLoadResult result) {
            // The property is updated before any listener is notified, so handlers read the new
            // value.
            LicenseLoadResult = result;
            if(result.licenseData != null)
                return;
            LicenseStatusChanged?.Invoke(this, result);
        }

        private LicenseManager(IReadOnlyNode tree, string licenseData, LicenseStatusChecker checker) {
            _configLeaf = tree ?? throw new ArgumentNullException(nameof(tree));
            ArgumentNullException.ThrowIfNull(licenseData);
            _statusChecker = checker ?? throw new ArgumentNullException(nameof(checker));
            _earlyLicenseExpirationTimer = new System.Timers.Timer {
                AutoReset = false
            };
            _earlyLicenseExpirationTimer.Elapsed += OnLicenseExpirationTimerElapsed;
            // Parsed before subscribing so that the fallback is already set for any change
            // notification that follows.
            _license = LicenseData.TryLoad(licenseData, checker);
            _licenseChangeSubscription = tree.Subscribe<byte[]>(OnTreeValueChange);
        }

        public static async Task<LicenseManager> LoadAsync(string path, string licenseData, LicenseStatusChecker checker) {
            var node = await IReadOnlyNode.OpenAsync(path).ConfigureAwait(false);
            return new LicenseManager(node, licenseData, checker);
        }

        /// <summary>
        /// Parses license data and tests whether it is valid
        /// </summary>
        /// <param name="data">License data</param>
        /// <returns>Result of the load operation</returns>
        public LicenseLoadResult Check(string data) => Check(data, _statusChecker);

        /// <summary>
        /// Any exception from Parse becomes an error result carrying its message, so callers get a
        /// result instead of an exception.
        /// </summary>
        public static LicenseLoadResult Check(string data, LicenseStatusChecker checker) {
            try {
                var license = LicenseData.Parse(data, checker);
                return new LicenseLoadResult(license);
            }
            catch(Exception ex) {
                return LicenseLoadResult.FromError(ex.Message);
            }
        }

        private void CheckLicenseValidity() {
            var lic = LicenseLoadResult?.licenseData as TrialLicense;
            if(lic != null) {
                //Sets up a timer to invoke license check at the moment the license should expire
                _earlyLicenseExpirationTimer.Stop();
                //Calculate time until license expiration
                TimeSpan timeUntilExpiration = lic.ValidUntil - DateTime.Now;
                //In case the time already expired
                if(timeUntilExpiration <= TimeSpan.Zero)
                    timeUntilExpiration = TimeSpan.FromMilliseconds(100);
                //In case the time until expiration is too long
                if(timeUntilExpiration > TimeSpan.FromDays(1))
                    timeUntilExpiration = TimeSpan.FromDays(1);
                _earlyLicenseExpirationTimer.Interval = timeUntilExpiration.TotalMilliseconds;
                _earlyLicenseExpirationTimer.Start();
                return;
            }
            // A missing result or a non-trial license stops any pending timer.
            _earlyLicenseExpirationTimer.Stop();
        }

        private void OnLicenseChange(byte[] data) {
            // The node bytes hold the license as UTF-8 text; a parse failure is stored as an error
            // result rather than thrown.
            LicenseLoadResult result = Check(System.Text.Encoding.UTF8.GetString(data));
            SetLicenseLoadResult(result);
            CheckLicenseValidity();
            return;
        }

        private void LicenseFallback() {
            if(_license != null)
                SetLicenseLoadResult(new LicenseLoadResult(_license));
            else
                SetLicenseLoadResult(LicenseLoadResult.NoLicense());
        }

        public async Task TrySaveAsync(string content) {
            if(content is null)
                throw new ArgumentNullException(nameof(content));
            // Parse and Check both run before the write, so an exception from either leaves the
            // stored node value unchanged.
            LicenseData.Parse(content, _statusChecker).Check(LicenseCheckType.SftpServerWindows);
            await _configLeaf.SetValueAsync(System.Text.Encoding.UTF8.GetBytes(content)).ConfigureAwait(false);
            return;
        }

        public void Dispose() {
            // The subscription is released before the node it listens to.
            DisposeHelper.DisposeAndNull(ref _licenseChangeSubscription);
            DisposeHelper.DisposeAndNull(ref _configLeaf);
            _earlyLicenseExpirationTimer.Dispose();
        }

        private void OnLicenseExpirationTimerElapsed(object? sender, System.Timers.ElapsedEventArgs e) {
            // The timer is only started while the current result holds a trial license, so the
            // result is non-null here.
            LicenseLoadResult result = this.LicenseLoadResult!.RefreshStatus();
            SetLicenseLoadResult(result);
            CheckLicenseValidity();
        }

        private void OnTreeValueChange(byte[] data) {
            // A null value means no license is stored in the node.
            if(data is not null) {
                OnLicenseChange(data);
                return;
            }

            LicenseFallback();
        }
    }
}
