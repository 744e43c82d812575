/*
 * Sets the contract for a disposable authenticated cipher. A single Process call takes nonce,
 * associated data, input, output and tag as urpyx<byte> spans and returns an int.
 */
namespace swhhl {
	using System;

	internal interface IAuthenticatedCipher : IDisposable {
		#region Methods

		int Process(urpyx<byte> nonce, urpyx<byte> associatedData, urpyx<byte> input, urpyx<byte> output, urpyx<byte> tag);

		#endregion Methods
	}
}
