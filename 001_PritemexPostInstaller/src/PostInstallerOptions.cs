/*
 * Command-line switches for the post-installer, with each property bound to the switch name in its
 * CommandSwitch attribute. TrialKey takes a text value, and wndleft and wndtop take integer window
 * coordinates.
 */
using Rebex;

namespace PritemexPostInstaller;


public class PostInstallerOptions
{
    [CommandSwitch("post-install")]
    public bool PostInstall { get; set; }

    [CommandSwitch("dry-run")]
    public bool DryRun { get; set; }

    [CommandSwitch("upgrade")]
    public bool Upgrade { get; set; }

    [CommandSwitch("trial-key")]
    public string? TrialKey { get; set; }

    [CommandSwitch("resume-ssh")]
    public bool ResumeSsh { get; set; }

    [CommandSwitch("resume-wa")]
    public bool ResumeWa { get; set; }

    [CommandSwitch("wndleft")]
    public int WindowLeft { get; set; }

    [CommandSwitch("wndtop")]
    public int WindowTop { get; set; }

    [CommandSwitch("silent")]
    public bool Silent { get; set; }
}
