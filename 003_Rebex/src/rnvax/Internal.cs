/*
 * FluentValidation validators for configuration section models, System.Text.Json converters that
 * store IPAddress, kfvmb, Regex and Version values as JSON strings, and a handler that ignores its
 * input. The logging validator checks both its Access and Server sections with one shared section
 * validator. Each converter reads a JSON null as null, throws when the string cannot be parsed,
 * and writes the value's ToString() result.
 */
#nullable enable
namespace rnvax;
using System;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FluentValidation;
using global::Rebex.SftpServer.AdminWeb.Models.Configuration;

public class LoggingSectionModelValidator : AbstractValidator<LoggingSectionModel> {
    public LoggingSectionModelValidator() {
        RuleFor(p0 => p0.Access).SetValidator(new LogSectionValidator());
        RuleFor(p0 => p0.Server).SetValidator(new LogSectionValidator());
        // The UseCustomConfig check is handed to a custom rule from pwgah, applied to the whole
        // logging model.
        RuleFor(p0 => p0.UseCustomConfig).Custom(pwgah.utazb<LoggingSectionModel>);
    }
}
public class LogSectionValidator : AbstractValidator<LoggingSectionModel.LogSection> {
    public LogSectionValidator() {
        // A null MaxFileCount is skipped, while zero passes, so only negative counts fail.
        RuleFor(p0 => p0.MaxFileCount).GreaterThanOrEqualTo(0).Unless(p0 => !p0.MaxFileCount.HasValue);
    }
}
public class SshAlgorithmsModelValidator : AbstractValidator<SshAlgorithmsModel> {
    public SshAlgorithmsModelValidator() {
        // RuleForEach makes these rules check every element of each algorithm list, not the list
        // as a whole.
        endur.spsmv(RuleForEach(p0 => p0.EncryptionAlgorithms));
        endur.ooppm(RuleForEach(p0 => p0.KexAlgorithms));
        endur.ctxsw(RuleForEach(p0 => p0.MacAlgorithms));
        endur.pfnth(RuleForEach(p0 => p0.HostKeyAlgorithms));
    }
}
public class SshSectionModelValidator : AbstractValidator<SshSectionModel> {
    public SshSectionModelValidator() {
        // Both SoftwareVersion rules skip null or empty strings, so the minimum length of 1 never
        // fails; only the pattern and the 240-character maximum apply.
        RuleFor(p0 => p0.SoftwareVersion).Matches(povmr.lgyef).WithMessage(global::v.ak(6698)).Unless(p0 => string.IsNullOrEmpty(p0.SoftwareVersion));
        RuleFor(p0 => p0.SoftwareVersion).Length(1, 240).Unless(p0 => string.IsNullOrEmpty(p0.SoftwareVersion));
        // Zero and null are both exempt; any other value must reach the TimeSpan's TotalSeconds
        // cast to int, which drops the fraction (30.9 seconds becomes 30).
        RuleFor(p0 => p0.MaxIdleDurationSeconds).GreaterThanOrEqualTo((int)povmr.umhki.TotalSeconds).Unless(p0 => p0.MaxIdleDurationSeconds is null or 0);
        RuleFor(p0 => p0.MaxSessionDurationSeconds).GreaterThanOrEqualTo((int)povmr.dgjif.TotalSeconds).Unless(p0 => p0.MaxSessionDurationSeconds is null or 0);
        // 16777216 is 16 × 1024 × 1024 bytes, which is why the literal 16 is built into the
        // message; zero and null skip the check.
        RuleFor(p0 => p0.MaxSessionTransferredBytes).GreaterThanOrEqualTo(16777216L).WithMessage(v.ak(7048) + 16L + v.ak(7094)).Unless(p0 => p0.MaxSessionTransferredBytes is null or 0L);
    }
}
public class UsersSectionModelValidator : AbstractValidator<UsersSectionModel> {
    public UsersSectionModelValidator() {
        RuleFor(p0 => p0.LockoutPolicy).SetValidator(new jkcem());
    }
}
public class IPAddressJsonConverter : JsonConverter<IPAddress> {
    public override bool CanConvert(Type objectType) {
        return objectType == typeof(IPAddress);
    }
    public override IPAddress? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        string? stringValue = reader.GetString();
        // GetString yields null only for a JSON null token; other non-string tokens make it throw
        // before this check.
        if (stringValue == null) {
            return null;
        }
        if (!IPAddress.TryParse(stringValue, out IPAddress? value)) {
            throw new ArgumentException(v.ak(7082) + stringValue + v.ak(6997));
        }
        return value;
    }

    public override void Write(Utf8JsonWriter writer, IPAddress? value, JsonSerializerOptions options) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStringValue(value.ToString());
    }
}
public class KeyPairJsonConverter : JsonConverter<kfvmb> {
    public override kfvmb? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        string? stringValue = reader.GetString();
        if (stringValue == null) {
            return null;
        }
        // kpbfy reports failure through its return value, and that failure is turned into a
        // JsonException.
        if (!kfvmb.kpbfy(stringValue, out kfvmb? value)) {
            throw new JsonException(v.ak(6986) + stringValue + v.ak(6997));
        }
        return value;
    }

    public override void Write(Utf8JsonWriter writer, kfvmb? value, JsonSerializerOptions options) {
        // The cast to object forces a reference null check that ignores any == operator kfvmb may
        // define.
        if ((object?)value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStringValue(value.ToString());
    }
}
public class RegexJsonConverter : JsonConverter<Regex> {
    public override Regex? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        string? stringValue = reader.GetString();
        if (stringValue == null) {
            return null;
        }
        try {
            return new Regex(stringValue);
        } catch {
            throw new JsonException(v.ak(7023) + stringValue + v.ak(6931));
        }
    }

    public override void Write(Utf8JsonWriter writer, Regex? value, JsonSerializerOptions options) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        // Regex.ToString returns the pattern passed to the constructor, so Read rebuilds the regex
        // from this same text.
        writer.WriteStringValue(value.ToString());
    }
}
public class VersionJsonConverter : JsonConverter<Version> {
    /// <summary>
    /// Only the exact Version type is accepted, not types derived from it.
    /// </summary>
    public override bool CanConvert(Type objectType) {
        return objectType == typeof(Version);
    }
    public override Version? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) {
        string? stringValue = reader.GetString();
        if (stringValue == null) {
            return null;
        }
        if (!Version.TryParse(stringValue, out Version? value)) {
            throw new ArgumentException(v.ak(6968) + stringValue + v.ak(6997));
        }
        return value;
    }

    public override void Write(Utf8JsonWriter writer, Version? value, JsonSerializerOptions options) {
        if (value == null) {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStringValue(value.ToString());
    }
}
public class NullMessageHandler : qnudz {
    /// <summary>
    /// Finishes at once without using the message, so callers awaiting it never wait.
    /// </summary>
    public Task sgezy(string p0) {
        return Task.CompletedTask;
    }
}
