/*
 * Controls one named Windows service through a single ServiceController. nqcpe reads the service's
 * current state and maps it to a ServiceStatus, and sjjis, jerqp and kpbht use it to start, stop
 * and restart the service. Each start or stop pass reads the status and issues the command at most
 * once. WaitForSettledStatus then polls every 100 ms until no transition is pending, and the next
 * pass begins.
 */
using ServiceController = System.ServiceProcess.ServiceController;
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace przdo;

public partial class bjyrc : zkypv, IDisposable
{
    /// <summary>
    /// One controller is kept for the object's lifetime and released in Dispose.
    /// </summary>
    private readonly ServiceController _controller;
    private readonly string _name;

    public bjyrc(string name)
    {
        _name = name ?? throw new ArgumentNullException(global::af.av(6261));
        _controller = new ServiceController(name);
    }

    public bool hzkzh()
    {
        // Returns true only when the lookup by service name yields the rscqi kind. Any other
        // result makes nqcpe report NotFound.
        return hejtg.ypvgd(_name) is rscqi;
    }

    public ServiceStatus nqcpe()
    {
        // Every branch of the switch returns or throws on the first pass, so neither loop ever
        // repeats.
        try
        {
            bool c = !hzkzh();
            while (true)
            {
                if (c)
                {
                    return ServiceStatus.NotFound;
                }

                while (true)
                {
                    // ServiceController caches Status, so Refresh is needed here. Without it the
                    // polling loops would never see the service change state.
                    _controller.Refresh();
                    ServiceControllerStatus s = _controller.Status;
                    switch (s)
                    {
                        case ServiceControllerStatus.Running:
                            return ServiceStatus.Started;
                        // Pause states are folded in: ContinuePending counts as Starting,
                        // PausePending as Stopping and Paused as Stopped.
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.ContinuePending:
                            return ServiceStatus.Starting;
                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.PausePending:
                            return ServiceStatus.Stopping;
                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.Paused:
                            return ServiceStatus.Stopped;
                        default:
                            // This escapes the method, because the catch below handles only
                            // InvalidOperationException.
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }
        catch (InvalidOperationException)
        {
            // service may not exist, or it was removed recently
            return ServiceStatus.NotFound;
        }
    }

    public void Dispose()
    {
        _controller.Dispose();
    }

    /// <summary>
    /// WaitForSettledStatus stops polling once a status counts as settled. Any value not listed
    /// throws.
    /// </summary>
    private bool IsSettled(ServiceStatus status)
    {
        switch (status)
        {
            case ServiceStatus.Unknown:
            case ServiceStatus.NotFound:
            case ServiceStatus.Stopped:
            case ServiceStatus.Started:
                return true;

            case ServiceStatus.Stopping:
            case ServiceStatus.Starting:
                return false;

            default:
                throw new ArgumentOutOfRangeException(global::af.av(14733), status, null);
        }
    }

    public async Task<ServiceActionResult> kpbht()
    {
        // Restart is a stop followed by a start. If the stop fails, its result is logged and
        // returned, and no start is attempted.
        ServiceActionResult onlyStopOp = await jerqp().ConfigureAwait(false);
        if (!onlyStopOp.Success)
        {
            jmrgw.yazan.qgxez(global::af.av(6212) + _name + global::af.av(15104));
            return onlyStopOp;
        }

        ServiceActionResult startResult = await sjjis().ConfigureAwait(false);

        return startResult;
    }

    public async Task<ServiceActionResult> sjjis()
    {
        // Set when Start is issued or a Starting state is seen. After that, a settled Stopped
        // counts as a failed start instead of a reason to issue Start again.
        bool isStartPending = false;
        while (true)
        {
            ServiceStatus status = nqcpe();

            switch (status)
            {
                case ServiceStatus.Started:
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6190));
                    return ServiceActionResult.Ok(status);
                case ServiceStatus.Starting:
                    isStartPending = true;
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6173));
                    break;
                case ServiceStatus.Stopped:
                    if (isStartPending)
                    {
                        jmrgw.yazan.qgxez(global::af.av(6157) + _name + global::af.av(6634));
                        return ServiceActionResult.Failed(status, global::af.av(8154));
                    }

                    isStartPending = true;
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6173));
                    // When snnwv returns false, its Win32Exception becomes the failed result.
                    // Example: the service reads Stopped, Start is issued and the flag is set, and
                    // the wait settles. If the next pass reads Started it returns Ok; if it reads
                    // Stopped it returns Failed.
                    if (!snnwv(controller => controller.Start(), out Win32Exception startErr))
                    {
                        return ServiceActionResult.Failed(status, startErr);
                    }

                    break;
                // The flag stays unset, so once the stop settles at Stopped, the next pass issues
                // Start.
                case ServiceStatus.Stopping:
                    jmrgw.yazan.xqpee(global::af.av(6613) + _name + global::af.av(6597));
                    break;
                default:
                    jmrgw.yazan.ustjf($"{global::af.av(6566)}{_name}{global::af.av(6238)}{status}");
                    return ServiceActionResult.Failed(status, global::af.av(6535));
            }

            // No cancellation is passed, so this waits for as long as the service stays pending.
            await WaitForSettledStatus(cancellation: CancellationToken.None).ConfigureAwait(false);
        }
    }

    public async Task<ServiceActionResult> jerqp()
    {
        // Set when Stop is issued, so a service that settles back at Started fails instead of
        // being stopped again.
        bool isStopPending = false;
        while (true)
        {
            ServiceStatus status = nqcpe();

            switch (status)
            {
                // The flag stays unset here, so a pending start that reaches Started is stopped on
                // the next pass.
                case ServiceStatus.Starting:
                    jmrgw.yazan.xqpee(global::af.av(6521) + _name + global::af.av(6481));
                    break;
                case ServiceStatus.Started:
                    if (isStopPending)
                    {
                        jmrgw.yazan.qgxez(global::af.av(6478) + _name + global::af.av(6634));
                        return ServiceActionResult.Failed(status, global::af.av(8154));
                    }

                    isStopPending = true;
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6442));
                    if (!snnwv(controller => controller.Stop(), out Win32Exception trErr))
                    {
                        return ServiceActionResult.Failed(status, trErr);
                    }

                    break;
                case ServiceStatus.Stopping:
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6442));
                    break;
                case ServiceStatus.Stopped:
                    jmrgw.yazan.xqpee(global::af.av(6178) + _name + global::af.av(6426));
                    return ServiceActionResult.Ok(status);
                default:
                    jmrgw.yazan.ustjf(
                        $"{global::af.av(6566)}{_name}{global::af.av(14293)}{status}{global::af.av(15104)}");
                    return ServiceActionResult.Failed(status, global::af.av(6535));
            }

            await WaitForSettledStatus(cancellation: CancellationToken.None).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The token is checked before each read and during each delay. Besides cancellation, only a
    /// settled status ends the loop.
    /// </summary>
    private async Task WaitForSettledStatus(CancellationToken cancellation)
    {
        while (true)
        {
            cancellation.ThrowIfCancellationRequested();
            ServiceStatus s = nqcpe();
            if (IsSettled(s))
            {
                break;
            }

            await Task.Delay(100, cancellation).ConfigureAwait(false);
        }
    }

}
