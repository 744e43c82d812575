/*
 * Builds one shared lockout policy in the static constructor. It fills only the default duration,
 * observation window and maximum attempts from LockoutPolicyDefaults and leaves every other
 * argument as None.
 */
using System;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace Rebex.DorviFen.WA.Server.Shared
{
    internal static class AccountActions
    {
        internal static readonly AccountLockoutPolicyModel DefaultLockoutPolicy;

        static AccountActions()
        {
            // The arguments come in three groups: TimeSpan, TimeSpan and int. Each group has an
            // option left None, then the default value, then a string option left None, so only
            // the middle slot of each group is set.
            DefaultLockoutPolicy = new AccountLockoutPolicyModel(
                FSharpOption<TimeSpan>.None,
                LockoutPolicyDefaults.DefaultLockoutDuration,
                FSharpOption<string>.None,
                FSharpOption<TimeSpan>.None,
                LockoutPolicyDefaults.DefaultObservationWindow,
                FSharpOption<string>.None,
                FSharpOption<int>.None,
                LockoutPolicyDefaults.DefaultMaxAttempts,
                FSharpOption<string>.None);
        }
    }
}
