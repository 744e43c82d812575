using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace qdhhk
{
	/// <summary>
	/// Server license, kept up to date from a subscribed license source.
	/// If no license data is published, the bundled license is used.
	/// </summary>
	public class luxxa : IDisposable, tasnz, ybfhq
	{
		#region Fields

		private fngpu _status;
		private readonly Rebex.SftpServer.Licensing.LicenseData _resourceLicense;

		// Regularly recheck validity, especially when approaching TrialLicense.ValidUntil timestamp.
		private readonly System.Timers.Timer _revalidationTimer;

		readonly nzowo _logger;

		readonly string _path;
		IDisposable _subscription;
		xcjvy _subscriber;  // injected

		#endregion

		#region ctor

		private luxxa(string path, xcjvy subscriber, string key, nzowo logger)
		{
			_subscriber = subscriber ?? throw new ArgumentNullException(nameof(subscriber));
			if (key == null) throw new ArgumentNullException(nameof(key));
			_path = path ?? throw new ArgumentNullException(nameof(path));
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));

			// One-shot timer; UpdateRevalidationTimer re-arms it after each status change or
			// elapsed check.
			_revalidationTimer = new System.Timers.Timer { AutoReset = false };
			_revalidationTimer.Elapsed += this.OnRevalidationTimerElapsed;

			_resourceLicense = Rebex.SftpServer.Licensing.LicenseData.TryLoad(key, logger);
			// Subscribed last, so callbacks only see a fully built instance with the resource
			// license already loaded.
			_subscription = subscriber.Subscribe(this.OnDataReceived);
		}

		/// <summary>
		/// Opens the license source, loads server's own license, initializes parameters.
		/// </summary>
		public static async Task<luxxa> wpqqv(string path, string key, nzowo logger)
		{
			var subscriber = await xcjvy.zkmyn(path).ConfigureAwait(false);
			var storage = new luxxa(path, subscriber, key, logger);
			return storage;
		}

		#endregion

		#region Public methods & properties

		/// <inheritdoc/>
		public event EventHandler<fngpu> rwiwq;

		private void SetStatus(fngpu status)
		{
			_status = status;
			// Status is always stored, but the event is raised only when it carries a valid
			// license.
			if (status.yxxwt == null)
				return;

			rwiwq?.Invoke(this, status);
		}

		void OnDataReceived(byte[] bytes)
		{
			// Null data means nothing is published; fall back to the bundled license.
			if (bytes == null)
				ApplyResourceLicense();
			else
				ApplyData(bytes);
		}

		private void ApplyData(byte[] bytes)
		{
			fngpu status;
			try
			{
				status = ParseStatus(Encoding.UTF8.GetString(bytes));
			}
			catch (Exception exc)
			{
				status = fngpu.xhkgd(exc.Message);
			}

			// Update the status and raise the event.
			SetStatus(status);
			UpdateRevalidationTimer();
		}

		/// <inheritdoc/>
		public Rebex.SftpServer.Licensing.LicenseData LicenseData => _status.ucwcb;

		/// <inheritdoc/>
		public Rebex.SftpServer.Licensing.LicenseData ValidLicense => _status.yxxwt;

		/// <inheritdoc/>
		public async Task dpvfo(string newValue)
		{
			if (newValue == null) throw new ArgumentNullException(nameof(newValue));

			// Validate the license before publishing it.
			var license = Rebex.SftpServer.Licensing.LicenseData.Parse(newValue, _logger);

			// Rejects a license that fails the check before any bytes are sent to the source.
			license.Check(uhcjd.xwole);

			var bytes = Encoding.UTF8.GetBytes(newValue);
			await prgqs.wrojb(_subscriber, bytes, default).ConfigureAwait(false);
		}

		public void Dispose()
		{
			// Subscription released before the subscriber, so no callback arrives from a released
			// source.
			tnmow.qupmw(ref _subscription);

			tnmow.qupmw(ref _subscriber);

			_revalidationTimer.Dispose();
		}

		void OnRevalidationTimerElapsed(object? sender, System.Timers.ElapsedEventArgs e)
		{
			// Re-evaluates the current status, so an expired trial can drop its valid license.
			var newValue = _status.aykyf();
			SetStatus(newValue);
			UpdateRevalidationTimer();
		}

		private fngpu ParseStatus(string text)
		{
			try
			{
				var license = Rebex.SftpServer.Licensing.LicenseData.Parse(text, _logger);
				return new fngpu(license);
			}
			catch (Exception exc)
			{
				return fngpu.xhkgd(exc.Message);
			}
		}

		/// <summary>
		/// Configures the revalidation timer, according to the latest <see cref="_status"/>.
		/// </summary>
		private void UpdateRevalidationTimer()
		{
			var trial = _status.yxxwt as Rebex.SftpServer.Licensing.TrialLicense;
			if (trial != null)
			{
				// If evaluation, re-check trial license.
				_revalidationTimer.Stop();
				// Time left until the trial ends, clamped below: an already-expired trial still
				// rechecks after 100 ms, so the status can change at expiry.
				var interval = trial.ValidUntil - DateTime.Now;
				if (interval <= TimeSpan.Zero)
					interval = TimeSpan.FromMilliseconds(100);  // the minimum

				// Capped at one day, so a trial 30 days from expiry is rechecked daily rather than
				// armed once for 30 days.
				if (interval > TimeSpan.FromDays(1))
					interval = TimeSpan.FromDays(1);

				_revalidationTimer.Interval = interval.TotalMilliseconds;
				_revalidationTimer.Start();
			}
			else
			{
				_revalidationTimer.Stop();  // timer can ran even when no longer needed..
			}
		}

		private void ApplyResourceLicense()
		{
			var snapshot = _resourceLicense;
			// With no bundled license the status becomes an error with the EmptyLicense message.
			var status = snapshot != null ? new fngpu(snapshot) : fngpu.xhkgd(Strings.GetString("EmptyLicense"));
			// The revalidation timer is not updated here, so it keeps its previous state.
			SetStatus(status);
		}
		#endregion
	}
}
