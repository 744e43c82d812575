/*
 * Enums and the interfaces a shell reaches its server through: EFM reads settings via HZA.O with a
 * default, its file system via C, its start directory via T and the USER value via Q, and reports
 * errors through DD and logs through FD.
 */
using System;
using System.Text;
using Rebex.Commands;
using Rebex.IO;
namespace Rebex.Net.Protocols
{
	internal enum GFM
	{
		I = 0x1,
		D = 0x2,
		A = 0x3,
		M = 0x4,
		V = 0x5,
		R = 0x6,
		U = 0x7,
		B = 0x8,
		L = 0x9,
		O = 0xA,
		C = 0xB,
		T = 0xC,
		J = 0xD,
		Q = 0xE,
		N = 0xF,
		Z = 0x10,
		DD = 0x11,
		FD = 0x12,
		AD = 0x13,
		MD = 0x14,
		SD = 0x15,
		VD = 0x16,
		RD = 0x17,
		UD = 0x65,
		XD = 0x66,
		BD = 0x67,
		LD = 0x68,
		GD = 0x69
	}
	/// <summary>
	/// B = 0x7F combines all seven other flags.
	/// </summary>
	internal enum HFM : uint
	{
		I = 0x1,
		D = 0x2,
		A = 0x4,
		M = 0x8,
		V = 0x10,
		R = 0x20,
		U = 0x40,
		B = 0x7F
	}
	internal interface HZA
	{
		string O(UFM setting, string defaultValue);
		SPA C();
		string T();
		object J { get; }
		string Q { get; }
		bool N(TNA context, JNA output, string name, CommandLineParser parser, out int exitCode, out CNA command);
		Encoding Z();
		void DD(Rebex.Net.Protocols.Ssh.UEA channel, Exception error);
		void FD(LogLevel level, string format, params object[] args);
	}
	internal interface JNA
	{
		void KF(string format, params object[] args);
		void YF(string format, params object[] args);
		void KF(object value);
		void YF(object value);
		void YF();
	}
	internal enum KFM : uint
	{
		I = 0x1,
		D = 0x2,
		A = 0x4,
		M = 0x8,
		/// <summary>
		/// V repeats M's value 0x8, so the two compare equal.
		/// </summary>
		V = 0x8,
		R = 0x10,
		U = 0x20,
		B = 0x40,
		L = 0x80,
		O = 0x100,
		C = 0x80000000
	}
	internal enum OFM : uint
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
		/// <summary>
		/// C = 0x9 matches O's implicit value, so the two compare equal.
		/// </summary>
		C = 0x9,
		T,
		J,
		Q,
		N
	}
	internal enum UFM
	{
		I = 0x1,
		D = 0x2,
		A = 0x3,
		M = 0x4,
		V = 0x5,
		R = 0x6
	}
	internal enum YFM : byte
	{
		I = 0x1,
		D = 0x2,
		A = 0x3,
		M = 0x4,
		V = 0x5
	}
}
