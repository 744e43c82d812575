/*
 * Creates a ceaty key share for a side and named group, and validates received key share bytes.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IKeyShareFactory : IDisposable
	{
		ceaty CreateKeyShare(ConnectionSide side, NamedGroup group);

		bool ValidateKeyShare(ConnectionSide side, NamedGroup group, pwmph<byte> keyShare);
	}
}
