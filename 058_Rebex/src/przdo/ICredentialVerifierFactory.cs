/*
 * Builds an nakhw from a logger, a kincm context and a zqvwy credential.
 */
using Serilog;

namespace przdo;

public interface ICredentialVerifierFactory {
    nakhw Create(ILogger logger, kincm context, zqvwy credential);
}
