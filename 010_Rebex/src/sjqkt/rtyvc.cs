/*
 * Event arguments over a (node, path) tuple that expose the node as a NodeBase through bqepl and
 * let a handler read or replace the path as a NodePath through umnkf; steyt packs the result back
 * into a tuple, and each path assignment also triggers atriy.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.ExceptionServices;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal class rtyvc : FileSystemOperationEventArgs
	{
		public NodeBase bqepl
		{
			get => node;
			private set => node = value;
		}
		public NodePath umnkf
		{
			get => path;
			set
			{
				path = value;
				atriy();
			}
		}
		private readonly Tuple<atzyw, kpyfk> original;
		private NodePath path;
		private NodeBase node;

		internal rtyvc(Tuple<atzyw, kpyfk> original)
		{
			if (original == null)
				throw new ArgumentNullException("original");
			this.original = original;
			this.bqepl = rpqnd.wzffd<NodeBase>(original.Item1);
			// A null kpyfk yields a null path instead of a conversion.
			this.path = (original.Item2 == (kpyfk)null ? (NodePath)null : original.Item2.sitpn());
		}

		internal override FileSystemOperationEventArgs.ryzwx steyt()
		{
			// Keeps the original node but takes the current umnkf, converted back with uxpcc, so a
			// handler's replacement path is what gets returned; a null path stays null.
			Tuple<atzyw, kpyfk> tuple = Tuple.Create<atzyw, kpyfk>(this.original.Item1, this.umnkf == (NodePath)null ? (kpyfk)null : this.umnkf.uxpcc());
			return FileSystemOperationEventArgs.ryzwx.trjyg<Tuple<atzyw, kpyfk>>(tuple);
		}
	}
}
