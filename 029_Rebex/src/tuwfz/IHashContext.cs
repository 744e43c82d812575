/*
 * A disposable hashing context: Update feeds bytes in, Clone yields another context, and
 * properties expose algorithm, transform and states.
 */
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace tuwfz
{
	internal interface IHashContext : IDisposable
	{
		exydn InitialState
		{
			get;
		}

		HashingAlgorithmId Algorithm
		{
			get;
		}

		upcox Transform
		{
			get;
		}

		exydn FinalState
		{
			get;
		}

		void Update(pjzrv<byte> data);

		IHashContext Clone();
	}
}
