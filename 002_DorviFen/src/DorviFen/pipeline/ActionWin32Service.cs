/*
 * Runs a supplied disposable as a Windows service: Start calls the factory and keeps its result,
 * and Stop disposes that result and clears it, so a later Start calls the factory again.
 */
using DasMulli.Win32.ServiceUtils;
using System;
using System.Diagnostics.CodeAnalysis;

namespace dorvifen.pipeline
{
	public class ActionWin32Service : IWin32Service
	{
		private IDisposable? _runningAction;

		private readonly Func<IDisposable> _getAction;
		public ActionWin32Service(Func<IDisposable> getAction) => _getAction = getAction ?? throw new ArgumentNullException(nameof(getAction));

		[MemberNotNull(nameof(_runningAction))]
		public void Start(string[] startupArguments, ServiceStoppedCallback serviceStoppedCallback)
		{
			// A second Start while a result is still held does nothing.
			if (_runningAction != null)
				return;

			_runningAction = _getAction();
			if (_runningAction == null)
				throw new InvalidOperationException("Already running.");
		}

		public void Stop()
		{
			_runningAction?.Dispose();
			_runningAction = null;
		}

		public string ServiceName => Common.default_service_name;
	}
}
