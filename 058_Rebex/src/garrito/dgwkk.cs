using Rebex.SftpServer.Licensing;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Timers;

namespace garrito
{
    public class dgwkk : IDisposable, fxpgs, cjuja
    {
        /// <summary>
        /// Fallback license.
        /// </summary>
        private readonly LicenseData fallbackLicense;

        /// <summary>
        /// License expiration timer.
        /// </summary>
        private readonly Timer expirationTimer;

        private readonly nclvm keys;

        private readonly string defaultKeyPath;

        private rgprq state;
        private zcssd watcher;

        /// <summary>
        /// Gets current license.
        /// </summary>
        public LicenseData LicenseData => this.state.gbubb;

        /// <summary>
        /// Gets last valid license. Returns <c>null</c> if no valid license is found.
        /// </summary>
        public LicenseData ValidLicense => this.state.sgbgl;

        /// <summary>
        /// Gets or sets the event handler called when license status has been updated.
        /// </summary>
        public event EventHandler<rgprq> lgriu;

        /// <summary>
        /// Initializes a new instance of the <see cref="dgwkk"/> class.
        /// </summary>
        /// <param name="defaultKeyPath">File path to "hot" license key.</param>
        /// <param name="fallbackKeyPath">File path to "cold" license key.</param>
        /// <param name="keys">Public and optionally private key for validating the license.</param>
        public dgwkk(string defaultKeyPath, string fallbackKeyPath, nclvm keys)
        {
            // Both key paths are required even though only the default path is kept; the fallback
            // path is read once below and never again.
            this.defaultKeyPath = defaultKeyPath ?? throw new ArgumentNullException(m.ac(20703));
            if (fallbackKeyPath == null) throw new ArgumentNullException(m.ac(20716));
            this.keys = keys ?? throw new ArgumentNullException(m.ac(20732));

            // One-shot timer: each elapse recomputes the next interval itself, so a stale interval
            // is never reused.
            this.expirationTimer = new Timer
            {
                AutoReset = false
            };
            this.expirationTimer.Elapsed += this.OnExpirationTimerElapsed;

            // Loaded once at construction; later edits to the fallback key file are not seen by
            // this instance.
            this.fallbackLicense = Rebex.SftpServer.Licensing.LicenseData.TryLoad(fallbackKeyPath, keys);

            // Created last so its callbacks can only run once the timer, keys and fallback license
            // are all in place.
            this.watcher = new zcssd(defaultKeyPath, true, true, this.OnLicenseFileChanged, this.LoadFallbackLicense);
        }

        /// <summary>
        /// Raises <see cref="lgriu"/> when license state has been updated.
        /// </summary>
        /// <param name="newState">Updated license state.</param>
        private void OnStateChanged(rgprq newState)
        {
            // The state is stored before the check below, so LicenseData and ValidLicense reflect
            // every update even when no event is raised.
            this.state = newState;

            // Subscribers are notified only when the new state holds no valid license.
            if (newState.sgbgl != null) return;

            this.lgriu?.Invoke(this, newState);
        }

        /// <summary>
        /// Deserializes and verifies new license.
        /// </summary>
        /// <param name="serialized">The serialized license.</param>
        /// <returns>License state.</returns>
        private rgprq ParseLicense(string serialized)
        {
            try
            {
                LicenseData license = LicenseData.Parse(serialized, this.keys);
                return new rgprq(license);
            }
            catch (Exception e)
            {
                // A parse or verification failure becomes an invalid state carrying the message
                // instead of an exception, so a bad key file never escapes the watcher callback.
                return rgprq.jkbvu(e.Message);
            }
        }

        /// <summary>
        /// Calculates and sets expiration timer if trial license is being used.
        /// </summary>
        private void UpdateExpirationTimer()
        {
            // Only a trial license needs a timer, because expiry must be re-checked while running;
            // every other state stops it.
            if (this.state.sgbgl is TrialLicense tl)
            {
                this.expirationTimer.Stop();

                // calculate the time the license is active
                var t = tl.ValidUntil - DateTime.Now;

                // Make sure the timeout is not negative and adjust to a valid value in case the 
                // expiration just happened (e.g. when used license was higher and computer clock 
                // was changed meanwhile).
                if (t <= TimeSpan.Zero) t = TimeSpan.FromMilliseconds(100);

                // trial version only waits 24 hours at a time, because the timer may overflow
                if (t > TimeSpan.FromDays(1)) t = TimeSpan.FromDays(1);

                // Example: a trial valid for another 3 days is checked after 1 day, then again
                // after the next day, and so on; one already expired is re-checked after 100 ms.
                this.expirationTimer.Interval = t.TotalMilliseconds;
                this.expirationTimer.Start();
                return;
            }

            this.expirationTimer.Stop();
        }

        /// <summary>
        /// Updates the license state from the changed license key file
        /// and restarts the expiration timer.
        /// </summary>
        /// <param name="change">The changed license key file.</param>
        private void OnLicenseFileChanged(ijvmf change)
        {
            rgprq s;
            try
            {
                // The outer catch covers decoding and anything else that ParseLicense does not
                // convert itself.
                s = this.ParseLicense(Encoding.UTF8.GetString(change.spjyx));
            }
            catch (Exception e)
            {
                s = rgprq.jkbvu(e.Message);
            }
            this.OnStateChanged(s);
            // Runs after the state update because it reads the new state's valid license.
            this.UpdateExpirationTimer();
        }

        /// <summary>
        /// Updates current license status from the fallback license.
        /// </summary>
        private void LoadFallbackLicense()
        {
            // With no saved fallback license the state becomes invalid with a fixed message
            // instead of staying unset.
            rgprq s = fallbackLicense != null ? new rgprq(fallbackLicense) : rgprq.jkbvu(m.ac(20618));
            this.OnStateChanged(s);
        }

        /// <summary>
        /// Saves client program's license key to license storage file.
        /// </summary>
        /// <param name="serialized">Serialized license key.</param>
        /// <returns>An awaitable task.</returns>
        public async Task dryce(string serialized)
        {
            if (serialized == null) throw new ArgumentNullException(m.ac(20731));

            // Parsing and the Check against the product version throw before anything is written,
            // so a rejected key never replaces the current file.
            var license = LicenseData.Parse(serialized, this.keys);
            license.Check(uoodn.fvyft);

            // The wait is started before the write so the change caused by that write is not
            // missed.
            var getLocal = this.watcher.gxlkc(TimeSpan.FromSeconds(5));

            await File.WriteAllTextAsync(this.defaultKeyPath, serialized).ConfigureAwait(false);

            try
            {
                // A timeout is ignored: the key is already on disk and the watcher can still pick
                // it up later.
                await getLocal.ConfigureAwait(false);
            }
            catch (TimeoutException)
            {
               // nop
            }
        }

        /// <summary>
        /// Disposes the license and cancels notification task if any.
        /// </summary>
        public void Dispose()
        {
            // Nulled after disposal so a second Dispose call does not dispose the watcher again.
            watcher?.Dispose();
            watcher = null;

            expirationTimer.Dispose();
        }

        /// <summary>
        /// Checks current license status.
        /// </summary>
        private void OnExpirationTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Re-evaluates the existing state rather than re-reading the key file.
            rgprq s = state.scgvn();
            OnStateChanged(s);

            // Required because the timer does not restart on its own.
            UpdateExpirationTimer(); // restart the timer
        }
    }
}
