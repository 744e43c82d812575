/*
 * Validates each received record against the handshake's progress and the record that came before
 * it. magfj returns a step that passes error items through and keeps the previous record as state.
 * Every other record goes through the application-data, ChangeCipherSpec and interleaving checks,
 * chained by gacax.mfxho, and then becomes the state for the next step. vmukm is a predicate over
 * the results.
 */
namespace przdo;

using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rebex;

internal static class tsfpn
{
	public const string jxlxd = "ChangeCipherSpec record is not allowed.";

	public const string rodhi = "Handshake messages must not be interleaved with other record types.";

	public const string pfqqn = "Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.";

	/// <summary>
	/// Held in static fields so that every record reuses one delegate instead of converting the
	/// method group again.
	/// </summary>
	private static readonly Func<capee, Func<Task>, nhffi<capee>> applicationDataCheck = CheckApplicationData;

	private static readonly Func<capee, Func<Task>, nhffi<capee>> changeCipherSpecCheck = CheckChangeCipherSpec;

	private static readonly Func<capee, capee, nhffi<capee>> interleavingCheck = CheckInterleaving;

	public static Func<nhffi<capee>, capee, tbijx, cntoc<capee, nhffi<capee>>> magfj(Func<Task> handshakeTask)
	{
		if (handshakeTask == null)
		{
			throw new ArgumentNullException(nameof(handshakeTask));
		}
		return (nhffi<capee> item, capee previous, tbijx cancellationToken) => item.wupgt ? lhfsw.ddann(previous, item) : lhfsw.ddann(item.wtpci, gacax.mfxho(gacax.mfxho(applicationDataCheck(item.wtpci, handshakeTask), changeCipherSpecCheck, handshakeTask), interleavingCheck, previous));
	}

	private static nhffi<capee> CheckChangeCipherSpec(capee item, Func<Task> handshakeTask)
	{
		Task task = handshakeTask();
		// A ChangeCipherSpec record fails once livic is true or the handshake task has completed;
		// handshakeTask is invoked on every check.
		if (item.bzaar == emyfj.ChangeCipherSpec && (item.livic.Value || task.IsCompleted))
		{
			return wsiwv.ckbas("TLS 1.3 requires to ignore the \"ChangeCipherSpec\" messages.");
		}
		return item;
	}

	public static bool vmukm(nhffi<capee> item, tbijx cancellationToken)
	{
		return item.cxkhw((wsiwv error) => true, (capee record) => record.sogod == pwuby.jwolq);
	}

	private static nhffi<capee> CheckInterleaving(capee item, capee previous)
	{
		// After a record with iluoh set, only ungto records may follow; the first record, which
		// has no previous, always passes.
		if (previous != null && previous.iluoh && item.bzaar != emyfj.ungto)
		{
			return wsiwv.ckbas("Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.");
		}
		return item;
	}

	private static nhffi<capee> CheckApplicationData(capee item, Func<Task> handshakeTask)
	{
		Task task = handshakeTask();
		// Application data passes only when the handshake task has completed and livic is true.
		if (item.bzaar == emyfj.ApplicationData && (!task.IsCompleted || !item.livic.Value))
		{
			return wsiwv.ckbas("TLS 1.3 requires to ignore the \"ChangeCipherSpec\" messages.");
		}
		return item;
	}
}
