/*
 * Disposable factory with two createLifeTimeCounter overloads, one taking a named group and an
 * optional private key and the other taking a fwqzp, plus a check on a group.
 */
using System;

using Rebex.Security.Cryptography;

namespace lagni
{
	internal interface zguht : IDisposable
	{
		mljyl createLifeTimeCounter(pjaqz keyScheduleState, xgjrw namedGroup, ctiwg<AsymmetricKeyAlgorithm> clientKeySharePrivate);

		mljyl createLifeTimeCounter(pjaqz keyScheduleState, fwqzp psk);

		bool isKeyUpdateMessage(xgjrw selectedGroup);
	}
}
