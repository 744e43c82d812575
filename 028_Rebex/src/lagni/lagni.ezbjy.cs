/*
 * Contract for per-session services: server limits and options, the session's user and identity,
 * shell-command handling, text encoding, error reporting and logging filtered by level. ifprc
 * implements it over a file server session. The logging members take a plain message, one to three
 * format arguments, or an array, and uyigm tells ahead of time whether a level would be written.
 */
namespace lagni
{
	using Rebex;
	using Rebex.Net.Servers;
	using System;
	using System.Text;

	internal interface ezbjy
	{
		T oxnsx<T>(axcci p0, T p1);

		int grgnk { get; }

		int zzmel { get; }

		int ohpkv { get; }

		int oxwiy { get; }

		int lwigb { get; }

		int zfwse { get; }

		bool icgso { get; }

		LogLevel icvou { get; }

		kdtwp lkmgx();

		string oftko();

		object iosrm { get; }

		string bfvwm { get; }

		string vrbqj { get; }

		bool cfdme(hbqvb p0, ixuxg p1, string p2, wsqhv p3, out int p4, out lkhad p5);

		Encoding pzwdn();

		void exbck(qcfml p0, Exception p1);

		bool uyigm(LogLevel p0);

		void xryyl(LogLevel p0, string p1);

		void mevgn(LogLevel p0, string p1, object p2);

		void ybpnq(LogLevel p0, string p1, object p2, object p3);

		void lflaf(LogLevel p0, string p1, object p2, object p3, object p4);

		void igwwz(LogLevel p0, string p1, params object[] p2);
	}
}
