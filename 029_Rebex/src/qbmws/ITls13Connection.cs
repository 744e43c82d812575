/*
 * Exposes a connection's state, context, identifier, extensions and current keys, and places the
 * connection in a parent and child tree. It offers one handler per incoming message type, and each
 * handler returns an orpdu<frknf> result. Key access for a given KeyScheduleType is split between
 * reading the traffic keys and deriving the next ones, and ClearKeys drops them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Rebex.Net.Tls13.CryptoData;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using yyd;
namespace qbmws
{
	/// <summary>
	/// TLS 1.3 connection.
	/// </summary>
	internal interface ITls13Connection : System.IDisposable
	{
		bjotn State
		{
			get;
		}
		pkxyy Context
		{
			get;
		}
		long Id
		{
			get;
		}
		/// <summary>
		/// Children and Parent let connections be walked as a tree in either direction.
		/// </summary>
		System.Collections.Generic.IEnumerable<ITls13Connection> Children
		{
			get;
		}
		jercy<ITls13Connection> Parent
		{
			get;
		}
		System.Collections.Generic.IEnumerable<dqcak> Extensions
		{
			get;
		}
		jercy<yeugx> CurrentKeys
		{
			get;
		}
		/// <summary>
		/// The numbered handlers differ only in their message parameter type, and all share the
		/// same result type.
		/// </summary>
		orpdu<frknf> HandleMessage01(ysvtg message);
		orpdu<frknf> HandleMessage02(tfmpd message);
		orpdu<frknf> HandleMessage03(fqoip message);
		orpdu<frknf> HandleMessage04(jifbl message);
		orpdu<frknf> HandleMessage05(jchfm message);
		orpdu<frknf> HandleMessage06(aphnz message);
		orpdu<frknf> HandleMessage07(msrrv message);
		orpdu<frknf> HandleMessage08(ifivw message);
		orpdu<frknf> HandleMessage09(cqigc message);
		orpdu<frknf> HandleMessage10(xubwx message);
		orpdu<frknf> HandleMessage11(imffg message);
		orpdu<frknf> HandleMessage12(otwxi message);
		orpdu<frknf> HandleMessage13(xtffe message);
		orpdu<frknf> HandleMessage14(ctaip message);
		orpdu<frknf> HandleMessage15(tnnud message);
		orpdu<frknf> HandleMessage16(jhgej message);
		orpdu<frknf> HandleMessage17(nakxb message);
		jercy<yeugx> GetTrafficKeys(KeyScheduleType scheduleType);
		jercy<yeugx> DeriveNextKeys(KeyScheduleType scheduleType);
		void ClearKeys();
	}
}
