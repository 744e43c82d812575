using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using grcdc;

namespace grcdc
{
	/// <summary>
	/// Represents a node in the virtual file system.
	/// </summary>
	internal abstract class pvnus : xtecu, IEnumerable<xtecu>, yycgl, jtqgw
	{
		public const string wppny = "Invalid node type";

		private readonly nddki<jpzxs> attributes;
		private readonly bool isInbox;
		private readonly string name;
		private readonly nddki<figwy> status;
		private readonly nddki<mcied> timestamps;
		private readonly zxeln nodeType;

		private bfrwa snapshot;
		private bool snapshotOutdated;
		private bool invalidated;
		private NodeLink link;
		private egrue wrapper;
		private object tag;

		/// <summary>
		/// When overridden in a derived class, creates the file or directory.
		/// </summary>
		/// <param name="p0">The kind of item to create.</param>
		/// <returns>The object representing the created file or directory.</returns>
		protected abstract xtecu louwa(jwudm p0);

		/// <summary>
		/// Initializes a new instance of the <see cref="T:grcdc.pvnus"/> class.
		/// </summary>
		/// <param name="p0">The value of the <see cref="P:grcdc.pvnus.ppwcu"/> property.</param>
		/// <param name="p1">The value of the <see cref="P:grcdc.pvnus.jeanm"/> property.</param>
		/// <param name="p2">The value of the <see cref="P:grcdc.pvnus.ejvae"/> property.</param>
		/// <param name="p3">The object that will contain the node's changes.</param>
		/// <param name="p4">The node's attributes.</param>
		/// <param name="p5">If <see langword="true"/>, the node is an inbox.</param>
		/// <param name="p6">The node's timestamps.</param>
		/// <param name="p7">The value of the <see cref="P:grcdc.pvnus.etcel"/> property.</param>
		/// <exception cref="ArgumentException">
		/// <para><paramref name="p0"/> contains one or more invalid characters.</para>
		/// <para>-or-</para>
		/// <para><paramref name="p0"/> contains a trailing or consecutive slash character.</para>
		/// <para>-or-</para>
		/// <para><paramref name="p1"/> is <see cref="F:grcdc.zxeln.jiscd"/>.</para>
		/// </exception>
		protected pvnus(string p0, zxeln p1, xtecu p2, ecrjh p3, jpzxs p4 = null, bool p5 = false, mcied p6 = null, object p7 = null)
		{
			if (p1 == zxeln.jiscd)
			{
				throw new ArgumentException(k.z(3476), k.z(3554));
			}

			// The name is checked against the provider string, or against an empty string when no
			// provider is given.
			umjqw validation = tpxuw.yxsbg(p0, p3?.bilqk ?? string.Empty);
			if (!validation)
			{
				throw new ArgumentException(validation.uittw, k.z(5231));
			}

			// A null parent becomes the placeholder from spepy, which marks the node as orphaned
			// until it is attached.
			xtecu parent = jrrff.nhoaz(p2 ?? spepy.xflgv);
			// The provider is chosen in this order: the given one, then the parent's provider when
			// a parent was passed, then a new zffso.
			ecrjh provider = p3 ?? ((p2 != null ? parent.mltkx : null) ?? new zffso());

			attributes = new nddki<jpzxs>(p4 ?? new jpzxs(FileAttributes.Normal));
			nodeType = p1;
			name = p0;
			isInbox = p5;
			etcel = p7;

			// An inbox never has a parent.
			if (p5)
			{
				nodeType = zxeln.ujoxh;
				parent = null;
			}

			// The link field is still null here, so this first set always succeeds.
			TrySetLink(new NodeLink(provider, parent), null);

			timestamps = new nddki<mcied>(p6 ?? new mcied(default(DateTime?), default(DateTime?), default(DateTime?)));
			status = new nddki<figwy>(figwy.jhiaq);
			// Forces the first read of seatj to choose a snapshot.
			snapshotOutdated = true;
			invalidated = false;

			uncxk = new egrue();
		}

		/// <summary>
		/// Gets the reference to this instance's <see cref="T:grcdc.bfrwa"/> instance.
		/// </summary>
		/// <value>The <see cref="T:grcdc.bfrwa"/> instance that serves for retrieving the current
		/// state of this <see cref="T:grcdc.pvnus"/>.</value>
		protected bfrwa seatj
		{
			get
			{
				// If a snapshot is not available, generate one.
				if (snapshotOutdated)
				{
					UpdateSnapshot();
				}

				return snapshot;
			}
		}

		/// <summary>
		/// Gets or sets the value of a property wrapper that provides
		/// service-specific functionality to a <see cref="T:grcdc.pvnus"/> instance.
		/// </summary>
		/// <value>
		/// The value of a property wrapper that was previously set for this file
		/// system node.
		/// </value>
		public egrue uncxk
		{
			get { return wrapper; }
			set { wrapper = value; }
		}

		/// <summary>
		/// Marks the node invalidated before refreshing, so the refresh moves the node to
		/// provider-backed state.
		/// </summary>
		void yycgl.fhpgh()
		{
			umhys();
			invalidated = true;

			UpdateSnapshot();
		}

		void yycgl.olqew()
		{
			// Notify the service.
			hepay();
			UpdateSnapshot();
		}

		void yycgl.jhdcz(ecrjh p0)
		{
			altli(p0);
		}

		/// <summary>
		/// Resets status to jhiaq, the constructor's value.
		/// </summary>
		void yycgl.fylad()
		{
			qqdde();
			status.hcuwu(figwy.jhiaq);
		}

		/// <summary>
		/// Gets the provider associated with this node.
		/// </summary>
		/// <value>The <see cref="T:grcdc.ecrjh"/> instance that performs the core functionality for
		/// this node.</value>
		public ecrjh mltkx => GetProvider();

		/// <summary>
		/// Gets the <see cref="T:jpzxs"/> instance representing this node's attributes.
		/// </summary>
		/// <value>The <see cref="T:jpzxs"/> instance containing this node's attributes.</value>
		public jpzxs hbwjw => seatj.uvutq<jpzxs>(this, k.z(5810));

		/// <summary>
		/// Gets the text that uniquely identifies the node in the scope of the virtual file system.
		/// </summary>
		/// <value>The string that serves as a unique identifier for the node.</value>
		public string xxpsq => tsopm.iyrrd;

		/// <summary>
		/// Gets the object describing the current state of this node.
		/// </summary>
		/// <value>
		/// The object containing information about the current state of the node (i.e. if it
		/// exists, was renamed, was moved or deleted etc.).
		/// </value>
		public figwy tsopm
		{
			get
			{
				// A status whose bhszc flag is clear is returned as stored. Otherwise the provider
				// is asked again and its answer is cached.
				if (!status.dwnec.bhszc)
				{
					return status;
				}

				figwy current = mltkx.ewynh(this);
				SetStatus(current);

				return status.dwnec;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this node currently exists in the virtual file system.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this node was previously created or was already in
		/// the underlying storage, and has not been deleted; otherwise, <see langword="false"/>.
		/// </value>
		public bool mxzhb => !gpewr();

		/// <summary>
		/// Gets a value indicating whether the node is a file.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node is a file; otherwise, <see langword="false"/>.
		/// </value>
		public bool cytuh => (jeanm & zxeln.ujoxh) != 0;

		/// <summary>
		/// Gets a value indicating whether the node is a directory.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node is a directory; otherwise, <see langword="false"/>.
		/// </value>
		public bool ztjqq => (jeanm & zxeln.tkmre) != 0;

		/// <summary>
		/// Gets a value indicating whether the node represents an inbox.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node represents an inbox; otherwise, <see langword="false"/>.
		/// </value>
		public bool kccut => (jeanm & zxeln.fdlzk) != 0;

		/// <summary>
		/// Gets a value indicating whether the node represents a read-only root directory.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the node represents a read-only root directory;
		/// otherwise, <see langword="false"/>.
		/// </value>
		public bool tlwpb => isInbox;

		/// <summary>
		/// Gets the size of the file.
		/// </summary>
		/// <value>The size of a file, in bytes.</value>
		public long wkugp => mltkx.hzstr(this);

		/// <summary>
		/// Gets the name of this <see cref="T:grcdc.pvnus"/> instance.
		/// </summary>
		/// <value>The name of this <see cref="T:grcdc.pvnus"/> instance.</value>
		public string ppwcu => name;

		/// <summary>
		/// Gets the <see cref="T:mcied"/> instance representing the node's timestamps.
		/// </summary>
		/// <value>The <see cref="T:mcied"/> instance containing the node's timestamps.</value>
		public mcied xynoo => seatj.uvutq<mcied>(this, k.z(5783));

		/// <summary>
		/// Gets the node's parent.
		/// </summary>
		/// <value>The <see cref="T:grcdc.pvnus"/> instance that represents this node's parent.</value>
		public xtecu ejvae => GetLink().Parent;

		/// <summary>
		/// Gets the provider-specific string associated with this <see cref="T:grcdc.pvnus"/> instance.
		/// </summary>
		/// <value>The string provided by this node's provider.</value>
		public string ywfwf => mltkx.bilqk;

		/// <summary>
		/// Gets the type of the node.
		/// </summary>
		/// <value>The <see cref="F:grcdc.zxeln.ujoxh"/> value if the node represents a file;
		/// <see cref="F:grcdc.zxeln.tkmre"/> value if the node represents a directory.</value>
		public zxeln jeanm => nodeType;

		/// <summary>
		/// Gets or sets a custom object that can be associated with the <see cref="T:grcdc.pvnus"/> instance.
		/// </summary>
		/// <value>The object that was previously associated with the <see cref="T:grcdc.pvnus"/> instance.</value>
		/// <remarks>
		/// This property can be used to associate custom data with the <see cref="T:grcdc.pvnus"/> instance.
		/// </remarks>
		public object etcel
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Creates a file system node for this <see cref="T:grcdc.pvnus"/>'s parent directory.
		/// </summary>
		/// <returns>A <see cref="T:grcdc.pvnus"/> instance.</returns>
		/// <exception cref="T:grcdc.fzvds">This node does not exist.</exception>
		public xtecu wemla()
		{
			if (IsOrphaned())
			{
				throw new fzvds(k.z(3257));
			}

			// The snapshot is refreshed after the call, because the provider call may change
			// whether this node still exists.
			xtecu parent = mltkx.xyofy(ejvae, this);
			UpdateSnapshot();

			return parent;
		}

		/// <summary>
		/// Creates a clone of this <see cref="T:grcdc.pvnus"/> instance.
		/// </summary>
		/// <returns>A <see cref="T:grcdc.pvnus"/> instance.</returns>
		public xtecu vbylw() => mltkx.exwmd(this);

		/// <summary>
		/// Determines whether the node has been deleted.
		/// </summary>
		/// <returns><see langword="true"/> if the node was deleted; otherwise, <see langword="false"/>.</returns>
		public bool gpewr()
		{
			// An orphaned node counts as not deleted, and an inbox always counts as deleted, so
			// mxzhb is false for an inbox.
			if (IsOrphaned())
			{
				return false;
			}

			if (tlwpb)
			{
				return true;
			}

			return mltkx.ztxuw(this);
		}

		/// <summary>
		/// Creates a file or directory.
		/// </summary>
		/// <param name="p0">The kind of item to create.</param>
		/// <returns>
		/// The object representing the created file or directory.
		/// </returns>
		public xtecu cozfk(jwudm p0)
		{
			// When the node can be attached under p0, the node itself is returned with its cached
			// status cleared. Otherwise the derived class creates the item, and the result is null
			// when that item is not a pvnus.
			if (jimjd(p0))
			{
				ResetStatus();

				return this;
			}

			return louwa(p0) as pvnus;
		}

		/// <summary>
		/// Creates a <see cref="T:grcdc.crhyx"/> instance for accessing the contents of a file.
		/// </summary>
		/// <param name="p0">
		/// The <see cref="T:itrlf"/> representing the kind of file access that is to be supported
		/// by the <see cref="T:grcdc.crhyx"/> instance.
		/// </param>
		/// <returns>A <see cref="T:grcdc.crhyx"/> instance for accessing the contents of a file.</returns>
		public crhyx dwlim(itrlf p0) => mltkx.rgdwe(this, p0);

		/// <summary>
		/// Moves a file or directory to another location.
		/// </summary>
		/// <param name="p0">The new location for the file or directory.</param>
		/// <returns>The object representing the file system node at the new location.</returns>
		public xtecu wnabk(xtecu p0) => mltkx.tiwcg(this, p0);

		/// <summary>
		/// Copies a file to another location.
		/// </summary>
		/// <param name="p0">The copy's new location.</param>
		/// <returns>The object representing the file at the new location.</returns>
		public xtecu djtij(xtecu p0) => mltkx.tzwuu(this, p0);

		/// <summary>
		/// Renames a file or directory.
		/// </summary>
		/// <param name="p0">The new name.</param>
		/// <returns>The object representing the renamed file or directory.</returns>
		public xtecu kbbww(string p0) => mltkx.dcddu(this, p0);

		/// <summary>
		/// Sets the <see cref="T:jpzxs"/> instance representing this node's attributes.
		/// </summary>
		/// <param name="p0">The <see cref="T:jpzxs"/> instance containing this node's attributes.</param>
		/// <returns>The object representing this <see cref="T:grcdc.pvnus"/> instance.</returns>
		public xtecu jlabb(jpzxs p0)
		{
			// When the node is still on local state, the value is also stored locally before being
			// written through the current snapshot.
			if (IsSnapshotCurrent())
			{
				localState.qkoej(this, k.z(5810), p0);
			}

			return seatj.qkoej(this, k.z(5810), p0);
		}

		/// <summary>
		/// Opens a file or directory for read access.
		/// </summary>
		/// <param name="p0">A value representing which file access modes are to be enabled.</param>
		/// <returns>The object representing the opened file or directory.</returns>
		/// <remarks>
		/// When reading the file, the file system will be protected against modifications until the
		/// read operation is complete.
		/// </remarks>
		public xtecu cypdu(crhyx p0) => mltkx.ghmme(this, p0);

		/// <summary>
		/// Sets the <see cref="T:mcied"/> instance representing the node's timestamps.
		/// </summary>
		/// <param name="p0">The <see cref="T:mcied"/> instance containing this node's timestamps.</param>
		/// <returns>The object representing this <see cref="T:grcdc.pvnus"/> instance.</returns>
		public xtecu aewrv(mcied p0)
		{
			if (IsSnapshotCurrent())
			{
				localState.qkoej(this, k.z(5783), p0);
			}

			return seatj.qkoej(this, k.z(5783), p0);
		}

		/// <summary>
		/// Determines whether all file system nodes in a hierarchy
		/// satisfy a condition.
		/// </summary>
		/// <param name="p0">The function to test each element for a condition.</param>
		/// <returns><see langword="true"/> if every element of the source sequence passes the
		/// test in the specified predicate, or if the sequence is empty; otherwise,
		/// <see langword="false"/>.</returns>
		public bool uotxn(Func<xtecu, bool> p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(k.z(3577));
			}

			// The predicate is checked on this node first; its descendants are checked only if it
			// passes, and checking stops at the first failure.
			if (!p0(this))
			{
				return false;
			}

			return jbdex().All(node => node.uotxn(p0));
		}

		/// <summary>
		/// Enumerates all file system nodes in the hierarchy rooted at this instance.
		/// </summary>
		/// <returns>The <see cref="T:System.Collections.Generic.IEnumerator`1">IEnumerator</see>
		/// instance that performs the enumeration.</returns>
		public IEnumerable<xtecu> jbdex() => mltkx.ypgba<xtecu>(this, unchecked((zxeln)(-1)));

		/// <summary>
		/// Enumerates the file system nodes in the hierarchy rooted at this instance.
		/// </summary>
		/// <param name="p0">
		/// A <see cref="T:grcdc.zxeln"/> that specifies whether the enumeration should
		/// include files, directories or both.
		/// </param>
		/// <returns>The <see cref="T:System.Collections.Generic.IEnumerator`1">IEnumerator</see>
		/// instance that performs the enumeration.</returns>
		public IEnumerable<xtecu> cojaj(zxeln p0) => mltkx.ypgba<xtecu>(this, p0);

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>An enumerator for this collection.</returns>
		public IEnumerator<xtecu> GetEnumerator() => jbdex().GetEnumerator();

		figwy jtqgw.yipgp()
		{
			// Returns the cached status when its bhszc flag is clear; otherwise hxnan works it
			// out.
			figwy current = status.dwnec;
			if (!current.bhszc)
			{
				return current;
			}

			return hxnan.kakhp(this);
		}

		vwbjm jtqgw.jguae => localState;

		xtecu jtqgw.bjglx() => this;

		xtecu jtqgw.kqenp() => this;

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>
		/// <see langword="true"/> if the specified object is equal to the current object; otherwise, returns <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			if (obj is pvnus other)
			{
				return pjqyd(other);
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current object.</returns>
		public override int GetHashCode()
		{
			// The hash comes only from the status, so nodes that Equals treats as equal (same
			// status, attributes and timestamps) hash alike.
			return tsopm.GetHashCode();
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return xtexa.jtszp(k.z(3465), tsopm, jeanm);
		}

		/// <summary>
		/// When overridden in a derived class, notifies the service that the existence of
		/// the node should be determined.
		/// </summary>
		protected virtual void qqdde()
		{
		}

		/// <summary>
		/// When overridden in a derived class, notifies the service that the physical path of
		/// the node should be determined.
		/// </summary>
		protected virtual void umhys()
		{
		}

		/// <summary>
		/// Resets the target of any changes to the specified node.
		/// </summary>
		/// <param name="p0">The new provider.</param>
		protected virtual void altli(ecrjh p0)
		{
			// The provider is swapped only when the link has not changed since it was read; a lost
			// race leaves the link alone, but the status is still cleared.
			NodeLink current = GetLink();
			TrySetLink(new NodeLink(p0, current.Parent), current);

			ResetStatus();
		}

		/// <summary>
		/// When overridden in a derived class, notifies the service that this node
		/// should be moved.
		/// </summary>
		/// <param name="p0">Represents the node whose parent this node was to be moved into.</param>
		/// <returns>
		/// <see langword="true"/> if the move was executed successfully; otherwise,
		/// <see langword="false"/>.
		/// </returns>
		protected virtual bool jimjd(xtecu p0)
		{
			NodeLink current = GetLink();

			// Once a node has a real parent, a create request only succeeds for that same parent;
			// the node is not reattached elsewhere.
			if (!ReferenceEquals(current.Parent, spepy.xflgv))
			{
				return Equals(current.Parent, p0);
			}

			// The node is detached (its parent is the placeholder from spepy), so it is attached
			// under p0 and takes p0's provider. If another thread swapped the link first, nothing
			// is attached and the old provider is left alone.
			NodeLink updated = new NodeLink(p0.mltkx, p0);
			if (TrySetLink(updated, current))
			{
				// Only the thread whose swap won disposes the provider it replaced, so a provider
				// is never disposed twice by this path.
				current.Provider.Dispose();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:grcdc.xtecu"/> is equal to
		/// the current <see cref="T:grcdc.xtecu"/>.
		/// </summary>
		/// <param name="p0">The <see cref="T:grcdc.xtecu"/> to compare with the current <see cref="T:grcdc.xtecu"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="T:grcdc.xtecu"/> is equal to the
		/// current <see cref="T:grcdc.xtecu"/>; otherwise, <see langword="false"/>.
		/// </returns>
		protected bool pjqyd(pvnus p0)
		{
			if (tsopm.Equals(p0.tsopm) && hbwjw.Equals(p0.hbwjw))
			{
				return xynoo.Equals(p0.xynoo);
			}

			return false;
		}

		protected virtual void hepay()
		{
		}

		private void SetStatus(figwy p0)
		{
			status.nrwce(p0);
		}

		/// <summary>
		/// Reading seatj may refresh the snapshot first, so this compares the refreshed snapshot
		/// with localState.
		/// </summary>
		private bool IsSnapshotCurrent() => ReferenceEquals(seatj, snapshot);

		/// <summary>
		/// Succeeds only when the field still holds p1; returns false when another thread replaced
		/// the link first. Passing null as p1 therefore only sets a link that was never set, as the
		/// constructor does.
		/// </summary>
		private bool TrySetLink(NodeLink p0, NodeLink p1) =>
			ReferenceEquals(Interlocked.CompareExchange(ref link, p0, p1), p1);

		/// <summary>
		/// Reads the link atomically: CompareExchange with the same value for both arguments only
		/// swaps when the field already holds EmptyLink, so the field is never changed and the
		/// current reference comes back with a full fence.
		/// </summary>
		private NodeLink GetLink() => Interlocked.CompareExchange(ref link, EmptyLink, EmptyLink);

		private void UpdateSnapshot()
		{
			bfrwa current = snapshot;

			// An inbox always keeps local state and leaves snapshotOutdated set, so every later
			// read of seatj runs this check again.
			if (tlwpb)
			{
				SetSnapshot(localState, current);
				return;
			}

			// Once all access is prohibited it remains this way.
			if (ReferenceEquals(current, providerState))
			{
				return;
			}

			// Invalidated or deleted nodes read and write through the provider; the rest use the
			// values kept on the node itself.
			bfrwa next = invalidated || gpewr() ? providerState : localState;
			SetSnapshot(next, current);

			snapshotOutdated = false;
		}

		/// <summary>
		/// Replaces the snapshot only if no other thread changed it since p1 was read; a lost race
		/// keeps the other thread's choice.
		/// </summary>
		private void SetSnapshot(bfrwa p0, bfrwa p1) =>
			Interlocked.CompareExchange(ref snapshot, p0, p1);

		private ecrjh GetProvider() => GetLink().Provider;

		/// <summary>
		/// An inbox is never orphaned even though it has no parent; any other node is orphaned
		/// while its parent is the placeholder from spepy.
		/// </summary>
		private bool IsOrphaned() => !tlwpb && ejvae.Equals(spepy.xflgv);

		private void ResetStatus()
		{
			// Casts an empty string to figwy, which clears the cached status.
			status.hcuwu((figwy)string.Empty);
		}

		private static readonly NodeLink EmptyLink = new NodeLink();
		private static readonly bfrwa localState = new LocalState();
		private static readonly bfrwa providerState = new ProviderState();

		private class ProviderState : bfrwa, vwbjm
		{
			public T uvutq<T>(object p0, string p1)
			{
				return (T)ReadFromProvider<T>(p0 as pvnus, p1);
			}

			public void gzszh<T>(object p0, string p1, T p2)
			{
				WriteToProvider(p0 as xtecu, p1, p2);
			}

			public xtecu qkoej<T>(xtecu p0, string p1, T p2)
			{
				return WriteToProvider(p0, p1, p2);
			}

			/// <summary>
			/// Attributes and timestamps have their own provider calls; any other key goes to the
			/// provider's generic lookup.
			/// </summary>
			private static object ReadFromProvider<T>(xtecu p0, string p1)
			{
				ecrjh provider = p0.mltkx;

				if (p1 == k.z(5810))
				{
					return provider.eiquc(p0);
				}

				if (p1 == k.z(5783))
				{
					return provider.vyxpf(p0);
				}

				return provider.uvutq<T>(p0, p1);
			}

			private xtecu WriteToProvider(xtecu p0, string p1, object p2)
			{
				// This cast assumes p0 is a pvnus; any other xtecu makes the cast null.
				ecrjh provider = (p0 as pvnus).mltkx;

				if (p1 == k.z(5810))
				{
					return provider.bcrdh(p0, (jpzxs)p2);
				}

				if (p1 == k.z(5783))
				{
					return provider.vgxjq(p0, (mcied)p2);
				}

				provider.gzszh(p0, p1, p2);

				// Writes of keys other than attributes and timestamps return null instead of a
				// node.
				return null;
			}
		}

		private class LocalState : bfrwa, vwbjm
		{
			public T uvutq<T>(object p0, string p1)
			{
				var item = p0 as xtecu;

				pvnus node = jrrff.nhoaz(item) as pvnus;
				// A key that the wrapper lacks reads as default(T).
				object result = default(T);

				switch (p1)
				{
					case var attributesKey when attributesKey == k.z(5810):
					{
						result = node.attributes.dwnec;
						break;
					}
					case var timestampsKey when timestampsKey == k.z(5783):
					{
						result = node.timestamps.dwnec;
						break;
					}
					default:
					{
						var entry = item.uncxk.ooojx(p1);
						if (entry.Item1)
						{
							result = entry.Item2;
						}

						break;
					}
				}
				return (T)result;
			}

			public void gzszh<T>(object p0, string p1, T p2)
			{
				WriteLocal(p0, p1, p2);
			}

			public xtecu qkoej<T>(xtecu p0, string p1, T p2)
			{
				WriteLocal(p0, p1, p2);
				return p0;
			}

			private void WriteLocal(object p0, string p1, object p2)
			{
				var item = p0 as xtecu;
				pvnus node = jrrff.nhoaz(item) as pvnus;

				switch (p1)
				{
					case var attributesKey when attributesKey == k.z(5810):
					{
						node.attributes.nrwce((jpzxs)p2);
						break;
					}
					case var timestampsKey when timestampsKey == k.z(5783):
					{
						node.timestamps.nrwce((mcied)p2);
						break;
					}
					default:
					{
						// Keys other than attributes and timestamps are stored on the node's
						// property wrapper.
						item.uncxk.irqli(p1, p2);
						break;
					}
				}
			}
		}

		// Contains references to the file system node's provider and parent.
		private class NodeLink
		{
			private ecrjh provider;
			private xtecu parent;

			public NodeLink(ecrjh p0, xtecu p1)
			{
				Provider = p0;
				Parent = p1;
			}

			public NodeLink() : this(null, null)
			{
			}

			public ecrjh Provider
			{
				get { return provider; }
				private set { provider = value; }
			}

			public xtecu Parent
			{
				get { return parent; }
				private set { parent = value; }
			}
		}
	}
}
