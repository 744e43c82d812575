/*
 * Mutable negotiation state: groups, ciphers, pending and current records, server name, session id
 * and size limits. It also answers whether negotiation is complete, whether the session can resume
 * and whether a renegotiation is under way.
 */
namespace snsrg
{
using Rebex.Net;

internal interface ITlsNegotiationState
{
dfvfy<dvzsk> SupportedGroups { get; set; }

dfvfy<TlsCipher> Ciphers { get; set; }

aljyx<yzemm> PendingRecords { get; }

yzemm CurrentRecord { get; set; }

bool IsComplete { get; }

string ServerName { get; set; }

ookce<byte> SessionId { get; set; }

int MaxFragmentLength { get; set; }

int? RecordSizeLimit { get; set; }

bool CanResume();

bool IsRenegotiating();
}
}
