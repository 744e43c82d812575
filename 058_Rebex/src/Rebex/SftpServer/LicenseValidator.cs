/*
 * Holds the server's current license state. A file-reloading helper reports each load or failed
 * load of the license file. The file content is parsed into a validation result, and a failed load
 * falls back to the preconfigured license. After each update the process may exit with the
 * invalid-license code, and a one-shot timer re-checks trial licenses shortly after every
 * midnight. New license text is validated before it is written, and a reload is then awaited for
 * up to five seconds.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.SftpServer.Licensing;
using Serilog;

namespace Rebex.SftpServer
{
    public class LicenseValidator : IDisposable, ILicenseValidator, ILicenseAccessor
    {
        private ReloadingLicense _reloadingLicenses;

        private readonly LicenseData? _preconfiguredLicense;

        private readonly System.Timers.Timer _trialExpirationTimer;

        public bool QuitOnLicenseLoss { get; set; } = false;

        public LicenseValidator()
        {
            // With AutoReset false each Elapsed fires once, and RestartTimer re-arms it after
            // every check.
            _trialExpirationTimer = new System.Timers.Timer { AutoReset = false };
            _trialExpirationTimer.Elapsed += TrialExpirationTimerHandler;

            _preconfiguredLicense = LicenseData.TryLoad(SftpServerPaths.PreconfiguredLicenseFilePath);

            // The callbacks replace _validation. QuitOnLicenseLoss can only be set after
            // construction, so any callback run inside this constructor cannot exit the process.
            _reloadingLicenses = new ReloadingLicense(SftpServerPaths.LicenseFilePath,
                shouldCatchFilesystemException: true, callSynchronizeInitially: true,
                initializedSuccessfuly: LicenseFileLoadedSuccessfuly,
                tryCatch: LicenseFileFailedLoad);
        }

        private ValidationResult _validation;
        public LicenseData? LicenseData => _validation.LatestData;
        public LicenseData? ValidLicense => _validation.ValidData;

        private void QuitProgram()
        {
            // Exits only when no valid license is present and QuitOnLicenseLoss has been switched
            // on.
            if (ValidLicense != null || QuitOnLicenseLoss == false)
                return;

            Log.Fatal(_validation.InvalidReason);
            Environment.Exit(SftpServerConst.ExitCodeInvalidLicense);
        }

        /// <summary>
        /// Turns any parse exception into an invalid result carrying the exception message, so the
        /// load callbacks do not throw.
        /// </summary>
        private static ValidationResult Parse(string licenseContent)
        {
            try
            {
                var license = LicenseData.Parse(licenseContent);
                return new ValidationResult(license);
            }
            catch (Exception ex)
            {
                return ValidationResult.Invalid(ex.Message);
            }
        }

        /// <summary>
        /// Builds a fresh validation result from the latest data, then may exit and re-arms the
        /// timer for the next night.
        /// </summary>
        private void TrialExpirationTimerHandler(object? sender, System.Timers.ElapsedEventArgs e)
        {
            var latestLicense = LicenseData;

            // check the license again, the trial might have expired
            if (latestLicense != null)
                _validation = new ValidationResult(latestLicense);

            QuitProgram();
            RestartTimer();
        }

        private void RestartTimer()
        {
            if (ValidLicense is TrialLicense)
            {
                // check again shortly after midnight
                const int minutesAfterMidnight = 10;
                var expirationWatch = TimeSpan.FromMinutes(minutesAfterMidnight);
                _trialExpirationTimer.Stop();
                // Example: at 22:00 the interval is 2 h 10 min, or 7,800,000 ms, so the next check
                // runs at 00:10.
                _trialExpirationTimer.Interval = DateTime.Today.AddDays(1).Add(expirationWatch)
                    .Subtract(DateTime.Now).TotalMilliseconds;
                _trialExpirationTimer.Start();
            }
            else
            {
                // not a trial license, stop the timer
                _trialExpirationTimer.Stop();
            }
        }

        private void LicenseFileLoadedSuccessfuly(LicenseFileContent licenseContent)
        {
            try
            {
                _validation = Parse(System.Text.Encoding.UTF8.GetString(licenseContent.Content));
            }
            catch (Exception ex)
            {
                _validation = ValidationResult.Invalid(ex.Message);
            }

            QuitProgram();
            RestartTimer();
        }

        private void LicenseFileFailedLoad()
        {
            // Without a readable license file, the preconfigured license loaded at construction is
            // used if one was found.
            _validation = _preconfiguredLicense != null ? new ValidationResult(_preconfiguredLicense) : ValidationResult.Invalid("License file was not found - get one at https://rebex.net/pritemex-sftp-server");
            QuitProgram();
        }

        public async Task CreateOrUpdateLicenseFile(string licenseContent)
        {
            if (licenseContent is null) throw new ArgumentNullException(nameof(licenseContent));

            // make sure the content is OK
            var license = LicenseData.Parse(licenseContent);
            // Parse or Check throw for unacceptable content, so the file on disk is never
            // overwritten with it.
            license.Check(SftpServerConst.AppMinEditionVersion);

            // the file watcher just might miss any changes to the file by the write below, so lets do it manually
            var notifyReloadWithoutDependingOnWatcher = _reloadingLicenses.DoSynchronizeIfNotLocked(TimeSpan.FromSeconds(5));

            await File.WriteAllTextAsync(SftpServerPaths.LicenseFilePath, licenseContent).ConfigureAwait(false);
            try
            {
                await notifyReloadWithoutDependingOnWatcher.ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
                // so that the license update can return
                // if we missed the change, the file watcher will note a change and notify
            }
        }

        public void Dispose()
        {
            if (_reloadingLicenses is not null)
            {
                _reloadingLicenses.Dispose();
            }

            // Nulling the reference makes a second Dispose skip the reloader.
            _reloadingLicenses = null!;

            _trialExpirationTimer.Dispose();
        }
    }
}
