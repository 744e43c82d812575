/*
 * Defines single-bit request options that can be OR-ed into one mask to describe what a security
 * context should provide.
 */
using System;

namespace MailSecurity
{
    /// <summary>
    /// Each member is a distinct power of two and none is zero, so a default value of this enum has
    /// no option set.
    /// </summary>
    [Flags]
    internal enum ContextRequestFlags
    {
        Identify = 131072,
        UseSessionKey = 32,
        Datagram = 1024,
        Confidentiality = 16,
        Delegate = 1,
        Integrity = 65536,
        FragmentToFit = 2097152,
        ManualCredentialValidation = 524288,
        SequenceDetect = 8,
        UseDceStyle = 512,
        AllocateMemory = 256,
        PromptForCredentials = 64,
        ExtendedError = 16384,
        NoIntegrity = 8388608,
        MutualAuthentication = 2,
        CallLevel = 4096,
        Connection = 2048,
        ReservedHigh = 268435456,
        ReplayDetect = 4,
        FragmentSupplied = 8192,
        UseSuppliedCredentials = 128,
        Stream = 32768,
        NullSession = 262144
    }
}
