/*
 * Holds the account lockout settings edited in the admin web UI and converts them to and from the
 * YAML configuration object. Each setting is nullable so that "not set" can be told apart from a
 * value, and the paired Default properties supply what the server falls back to. FromYaml fills
 * the model, and ToYaml writes it back.
 */
using Rebex.SftpServer.Config.YamlConfig;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration;

public class AccountLockoutPolicyModel
{
    public int? LockoutDurationSeconds { get; set; }

    /// <summary>
    /// Converted from the server's default TimeSpan to whole seconds; the int cast drops any
    /// fractional part.
    /// </summary>
    public int LockoutDurationSecondsDefault { get; } =
        (int) ServerDefaults.LockoutDuration.TotalSeconds;

    public int? ResetCounterPeriodSeconds { get; set; }

    public int ResetCounterPeriodSecondsDefault { get; } =
        (int)ServerDefaults.ResetCounterPeriod.TotalSeconds;

    public int? Threshold { get; set; }

    public int? ThresholdDefault { get; } = ServerDefaults.Threshold;

    /// <summary>
    /// Returns null when none of the three values is set, so that an untouched policy produces no
    /// YAML section at all instead of an empty one.
    /// </summary>
    public AccountLockoutPolicyYaml? ToYaml()
    {
        if (!LockoutDurationSeconds.HasValue &&
            !ResetCounterPeriodSeconds.HasValue &&
            !Threshold.HasValue)
            return null;

        return new AccountLockoutPolicyYaml
        {
            LockoutDurationSeconds = LockoutDurationSeconds,
            ResetCounterPeriodSeconds = ResetCounterPeriodSeconds,
            Threshold = Threshold,
        };
    }

    public static AccountLockoutPolicyModel FromYaml(AccountLockoutPolicyYaml? yaml)
    {
        // A missing YAML section gives a model with every value null, which is the same state
        // ToYaml turns back into null.
        if (yaml is null)
            return new AccountLockoutPolicyModel();

        return new AccountLockoutPolicyModel
        {
            LockoutDurationSeconds = yaml.LockoutDurationSeconds,
            ResetCounterPeriodSeconds = yaml.ResetCounterPeriodSeconds,
            Threshold = yaml.Threshold
        };
    }
}
