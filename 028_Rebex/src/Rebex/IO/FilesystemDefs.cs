/*
 * File-system enums and interfaces: MPA is a handle-based contract that DAM implements by
 * forwarding to another MPA, and SPA adds a close overload whose flag DAM uses to decide whether
 * transfer events are raised.
 */
using System;
namespace Rebex.IO
{
	internal enum CPA
	{
		File = 0x0,
		Directory = 0x1,
		Device = 0x2,
		Offline = 0x3
	}
	[Flags]
	internal enum HPA
	{
		I = 0x1,
		D = 0x2,
		A = 0x3
	}
	internal interface MPA
	{
		BPA O(string path, string filter);
		BPA C(string path, StorageMode mode, HPA access);
		void T(BPA handle);
		JPA J(BPA handle);
		/// <summary>
		/// DAM adds the returned count to the handle's read tally, so the value must be the number
		/// of bytes actually read.
		/// </summary>
		int Q(BPA handle, byte[] buffer, int offset, int count);
		void N(BPA handle, byte[] buffer, int offset, int count);
		long Z(BPA handle, StorageSeekOrigin origin, long offset);
		void DD(string path);
		void FD(string path);
		void AD(string path);
		JPA MD(string path);
		void SD(BPA handle, JPA info);
		void SD(string path, JPA info);
		void VD(string path, string newPath);
		PPA RD();
		string UD(string path);
		string XD(string path, string name);
	}
	internal enum OPA
	{
		I = 0x2,
		D = 0x3,
		A = 0x5,
		M = 0x6,
		V = 0x12,
		R = 0x19,
		U = 0x1D,
		B = 0x1E,
		L = 0x20,
		O = 0x27,
		C = 0x50,
		T = 0x57,
		J = 0x6E,
		Q = 0x70,
		N = 0x7B,
		Z = 0x91,
		DD = 0xB7,
		FD = 0xCE,
		AD = 0x10B
	}
	internal enum QPA
	{
		I,
		D,
		A,
		M,
		V,
		R,
		U,
		B,
		L,
		O,
		C,
		T,
		J,
		Q
	}
	internal interface SPA : MPA
	{
		void T(BPA handle, bool notify);
	}
	[Flags]
	internal enum TPA
	{
		I = 0x1,
		D = 0x2,
		A = 0x4,
		M = 0x20,
		V = 0x200,
		R = 0x400,
		/// <summary>
		/// U = 0x627 is the union of every other member: 0x400 + 0x200 + 0x20 + 0x4 + 0x2 + 0x1.
		/// </summary>
		U = 0x627
	}
	[Flags]
	internal enum WPA
	{
		I = 0x1,
		D = 0x2,
		A = 0x4,
		M = 0x8,
		V = 0x10,
		R = 0x20,
		U = 0x40,
		/// <summary>
		/// B = 0x6F combines I, D, A, M, R and U, leaving out V (0x10).
		/// </summary>
		B = 0x6F
	}
}
