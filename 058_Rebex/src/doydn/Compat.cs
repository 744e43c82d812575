/*
 * Starts, watches and ends Windows processes, and adds helpers for server accounts, SSH host keys,
 * shell settings and default settings. kzsie.znpsa picks one of three Win32 creation calls and
 * returns the process information. hcjvc takes that information, assigns the process to a job and
 * signals its exit code once through a task, a blocking wait and a callback. nnjct turns Win32 and
 * HRESULT failures into exceptions for the rest of the file. nzpcj loads private keys from files
 * or directories and logs each outcome, and slhdm holds default values and validation patterns.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace doydn
{
    /// <summary>
    /// Owns a process and its main thread handle until disposed. It signals the process exit once,
    /// whether the thread pool wait fires or the exit is found at construction. The exited,
    /// handlesClosed and disposed flags are ints so that Interlocked.Exchange can make each
    /// transition happen only once across threads.
    /// </summary>
    public sealed class hcjvc : IDisposable
    {
        private readonly nint processHandle;
        private readonly nint threadHandle;
        private readonly TaskCompletionSource<uint> exitCompletion = new TaskCompletionSource<uint>();
        private int exited;
        private Action<uint> onExited;
        private int handlesClosed;
        private int disposed;
        private System.Threading.RegisteredWaitHandle registeredWait;
        private System.Threading.WaitHandle waitHandle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private uint? processExitCode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly int processId;

        /// <summary>
        /// When ownsHandles is false, the handles in pi are duplicated, so the caller keeps its own
        /// and this object closes only its copies. The process handle then goes to dtyij on the
        /// given job, or on qkewu.befnu when job is null. After that the exit wait is registered.
        /// </summary>
        public hcjvc(ebjxs.lmlpr pi, bool ownsHandles, Action<uint> onProcessExited, qkewu job = null)
        {
            if (ownsHandles)
            {
                processHandle = pi.tphmn;
                threadHandle = pi.evfgh;
            }
            else
            {
                nint hProcess = ebjxs.qvfzx.GetCurrentProcess();
                ebjxs.qvfzx.DuplicateHandle(hProcess, pi.tphmn, hProcess, out processHandle, 0, false, ebjxs.bmcfj.dhifw);
                ebjxs.qvfzx.DuplicateHandle(hProcess, pi.evfgh, hProcess, out threadHandle, 0, false, ebjxs.bmcfj.dhifw);
            }

            (job ?? qkewu.befnu).dtyij(processHandle);
            processId = pi.clkga;
            onExited = onProcessExited;

            waitHandle = new hvnat(processHandle);
            // The wait uses an infinite timeout (-1) and executeOnlyOnce true, so OnProcessExited
            // runs at most once from the pool.
            registeredWait = System.Threading.ThreadPool.RegisterWaitForSingleObject(waitHandle, OnProcessExited, null, -1, true);

            // check if the process is already terminated
            nnjct.bkpik(ebjxs.qvfzx.GetExitCodeProcess(processHandle, out var exitCode));
            // The wait is registered before this check, so an exit in between still raises the
            // callback. The exited flag in OnProcessExited makes the second call a no-op.
            if (exitCode != 259) // STILL_ACTIVE
                OnProcessExited(null, false);
        }

        /// <summary>
        /// The finalizer only closes handles, which still ends a running process through ijnxx. It
        /// does not wait or unregister, because other managed objects may already be finalized.
        /// </summary>
        ~hcjvc()
        {
            DisposeCore(false);
        }

        /// <summary>
        /// Null until OnProcessExited records the exit code.
        /// </summary>
        public uint? udlll
        {
            get { return processExitCode; }
            private set { processExitCode = value; }
        }

        public int kpaez => processId;

        /// <summary>
        /// Returns the raw process handle, which stays owned by this object and is closed on
        /// disposal.
        /// </summary>
        public nint lkvoq()
        {
            ThrowIfDisposed();
            return processHandle;
        }

        public void Dispose()
        {
            DisposeCore(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Kills the process if it has not exited, then blocks until the process handle is
        /// signaled.
        /// </summary>
        public void xruyu()
        {
            ThrowIfDisposed();
            ijnxx();
            waitHandle.WaitOne();
        }

        /// <summary>
        /// Skipped once the exit has been recorded. It doesn't check disposal, because CloseHandles
        /// calls it during teardown.
        /// </summary>
        public void ijnxx()
        {
            if (exited != 0) return;
            ebjxs.qvfzx.TerminateProcess(processHandle, 0xfffffc18);
        }

        /// <summary>
        /// Blocks with no timeout, so it returns true only after the process ends.
        /// </summary>
        public bool hjcej()
        {
            ThrowIfDisposed();
            return waitHandle.WaitOne();
        }

        /// <summary>
        /// The task completes only when exitCompletion gets a result in OnProcessExited, and the
        /// exit code is dropped in favor of true.
        /// </summary>
        public System.Threading.Tasks.Task<bool> hgyzo()
        {
            ThrowIfDisposed();
            return exitCompletion.Task.ContinueWith(task => true);
        }

        private void ThrowIfDisposed()
        {
            if (disposed == 1) throw new ObjectDisposedException(u.al(16411));
        }

        /// <summary>
        /// A managed dispose runs once: it ends the process, waits for exit, unregisters the pool
        /// wait and then closes handles. That order keeps the callback from reading a closed
        /// handle.
        /// </summary>
        private void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                if (Interlocked.Exchange(ref disposed, 1) == 0)
                {
                    ijnxx();
                    waitHandle.WaitOne();
                    UnregisterWait();
                    CloseHandles();
                }
            }
            else
            {
                CloseHandles();
            }
        }

        /// <summary>
        /// Runs from the thread pool or from the constructor. It returns early if handles are
        /// closed, because GetExitCodeProcess would then get an invalid handle. It also returns if
        /// the exit was already handled or the object is disposed. In the disposed case the exit
        /// code and task are left unset.
        /// </summary>
        private void OnProcessExited(object state, bool timedOut)
        {
            if (handlesClosed != 0) return;

            if (!ebjxs.qvfzx.GetExitCodeProcess(processHandle, out uint num)) throw urwnf.lohlt(new System.ComponentModel.Win32Exception());
            if (Interlocked.Exchange(ref exited, 1) != 0 || disposed != 0) return;

            udlll = num;
            exitCompletion.SetResult(num);

            onExited?.Invoke(num);
            // The callback is cleared after one use, so the delegate is not kept alive by this
            // object.
            onExited = null;
        }

        /// <summary>
        /// Exchange to null makes a repeated call skip Unregister, and rpmmu then receives the wait
        /// handle by reference.
        /// </summary>
        private void UnregisterWait()
        {
            var wait = Interlocked.Exchange(ref registeredWait, null);
            wait?.Unregister(waitHandle);
            fccyr.rpmmu(ref waitHandle);
        }

        private void CloseHandles()
        {
            // The flag guards against a double close when Dispose and the finalizer both reach
            // this method.
            if (Interlocked.Exchange(ref handlesClosed, 1) != 0) return;
            ijnxx();
            ebjxs.qvfzx.CloseHandle(processHandle);
            ebjxs.qvfzx.CloseHandle(threadHandle);
        }
    }
    public static class kzsie
    {
        /// <summary>
        /// Builds the creation flags, then picks the first path that applies: logon credentials
        /// (kpgow), then a token (cgzxp), then a plain CreateProcess. With a handle list (vzfqr
        /// non-null) the flags are 0x00080000 | 0 = 0x00080000. Without one they are 0 | 0x08000000
        /// = 0x08000000. The handle list is attached to startupInfo before any path is chosen.
        /// </summary>
        public static ebjxs.lmlpr znpsa(ref ebjxs.caktw startupInfo, urckp options)
        {
            bool extendedStartupInfo = false;
            bool hasHandleList = false;
            if (options.vzfqr != null)
            {
                SetHandleList(ref startupInfo, options.vzfqr);
                extendedStartupInfo = true;
                hasHandleList = true;
            }
            var flags = (ebjxs.msqba)((extendedStartupInfo ? 0x00080000 : 0) | (hasHandleList ? 0 : 0x08000000));
            if (options.kpgow != null)
            {
                // The logon path cannot run without jdiin, so that case fails before any Win32
                // call.
                if (options.jdiin == null) throw new InvalidOperationException(u.al(16389));
                return CreateWithLogon(ref startupInfo, options, flags);
            }
            if (options.cgzxp != null)
            {
                // The token path calls uyyxm.bqywh before CreateProcessWithTokenW.
                uyyxm.bqywh();
                return CreateWithToken(ref startupInfo, options, flags);
            }
            return CreateDirect(ref startupInfo, options, flags);
        }

        /// <summary>
        /// Uses the usual two-call pattern: a first call with a null buffer only reports the needed
        /// size, so success or a zero size there means the size query failed. The buffer from
        /// AllocHGlobal is kept in startupInfo.iwlms, where the creation calls read it.
        /// </summary>
        private static void InitializeAttributeList(ref ebjxs.caktw startupInfo, int attributeCount)
        {
            nint size = nint.Zero;
            if (ebjxs.qvfzx.InitializeProcThreadAttributeList(nint.Zero, attributeCount, 0, ref size)) // results in expected ERROR_INSUFFICIENT_BUFFER
                throw new InvalidOperationException(u.al(16494));
            if (size == nint.Zero)
                throw new InvalidOperationException(u.al(16564));
            startupInfo.iwlms = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            nnjct.bkpik(ebjxs.qvfzx.InitializeProcThreadAttributeList(startupInfo.iwlms, attributeCount, 0, ref size));
        }

        private static void SetHandleList(ref ebjxs.caktw startupInfo, ehuwg handles)
        {
            InitializeAttributeList(ref startupInfo, 1);
            // Writes the only attribute of a list built for one entry, at index 0.
            nnjct.bkpik(ebjxs.qvfzx.UpdateProcThreadAttribute(startupInfo.iwlms, 0, (nint)0x20002, handles.DangerousGetHandle(), // send the inner pointer
                (nint)nint.Size, // and explicitly specify its size
                nint.Zero, nint.Zero));
        }

        /// <summary>
        /// Passes rjsoz as the application name and njoca as the command line, with null turned
        /// into an empty string. cgset is the current directory, and the second argument (logon
        /// flags) is 0.
        /// </summary>
        private static ebjxs.lmlpr CreateWithToken(ref ebjxs.caktw startupInfo, urckp options, ebjxs.msqba flags)
        {
            ebjxs.lmlpr pi;
            nnjct.bkpik(ebjxs.dkyct.CreateProcessWithTokenW(options.cgzxp, 0, options.rjsoz, options.njoca ?? "", flags, nint.Zero, options.cgset, ref startupInfo,
                out pi));
            return pi;
        }

        /// <summary>
        /// Unlike the other two paths, this call passes true for handle inheritance and null
        /// process and thread security attributes.
        /// </summary>
        private static ebjxs.lmlpr CreateDirect(ref ebjxs.caktw startupInfo, urckp options, ebjxs.msqba flags)
        {
            ebjxs.lmlpr pi;
            nnjct.bkpik(ebjxs.qvfzx.CreateProcess(options.rjsoz, options.njoca ?? "",
                nint.Zero, nint.Zero, true, flags,
                nint.Zero, options.cgset, ref startupInfo,
                out pi));
            return pi;
        }

        /// <summary>
        /// The first three arguments fill the user name, domain and password slots of
        /// CreateProcessWithLogonW, and the logon flags use the default qkycj value.
        /// </summary>
        private static ebjxs.lmlpr CreateWithLogon(ref ebjxs.caktw startupInfo, urckp options, ebjxs.msqba flags)
        {
            ebjxs.lmlpr pi;
            nnjct.bkpik(ebjxs.dkyct.CreateProcessWithLogonW(options.kpgow.sabks, options.kpgow.wjqsp, options.jdiin,
                default(ebjxs.qkycj),
                options.rjsoz, options.njoca ?? "", flags,
                nint.Zero, options.cgset, ref startupInfo,
                out pi));
            return pi;
        }
    }
    /// <summary>
    /// Decides whether a user may be served, based on whether the host process runs as the account
    /// in zjqlb.xhgha.
    /// </summary>
    public class ihgef : aspvp
    {
        private readonly bool allowSystemAccount;
        private readonly zjqlb hostProcessUser;

        public ihgef(bool allowSystemAccount, zjqlb hostProcessUser)
        {
            this.allowSystemAccount = allowSystemAccount;
            this.hostProcessUser = hostProcessUser ?? throw new ArgumentNullException(u.al(16628));
        }

        /// <summary>
        /// True unless the host user's hueai equals that of zjqlb.xhgha and allowSystemAccount is
        /// false.
        /// </summary>
        public bool ceoav
        {
            get
            {
                qtiwc.buram();
                return allowSystemAccount || hostProcessUser.hueai != zjqlb.xhgha.hueai;
            }
        }

        /// <summary>
        /// A null user gets the same answer as ceoav. A user whose hueai differs from the host's is
        /// refused. For example, with host and user both matching xhgha and allowSystemAccount
        /// false, the result is false.
        /// </summary>
        public bool jhrim(psedb context, zjqlb user)
        {
            qtiwc.buram();
            if (user == null) return allowSystemAccount || hostProcessUser.hueai != zjqlb.xhgha.hueai;
            if (user.hueai != hostProcessUser.hueai) return false;
            return ceoav;
        }
    }
    /// <summary>
    /// A WaitHandle over a duplicate of the process handle, so disposing it closes only the copy
    /// and leaves the caller's handle open.
    /// </summary>
    internal class hvnat : System.Threading.WaitHandle
    {
        internal hvnat(Microsoft.Win32.SafeHandles.SafeProcessHandle processHandle)
        {
            nnjct.bkpik(ebjxs.qvfzx.DuplicateHandle(System.Diagnostics.Process.GetCurrentProcess().SafeHandle, processHandle, System.Diagnostics.Process.GetCurrentProcess().SafeHandle, out var safeWaitHandle, 0, false, ebjxs.bmcfj.dhifw));
            SafeWaitHandle = safeWaitHandle;
        }

        public hvnat(nint hProcess)
        {
            nnjct.bkpik(ebjxs.qvfzx.DuplicateHandle(System.Diagnostics.Process.GetCurrentProcess().Handle, hProcess, System.Diagnostics.Process.GetCurrentProcess().Handle, out var safeWaitHandle, 0, false, ebjxs.bmcfj.dhifw));
            SafeWaitHandle = safeWaitHandle;
        }
    }
    /// <summary>
    /// Turns Win32 and COM failure results into exceptions.
    /// </summary>
    public static class nnjct
    {
        /// <summary>
        /// Any nonzero value, including success codes such as S_FALSE (1), throws.
        /// </summary>
        public static void iwayt(this uint hresult)
        {
            if (hresult != 0) throw System.Runtime.InteropServices.Marshal.GetExceptionForHR((int) hresult);
        }

        public static void urxro(this ebjxs.hslkn result)
        {
            result.vpqjg.iwayt();
        }

        /// <summary>
        /// The parameterless Win32Exception reads the last Win32 error, so this must be called
        /// straight after the failing API call.
        /// </summary>
        public static void bkpik(this bool success)
        {
            if (!success) throw new System.ComponentModel.Win32Exception();
        }
    }
    /// <summary>
    /// Collects private keys from files and directories and logs each load, duplicate or failure
    /// through virtual hooks that subclasses may override.
    /// </summary>
    public class nzpcj : sihhr
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Serilog.ILogger logger = Serilog.Log.Logger;

        private readonly System.Collections.Generic.List<Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation>
            keys = new System.Collections.Generic.List<Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation>();

        public nzpcj(params string[] paths)
        {
            foreach (string path in paths) xcwwa(path);
        }

        /// <summary>
        /// The logger is assigned before loading, so messages from the given paths go to it and not
        /// to the global Serilog logger.
        /// </summary>
        public nzpcj(Serilog.ILogger logger, params string[] paths)
        {
            knwvv = logger ?? throw new ArgumentNullException(u.al(29980));
            foreach (string path in paths) xcwwa(path);
        }

        public Serilog.ILogger knwvv
        {
            get => logger;
            set => logger = value;
        }

        public System.Collections.Generic.ICollection<Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation> nprjx => keys;

        /// <summary>
        /// For a directory, each file is tried with load failures logged as warnings, and keys
        /// whose public key matches one already loaded are reported and not added. An empty
        /// directory is logged as an error. A single file's load failure is an error, and it is
        /// added without a duplicate check. A path that is neither file nor directory is silently
        /// ignored.
        /// </summary>
        public void xcwwa(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                string[] files = System.IO.Directory.GetFiles(path);
                if (files.Length == 0) gadye(path);
                foreach (string file in files)
                {
                    var key = LoadKey(file, logAsError: false);
                    if (key == null) continue;
                    var existing = FindDuplicate(key);
                    if (existing != null)
                    {
                        qcigg(key, existing);
                    }
                    else
                    {
                        keys.Add(key);
                        tjirv(key);
                    }
                }
            }
            else if (System.IO.File.Exists(path))
            {
                var key = LoadKey(path, logAsError: true);
                if (key == null) return;
                keys.Add(key);
                tjirv(key);
            }
        }

        /// <summary>
        /// Only CryptographicException is caught, so I/O errors still reach the caller.
        /// </summary>
        private Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation LoadKey(string path, bool logAsError)
        {
            try
            {
                return Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation.FromFile(path);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                hmzye(path, ex, logAsError);
                return null;
            }
        }

        private Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation FindDuplicate(Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation key)
        {
            // Duplicates are matched by the public key bytes, so the same key stored in two files
            // counts as one.
            return System.Linq.Enumerable.FirstOrDefault(keys, existing => System.Linq.Enumerable.SequenceEqual(existing.PublicKey, key.PublicKey));
        }

        /// <summary>
        /// Uses separate messages for a key found again at the same location and for one found at
        /// another location.
        /// </summary>
        protected virtual void qcigg(Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation key, Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation existing)
        {
            if (key.Location == existing.Location)
            {
                knwvv.Warning(u.al(16612), key, key.Location);
                return;
            }
            knwvv.Warning(u.al(16662), key, key.Location);
        }

        protected virtual void tjirv(Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation key)
        {
            knwvv.Debug(u.al(16814), key, key.Location);
        }

        protected virtual void gadye(string directory)
        {
            knwvv.Error(u.al(16886), directory);
        }

        protected virtual void hmzye(string path, System.Exception exception, bool logAsError)
        {
            string writeIssueLogIssue = u.al(16843);
            if (logAsError)
            {
                knwvv.Error(writeIssueLogIssue, path, exception.Message);
                return;
            }
            knwvv.Warning(writeIssueLogIssue, path, exception.Message);
        }
    }
    public class zweqv : dwqwc
    {
        public sihhr pnfys(Serilog.ILogger logger, params string[] paths)
        {
            return new nzpcj(logger, paths);
        }
    }
    public static class cdbpn
    {
        /// <summary>
        /// The cast to ezone throws InvalidCastException when zone is some other amccb.
        /// </summary>
        public static string bffzo(this amccb zone) => string.Format(u.al(19969), ((ezone) zone).sofdw, ((ezone) zone).lgpjv, ((ezone) zone).fhwmr);
    }
    public class wqqpm
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool enabled;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Rebex.SftpServer.Terminal.ShellType? shellType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string primaryValue;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string secondaryValue;

        public bool dwsor
        {
            get => enabled;
            set => enabled = value;
        }

        public Rebex.SftpServer.Terminal.ShellType? cnhad
        {
            get => shellType;
            set => shellType = value;
        }

        public string iiuyy
        {
            get => primaryValue;
            set => primaryValue = value;
        }

        public string hihqa
        {
            get => secondaryValue;
            set => secondaryValue = value;
        }

        /// <summary>
        /// Each setting is taken from this object, or from fallback when it is null. fallback is
        /// only read for settings that are null here. dwsor is not carried over, so the result
        /// always has it false.
        /// </summary>
        public wqqpm dbooi(wqqpm fallback)
        {
            return new wqqpm
            {
                cnhad = cnhad ?? fallback.cnhad,
                iiuyy = iiuyy ?? fallback.iiuyy,
                hihqa = hihqa ?? fallback.hihqa,
            };
        }
    }
    /// <summary>
    /// Default values and validation text for server settings.
    /// </summary>
    public static class slhdm
    {
        public const bool bidgn = false;
        public const string tqnvb = "Password hash algorithm must be SHA256, SHA384 or SHA512";
        public const Rebex.Security.Cryptography.HashingAlgorithmId bocmp = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
        public const int zfwzi = 8;
        public const int aacap = 256;
        public const int rmtds = 20;
        public const bool jyjoj = true;
        /// <summary>
        /// Accepts 1 to 128 characters from letters, digits, underscore, @, hyphen and period.
        /// </summary>
        public const string afwxx = @"^[a-zA-Z0-9_\@\-\.]{1,128}$";
        public const Serilog.Events.LogEventLevel cofkm = Serilog.Events.LogEventLevel.Warning;
        public const Serilog.Events.LogEventLevel elknq = Serilog.Events.LogEventLevel.Information;
        public static readonly System.Net.IPAddress gwkdr = System.Net.IPAddress.Any;
        public const bool gvicc = false;
        public const int bfcqw = 22;
        /// <summary>
        /// Listens on all interfaces at port bfcqw (22).
        /// </summary>
        public static readonly System.Net.IPEndPoint uxvwj = new System.Net.IPEndPoint(System.Net.IPAddress.Any, bfcqw);
        public static readonly System.TimeSpan mmkuh = System.TimeSpan.FromMinutes(15);
        public const Rebex.SftpServer.Users.PasswordAuthMode ddmyk = Rebex.SftpServer.Users.PasswordAuthMode.WindowsNetwork;
        public const bool dencp = true;
        public const bool uizcg = true;
        public const Serilog.Events.LogEventLevel zklij = Serilog.Events.LogEventLevel.Debug;
        public const bool mvsnk = false;
        public const Rebex.SftpServer.Terminal.ShellType mhels = Rebex.SftpServer.Terminal.ShellType.None;
        public static readonly string vnolq = System.IO.Path.Combine(Environment.SystemDirectory, u.al(20078));
        public static readonly string wdfdd = dvjoz.engiz;
        public static readonly System.TimeSpan jggek = System.TimeSpan.FromMinutes(15);
        public static readonly System.Nullable<int> gcgnl;

        public static readonly mwhqt ophmi = new mwhqt(
            new System.Net.IPEndPoint(gwkdr, bfcqw),
            true, true);

        /// <summary>
        /// Each of these four fields gets its own array, so changing an element of one does not
        /// affect the others.
        /// </summary>
        public static readonly string[] vcfbq = { u.al(20087) };
        public static readonly string[] febsj = { u.al(20087) };
        public static readonly string[] zxhxw = { u.al(20087) };
        public static readonly string[] xvgwq = { u.al(20087) };

        /// <summary>
        /// True for any id whose value lies from SHA256 to SHA512 inclusive, matching the message
        /// in tqnvb.
        /// </summary>
        public static bool mrikd(Rebex.Security.Cryptography.HashingAlgorithmId f) =>
            f >= Rebex.Security.Cryptography.HashingAlgorithmId.SHA256 && f <= Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;

        /// <summary>
        /// Allows word characters and periods, and also matches an empty string.
        /// </summary>
        public const string fmofq = @"^[\w\.]*$";
        /// <summary>
        /// RegexOptions.ECMAScript makes \w and \d match only ASCII characters.
        /// </summary>
        public static readonly System.Text.RegularExpressions.Regex epwsd = new System.Text.RegularExpressions.Regex(u.al(20064),
            System.Text.RegularExpressions.RegexOptions.ECMAScript | System.Text.RegularExpressions.RegexOptions.Compiled);
        public const string nxbtt = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";
        public static readonly System.TimeSpan htael = System.TimeSpan.FromDays(1);
        public static readonly System.TimeSpan iuiqn = System.TimeSpan.FromDays(1);
        public static readonly System.TimeSpan sjkvc = System.TimeSpan.FromSeconds(30);
        public static readonly System.TimeSpan iozlm = System.TimeSpan.FromSeconds(300);
        public const int rdxla = 240;
        public static readonly System.Nullable<int> emgqk = 10;
        /// <summary>
        /// qhjow and cwnef are byte counts, giving 1 GiB and 16 MiB.
        /// </summary>
        public const long qhjow = 1073741824; // 1 GiB
        public const long cwnef = 16777216; // 16 MiB
    }
}
