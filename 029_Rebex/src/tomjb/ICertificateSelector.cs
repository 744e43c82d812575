/*
 * Chooses a certificate in one Select call, given context bytes, authorities, schemes and options.
 */
using Rebex;

namespace tomjb;

internal interface ICertificateSelector
{
    ynwaa<lpyod> Select(ecugd<byte> context, tewvh<mwpmi> authorities, tewvh<bapop> schemes, zwshz options);
}
