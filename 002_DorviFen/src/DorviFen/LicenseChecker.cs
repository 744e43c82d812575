// Written from its caller, ServerHost.CheckLicense: the licence check that the run verb starts before
// the server. No licence is shipped with the program and none is made here, so the check refuses.
using System;
using System.IO;
using Rebex.SftpServer.Licensing;
using AppPaths = mhtpo.AppPaths;

namespace DorviFen;

/// <summary>
/// Checks the server's licence; raises <see cref="InvalidLicense"/> when it is missing or not valid.
/// </summary>
public interface ILicenseChecker
{
    event EventHandler<InvalidLicenseEventArgs> InvalidLicense;

    void Start();
}

public class InvalidLicenseEventArgs : EventArgs
{
    public InvalidLicenseEventArgs(string reason)
    {
        Reason = reason;
    }

    public string Reason { get; }
}

/// <summary>
/// Reads the licence file of the data directory. A licence is valid only when signed with the
/// licence keys (przdo.LicenseKeys), which are resources that no file of the program holds: so no
/// licence file passes, and the check reports why.
/// </summary>
public class LicenseChecker : ILicenseChecker
{
    private readonly LicensingContext _context;

    public LicenseChecker() : this(LicensingContext.Default)
    {
    }

    public LicenseChecker(LicensingContext context)
    {
        _context = context ?? throw new ArgumentNullException(nameof(context));
    }

    public event EventHandler<InvalidLicenseEventArgs> InvalidLicense;

    public void Start()
    {
        string path = AppPaths.LicensePath;
        string reason = File.Exists(path)
            ? $"The license in '{path}' cannot be verified for version {_context.ApplicationVersion}: the license keys are not available."
            : $"No license found at '{path}'.";
        InvalidLicense?.Invoke(this, new InvalidLicenseEventArgs(reason));
    }
}
