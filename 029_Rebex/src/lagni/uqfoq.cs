/*
 * Declares a disposable node in a tree of cached key-schedule values. Each node exposes its
 * context, value, numeric id, parent, children, entries and cached value. The Visit methods form a
 * visitor with one method per concrete node type, and each returns a cjnxc of mjjfr. FindValue and
 * FindParentValue each take a KeyScheduleType and return the same wrapper type that CachedValue
 * uses. Reset is part of the same contract.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace lagni
{
	/// <summary>
	/// Represents a node in a tree-based structure of cached intermediate values of the key schedule.
	/// </summary>
	internal interface uqfoq : IDisposable
	{
		pjaqz Context { get; }

		btsme Value { get; }

		long Id { get; }

		IEnumerable<uqfoq> Children { get; }

		ctiwg<uqfoq> Parent { get; }

		IEnumerable<ecocr> Entries { get; }

		ctiwg<gmheu> CachedValue { get; }

		 /// <summary>
		 /// There is one Visit method per node class, so adding a node kind means adding a method
		 /// here and implementing it in every class that implements this interface.
		 /// </summary>
		 cjnxc<mjjfr> VisitKeySchedule(dhzut tls13KeySchedule);

		 cjnxc<mjjfr> VisitPrebuilt(dsyuk prebuilt);

		 cjnxc<mjjfr> VisitEc25519(nedfq ec25519);

		 cjnxc<mjjfr> VisitInternalNode(syjiw internalNode);

		 cjnxc<mjjfr> VisitDerivedNode(jisim derivedNode);

		 cjnxc<mjjfr> VisitClientEarlyTrafficSecret(pxbdy clientEarlyTrafficSecretNode);

		 cjnxc<mjjfr> VisitEarlyExporterMasterSecret(cfajl earlyExporterMasterSecretNode);

		 cjnxc<mjjfr> VisitClientHandshakeTrafficSecret(gfdro clientHandshakeTrafficSecretNode);

		 cjnxc<mjjfr> VisitServerHandshakeTrafficSecret(lagxu serverHandshakeTrafficSecretNode);

		 cjnxc<mjjfr> VisitClientApplicationTrafficSecret(pqdmu clientApplicationTrafficSecretNode);

		 cjnxc<mjjfr> VisitServerApplicationTrafficSecret(pthff serverApplicationTrafficSecretNode);

		 cjnxc<mjjfr> VisitExporterMasterSecret(iguev exporterMasterSecretNode);

		 cjnxc<mjjfr> VisitResumptionMasterSecret(kvsxi resumptionMasterSecret);

		 cjnxc<mjjfr> VisitClientEarlyTrafficKey(ofict clientEarlyTrafficKeyNode);

		 cjnxc<mjjfr> VisitFinishedKey(asahg finishedKeyNode);

		 cjnxc<mjjfr> VisitFinishedKey2(tzlqw finishedKeyNode2);

		 cjnxc<mjjfr> VisitClient0RttTrafficKey(jiqch client0RttTrafficKeyNode);

		 /// <summary>
		 /// Both lookups take the same KeyScheduleType key, which lets a caller check the node
		 /// itself or check its parent.
		 /// </summary>
		 ctiwg<gmheu> FindValue(KeyScheduleType keyScheduleType);

		 ctiwg<gmheu> FindParentValue(KeyScheduleType keyScheduleType);

		void Reset();
	}
}
