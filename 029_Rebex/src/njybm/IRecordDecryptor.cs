/*
 * Decrypts one record using the given keys, header and sequence counter.
 */
using System;

namespace njybm {
	internal interface IRecordDecryptor {
		bwdft<rxjtu> Decrypt(uvyyl<System.Byte> record, zmsvz<zoakg> keys, zmsvz<jlwtc> header, ISequenceNumberCounter sequence);
	}
}
