/*
 * Protects an ekkqe record with a udyca secret, and unprotects a batch of fdytu records into atqok
 * results.
 */
using System;

namespace tomjb;

internal interface IRecordProtection : IDisposable
{
    fdytu Protect(ekkqe record, udyca secret, wasdl options);
    wxrko<atqok> Unprotect(wxrko<fdytu> records, ecugd<byte> buffer, eixyl context);
}
