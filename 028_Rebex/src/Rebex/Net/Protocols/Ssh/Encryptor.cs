/*
 * SSH-side interfaces: BZA is the subsystem contract EFM implements, UEA and XEA are the channel
 * it sends through, and the rest take service and user names, endpoints, keys, passwords or prompt
 * responses, or supply algorithms by name.
 */
using System;
using System.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;
namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// EFM's use implies this order: JF (optional, but needed before QF for a terminal), QF, NF,
	/// then PF, ZF and EF as data and closes arrive.
	/// </summary>
	internal interface BZA
	{
		string TF { get; }
		int WF { get; }
		void JF(string terminalType, int columns, int rows);
		void QF(UEA channel, string commandLine);
		void NF();
		void PF(byte[] data, int offset, int count);
		void ZF();
		void EF();
	}
	internal interface EZA
	{
		/// <summary>
		/// Uncompress returns a PX, while Compress writes into one the caller supplies.
		/// </summary>
		Rebex.IO.PX Uncompress(Rebex.IO.PX input);
		void Compress(Rebex.IO.QX input, Rebex.IO.PX output);
	}
	internal interface HNA
	{
		object M();
		BZA V(string serviceName, string userName);
		bool R(string host, int port, Action<BZA> callback);
	}
	internal enum JEA
	{
		I,
		D,
		A
	}
	internal interface KNA
	{
		bool M(string serviceName, string userName);
		bool V(string serviceName, string userName, EndPoint remoteEndPoint, SshPublicKey publicKey);
		HNA R(string serviceName, string userName, EndPoint remoteEndPoint);
		HNA R(string serviceName, string userName, EndPoint remoteEndPoint, SshPublicKey publicKey);
		HNA R(string serviceName, string userName, EndPoint remoteEndPoint, string password);
		VEA U(string serviceName, string userName, EndPoint remoteEndPoint);
		bool B(string serviceName, EndPoint remoteEndPoint, string userName, string password);
		string[] L(string serviceName, string userName, EndPoint remoteEndPoint);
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
		KNA M(PEA session);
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
		/// <summary>
		/// M = 0x30 holds A (0x10) plus 0x20, and R = 0x300 holds V (0x100) plus 0x200, so a flag
		/// test for M or R needs both bits.
		/// </summary>
		M = 0x30,
		V = 0x100,
		R = 0x300
	}
	internal interface UEA
	{
		bool VD { get; }
		int RD { get; }
		int UD { get; }
		/// <summary>
		/// Returns how many bytes were taken, which may be fewer than count or zero; EFM's SendLoop
		/// retries the rest.
		/// </summary>
		int XD(byte[] buffer, int offset, int count);
		void BD();
		/// <summary>
		/// EFM passes null when the command did not finish within its wait.
		/// </summary>
		void LD(int? exitCode);
		void GD();
		string KD { get; }
	}
	internal interface VEA
	{
		void U(out string name, out string instruction, out string[] prompts, out bool[] echo);
		HNA B();
		bool L(string[] responses);
		void O();
	}
	internal interface XEA : UEA
	{
		string YD { get; }
		DateTime OD { get; }
		long HD { get; }
		long CD { get; }
		int XD(int dataType, byte[] buffer, int offset, int count);
		void TD(BZA subsystem, string context);
		BZA WD { get; }
	}
	internal interface ZZA
	{
		string[] V();
		HashingAlgorithm R(string algorithmName);
		bool U(int keySize, out DiffieHellmanParameters parameters);
		int[] B();
		string[] L();
		NZA O(string algorithmName);
		string[] C();
		OGM T(string algorithmName, bool direction);
		string[] J();
		HashingAlgorithm Q(string algorithmName, out int keyLength);
		string[] N();
		EZA Z(string algorithmName, bool direction);
	}
}
