/*
 * Disposable contract of parameterless typed getters (byte, bool, signed and unsigned 16-, 32- and
 * 64-bit integers, strings, string arrays, byte arrays and spans) plus count-based byte calls.
 */
using System;

namespace egurq;

internal interface pjgtm : IDisposable
{
	int odsnb { get; }

	int idasj { get; set; }

	void apxjw(int count);

	byte ryari();

	void csunq(byte[] buffer, int offset, int count);

	byte[] hdzad(int count);

	rncag<byte> toznq(int count);

	byte[] klekn();

	bool dncko();

	long vrexk();

	ulong kthtx();

	int iyrbj();

	uint eloud();

	short bgwyc();

	ushort xlvwf();

	byte[] rsugb();

	string kmrnp();

	string kgjhh();

	string[] aknxo();

	byte[] kommr();

	string sislg();

	rncag<byte> ogbxv();

	rncag<byte> vdvxp();

	rncag<byte> atvjt(rncag<byte> buffer);
}
