/*
 * Keeps a current license state in step with a key file on disk. A watcher on the default key path
 * passes each new file to OnKeyFileChanged, which decodes it as UTF-8 and parses it with the
 * supplied keys, turning any failure into an error state instead of throwing. When the file is
 * missing, the license loaded once from the fallback path is used, or an error state if that load
 * returned null. While guxbp holds a TrialLicense, a one-shot timer re-evaluates the state near
 * expiry. imodx parses and checks new content, writes it to the key path, then waits up to five
 * seconds for the watcher.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Rebex.SftpServer.Licensing;
namespace mhtpo;

public class barsi : IDisposable, krbml, qulsr
{
    mwoge currentLicense;
    vhtoc keyWatcher;
    readonly LicenseData fallbackLicense;
    readonly System.Timers.Timer trialTimer;
    readonly wwrax licenseKeys;
    readonly string keyFilePath;

    public barsi(string defaultKeyPath, string fallbackKeyPath, wwrax keys)
    {
        keyFilePath = defaultKeyPath ?? throw new ArgumentNullException(global::v.am(21162));
        if (fallbackKeyPath is null) throw new ArgumentNullException(global::v.am(21157));
        licenseKeys = keys ?? throw new ArgumentNullException(global::v.am(21173));
        // AutoReset is false, so the timer fires once; ScheduleTrialCheck restarts it after each
        // evaluation.
        trialTimer = new System.Timers.Timer { AutoReset = false };
        trialTimer.Elapsed += OnTrialTimerElapsed;
        // The fallback is read only here, so later edits to the fallback file are not picked up.
        fallbackLicense = LicenseData.TryLoad(fallbackKeyPath, keys);
        // The watcher's callbacks read licenseKeys, fallbackLicense and trialTimer, all of which
        // are assigned by this point.
        keyWatcher = new vhtoc(defaultKeyPath, true, true, OnKeyFileChanged, OnKeyFileMissing);
    }

    public event EventHandler<mwoge> yijht;

    void SetLicense(mwoge license)
    {
        currentLicense = license;
        // yijht is raised only when guxbp is null; a state with guxbp set is stored without
        // raising it.
        if (license.guxbp is not null) return;

        var ev = yijht;
        ev?.Invoke(this, license);
    }

    private mwoge ParseLicense(string content)
    {
        try
        {
            var x = LicenseData.Parse(content, licenseKeys);
            return new mwoge(x);
        }
        catch (Exception ex)
        {
            return mwoge.ljjco(ex.Message);
        }
    }

    private void ScheduleTrialCheck()
    {
        if (currentLicense.guxbp is TrialLicense trial)
        {
            trialTimer.Stop();
            var interval = trial.ValidUntil - DateTime.Now;
            // An already expired trial gets a 100 ms interval so it is re-evaluated almost at
            // once; a trial ending in three days is capped to one day and rescheduled after that
            // tick.
            if (interval <= TimeSpan.Zero) interval = TimeSpan.FromMilliseconds(100);
            if (interval > TimeSpan.FromDays(1d)) interval = TimeSpan.FromDays(1d); // timers are not very precise, keep the interval short just as a precaution
            trialTimer.Interval = interval.TotalMilliseconds;
            trialTimer.Start();
        }
        else
        {
            trialTimer.Stop();
        }
    }

    private void OnKeyFileChanged(ushwo file)
    {
        mwoge license;
        try
        {
            var content = System.Text.Encoding.UTF8.GetString(file.yeapn);
            license = ParseLicense(content);
        }
        catch (Exception ex)
        {
            license = mwoge.ljjco(ex.Message);
        }
        SetLicense(license);
        ScheduleTrialCheck();
    }

    private void OnKeyFileMissing()
    {
        // Unlike OnKeyFileChanged, this does not call ScheduleTrialCheck, so any earlier trial
        // schedule keeps running.
        var x = fallbackLicense is null ? mwoge.ljjco(global::v.am(21343)) : new mwoge(fallbackLicense);
        SetLicense(x);
    }
    public LicenseData LicenseData => currentLicense.vuiic;

    public LicenseData ValidLicense => currentLicense.guxbp;

    public async Task imodx(string p0)
    {
        if (p0 is null) throw new ArgumentNullException(global::v.am(21198));

        var x = LicenseData.Parse(p0, licenseKeys);
        x.Check(fwlyk.xsykm);
        // The wait starts before the write so the watcher's report of this change cannot be
        // missed; a TimeoutException is ignored below.
        var task = keyWatcher.zxcec(TimeSpan.FromSeconds(5));
        await File.WriteAllTextAsync(keyFilePath, p0).ConfigureAwait(false);
        try { await task.ConfigureAwait(false); } catch (TimeoutException) { }
    }

    public void Dispose()
    {
        keyWatcher?.Dispose();
        keyWatcher = null;
        trialTimer.Dispose();
    }

    private void OnTrialTimerElapsed(object sender, ElapsedEventArgs e)
    {
        var x = currentLicense.ybhtw();
        SetLicense(x);
        ScheduleTrialCheck();
    }
}
