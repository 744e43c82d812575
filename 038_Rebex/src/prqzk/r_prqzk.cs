/*
 * Wraps a node lookup outcome as either a found bojdh or an error message, and gives providers a
 * QueryInterface that returns the object itself under a requested interface.
 */
namespace prqzk
{
	using System;
	using System.Net.Security;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.IO.Compression;
	internal class NodeLookupResult
	{
		private bojdh targetNode;
		private string errorMessage;
		private NodeLookupResult() { TargetNode = null; ErrorMessage = string.Empty; }
		/// <summary>
		/// Success depends only on TargetNode being non-null; error results keep it null.
		/// </summary>
		public bool IsSuccess { get { return (((NodeLookupResult)this).TargetNode != null); } }
		public bojdh TargetNode { get { return targetNode; } private set { targetNode = value; } }
		public string ErrorMessage { get { return errorMessage; } private set { errorMessage = value; } }
		/// <summary>
		/// A null message is rejected, so every failure carries text.
		/// </summary>
		public static NodeLookupResult FromError(string p0) { if (p0 == null) throw new ArgumentNullException("errorMessage"); ; return new NodeLookupResult() { ErrorMessage = p0 }; }
		public static NodeLookupResult FromTargetNode(bojdh p0) { if (p0 == null) throw new ArgumentNullException("targetNode"); ; return new NodeLookupResult() { TargetNode = p0 }; }
	}
	internal abstract class InterfaceProviderBase : xnioq
	{
		/// <summary>
		/// Yields null, not an exception, when this object lacks TInterface.
		/// </summary>
		public virtual TInterface QueryInterface<TInterface>() where TInterface : class { return this as TInterface; }
		protected InterfaceProviderBase() { }
	}
}
