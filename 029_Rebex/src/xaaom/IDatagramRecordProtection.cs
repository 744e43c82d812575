/*
 * Datagram record protection that can be bound to an mudvc record.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IDatagramRecordProtection : aviqp, IRecordProtection, IDisposable
	{
		void Bind(mudvc record);
	}
}
