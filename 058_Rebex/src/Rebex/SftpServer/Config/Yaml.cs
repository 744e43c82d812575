/*
 * Plugs Base64Secret values into YamlDotNet as plain base64 scalars and checks the account lockout
 * section of the YAML configuration. The converter reads one scalar into a secret and writes a
 * secret back as one scalar. The validator checks each optional lockout field only when it is set.
 * It then requires the lockout duration to be no longer than the reset-counter period, using the
 * default values for either one when it is absent.
 */
using System;
using System.Reflection;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;

namespace Rebex.SftpServer.Config
{
    #region Yaml handling 
    /// <summary>
    /// YamlDotNet custom handler for <see cref="Base64Secret"/> values.
    /// Base64-encoded string.
    /// </summary>
    public class Base64SecretTypeConverter : IYamlTypeConverter
    {
        public bool Accepts(Type type)
        {
            return typeof(Base64Secret).GetTypeInfo().IsAssignableFrom(type);
        }

        public object ReadYaml(IParser parser, Type type, ObjectDeserializer deserializer)
        {
            // Consume expects exactly one scalar event, so a mapping or sequence where a secret is
            // expected fails here rather than being read.
            var parsed = parser.Consume<Scalar>();
            return Base64Secret.FromBase64String(parsed.Value);
        }

        public void WriteYaml(IEmitter emitter, object value, Type type, ObjectSerializer serializer)
        {
            var base64 = ((Base64Secret)value).ToString();
            emitter.Emit(new Scalar(base64));
        }
    }
    
    public class AccountLockoutPolicyValidator : AbstractValidator<AccountLockoutPolicyYaml>
    {
        public AccountLockoutPolicyValidator()
        {
            // A threshold of 0 is accepted, but both time periods must be strictly positive when
            // given.
            RuleFor(settings => settings.Threshold)
                .GreaterThanOrEqualTo(0)
                .Unless(c => c == null);

            RuleFor(settings => settings.LockoutDurationSeconds)
                .GreaterThan(0)
                .Unless(c => c == null);

            RuleFor(settings => settings.ResetCounterPeriodSeconds)
                .GreaterThan(0)
                .Unless(c => c == null);

            // This rule has no null guard, so it runs even when both values are unset, and then
            // compares the two defaults. For example, a duration of 600 with a reset period of 300
            // fails, because 600 > 300, while 600 with 600 passes.
            RuleFor(settings => settings.ResetCounterPeriodSeconds)
                .Must((conf, resetCounter) =>
                {
                    int durationSec = conf.LockoutDurationSeconds ?? (int)Constants.DefaultAccountLockoutBanTime.TotalSeconds;
                    // if reset counter is lower than lockout duration, reset counter would be ineffective in policy.
                    int resetTtlSec = resetCounter ?? (int)Constants.DefaultAccountLockoutResetCounterTime.TotalSeconds;
                    return durationSec <= resetTtlSec;
                }).WithMessage(Strings.AccountLockoutPolicyResetTimerShouldBeLargerOrEqualToLockoutDuration);
        }
    }

    #endregion
}
