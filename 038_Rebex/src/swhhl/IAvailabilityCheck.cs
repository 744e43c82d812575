/*
 * Exposes one flag that reports whether the implementer is available.
 */
namespace swhhl {
    using Rebex.Security.Cryptography;

    internal interface IAvailabilityCheck {
        bool IsAvailable { get; }

    }
}
