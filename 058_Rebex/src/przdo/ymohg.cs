/*
 * Wraps a Windows job object created with one limit setting and lets process handles be assigned
 * to it. The static constructor creates a shared default job, exposed through nhioc, and assigns
 * the current process to it the first time the type is used. Each instance closes its job handle
 * once, from Dispose or the finalizer.
 */
#pragma warning disable 1591
namespace przdo
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;

    using pmgae;

    public class ymohg :
        IDisposable
    {
        private static readonly ymohg defaultJob;

        private readonly IntPtr jobHandle;
        private int disposed;

        static ymohg()
        {
            defaultJob =
                new ymohg();

            var process =
                fqkwl.GetCurrentProcess();

            defaultJob
                .ehwzq(process);
        }

        public ymohg()
        {
            jobHandle =
                fqkwl.CreateJobObject(
                    IntPtr.Zero,
                    null);

            var limits =
                new snhzf
                {
                    ifgwu =
                        lnhuf.cykmd
                };

            var information =
                new gxfvr
                {
                    budmn =
                        limits
                };

            // The limit structure is copied into unmanaged memory sized for gxfvr, passed to
            // SetInformationJobObject with the vsxnd.wfazy information class, and freed
            // afterwards.
            var size =
                Marshal.SizeOf(
                    typeof(gxfvr));

            var buffer =
                Marshal
                    .AllocHGlobal(
                        size);

            Marshal
                .StructureToPtr(
                    information,
                    buffer,
                    fDeleteOld:
                        false);

            dejtv.fpfdv(
                fqkwl.SetInformationJobObject(
                    jobHandle,
                    vsxnd.wfazy,
                    buffer,
                    (uint)size));

            Marshal
                .FreeHGlobal(buffer);
        }

        ~ymohg()
        {
            Dispose(false);
        }

        public static ymohg nhioc =>
            defaultJob;

        public void ehwzq(IntPtr processHandle)
        {
            if (!fqkwl.AssignProcessToJobObject(jobHandle, processHandle))
            {
                // The last error is read right away, before GetExitCodeProcess can overwrite it.
                // The failure is thrown only when the process is still running, so assigning a
                // process that has already ended is silently ignored.
                var error =
                    Marshal.GetLastWin32Error();

                dejtv.fpfdv(
                    fqkwl.GetExitCodeProcess(
                        processHandle,
                        out kqhmj exitCode));

                if (exitCode == kqhmj.iibkx)
                {
                    throw jsbob.monui(
                        new Win32Exception(error));
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Interlocked.Exchange lets only the first call, from Dispose or the finalizer, close
            // the handle.
            if (Interlocked.Exchange(ref disposed, 1) != 0)
            {
                return;
            }

            fqkwl.CloseHandle(jobHandle);
        }
    }
}
#pragma warning restore
