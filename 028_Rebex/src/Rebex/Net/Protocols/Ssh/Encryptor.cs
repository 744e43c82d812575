using System;
using System.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;
namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Session handler that receives terminal size, start, client data, end of input and close from
	/// an SSH channel.
	/// </summary>
	internal interface BZA
	{
		string TF { get; }
		/// <summary>
		/// Window size offered to the client, taken from the input pipe capacity in EFM.
		/// </summary>
		int WF { get; }
		void JF(string I, int D, int A);
		void QF(UEA I, string D);
		void NF();
		/// <summary>
		/// Client data arrives here in order; ZF signals the client sent no more and EF forces
		/// shutdown.
		/// </summary>
		void PF(byte[] data, int offset, int count);
		void ZF();
		void EF();
	}
	internal interface EZA
	{
		Rebex.IO.PX Uncompress(Rebex.IO.PX input);
		void Compress(Rebex.IO.QX input, Rebex.IO.PX output);
	}
	internal interface HNA
	{
		object M();
		BZA V(string I, string D);
		bool R(string I, int D, Action<BZA> A);
	}
	internal enum JEA
	{
		I,
		D,
		A
	}
	internal interface KNA
	{
		bool M(string I, string D);
		bool V(string I, string D, EndPoint A, SshPublicKey M);
		HNA R(string I, string D, EndPoint A);
		HNA R(string I, string D, EndPoint A, SshPublicKey M);
		HNA R(string I, string D, EndPoint A, string M);
		VEA U(string I, string D, EndPoint A);
		bool B(string I, EndPoint D, string A, string M);
		string[] L(string I, string D, EndPoint A);
	}
	internal interface NEA
	{
		string I { get; }
		string D();
		SshPrivateKey A();
	}
	internal interface NZA
	{
		byte[] GetPublicKey();
		byte[] CreateSignature(byte[] data);
	}
	internal interface PEA
	{
		int GF { get; }
		object KF { get; }
		string YF { get; }
		EndPoint OF { get; }
		ILogWriter HF { get; set; }
		XEA[] CF();
		void TF();
		void WF();
		event EventHandler<ValueEventArgs<System.Exception>> MF;
		QEA JF { get; }
		System.DateTime QF { get; }
	}
	internal interface PZA
	{
		ZZA A();
		KNA M(PEA I);
	}
	internal enum QEA
	{
		I,
		D,
		A,
		M,
		V,
		R
	}
	[System.Flags]
	internal enum REA
	{
		K = 0x0,
		I = 0x1,
		D = 0x2,
		A = 0x10,
		M = 0x30,
		V = 0x100,
		R = 0x300
	}
	/// <summary>
	/// Channel used by a session; XD returns how many bytes it accepted, which may be fewer than
	/// asked, even zero.
	/// </summary>
	internal interface UEA
	{
		bool VD { get; }
		int RD { get; }
		int UD { get; }
		int XD(byte[] I, int D, int A);
		void BD();
		/// <summary>
		/// A null exit code means none is reported.
		/// </summary>
		void LD(int? I);
		void GD();
		string KD { get; }
	}
	internal interface VEA
	{
		void U(out string I, out string D, out string[] A, out bool[] M);
		HNA B();
		bool L(string[] I);
		void O();
	}
	/// <summary>
	/// Channel with statistics and the handler bound to it through TD.
	/// </summary>
	internal interface XEA : UEA
	{
		string YD { get; }
		DateTime OD { get; }
		long HD { get; }
		long CD { get; }
		int XD(int I, byte[] D, int A, int M);
		void TD(BZA I, string D);
		BZA WD { get; }
	}
	internal interface ZZA
	{
		string[] V();
		HashingAlgorithm R(string I);
		bool U(int I, out DiffieHellmanParameters D);
		int[] B();
		string[] L();
		NZA O(string I);
		string[] C();
		OGM T(string I, bool D);
		string[] J();
		HashingAlgorithm Q(string I, out int D);
		string[] N();
		EZA Z(string I, bool D);
	}
}
