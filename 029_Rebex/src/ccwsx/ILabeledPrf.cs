/*
 * An IPrfCipher that also accepts an llsht label through SetLabel.
 */
namespace ccwsx
{
	using System;

	internal interface ILabeledPrf : IPrfCipher, ICipherState, IDisposable
	{
		void SetLabel(llsht label);
	}
}
