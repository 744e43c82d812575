using System;
using DasMulli.Win32.ServiceUtils;

namespace alrenia
{
    /// <summary>
    /// Windows service that holds one runner while started.
    /// </summary>
    public class nicgp : IWin32Service
    {
        private IDisposable runner;
        private readonly Func<IDisposable> runnerFactory;

        public nicgp(Func<IDisposable> runnerFunc) => runnerFactory = runnerFunc ?? throw new ArgumentNullException(global::g.ad(73));

        public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
        {
            // A repeated Start does nothing while a runner exists.
            if (runner != null) return;
            runner = runnerFactory();
            if (runner == null) throw new InvalidOperationException(global::g.ad(92));
        }

        public void Stop()
        {
            // Stop may be called before Start or twice; the runner is cleared so a later Start
            // builds a new one.
            runner?.Dispose();
            runner = null;
        }

        public string ServiceName => global::g.ad(9645);
    }
}
