/*
 * Running hash fed by Update; CurrentHash reads an intermediate value, FinalHash the end result,
 * and Clone forks the state.
 */
using System;

using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface IIncrementalHash : IDisposable
	{
		dpeac CurrentHash { get; }

		HashingAlgorithmId AlgorithmId { get; }

		abezj Algorithm { get; }

		void Update(pwmph<byte> data);

		dpeac FinalHash { get; }

		IIncrementalHash Clone();
	}
}
