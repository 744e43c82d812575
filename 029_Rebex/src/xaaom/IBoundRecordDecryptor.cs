/*
 * Record decryptor that can additionally be bound to an mudvc record.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IBoundRecordDecryptor : IRecordDecryptor, IRecordProtection, IDisposable
	{
		void Bind(mudvc record);
	}
}
