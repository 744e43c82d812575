namespace draralor
{
	using System;

	/// <summary>
	/// Operation context, that allow information across all FSP API functions
	/// </summary>
	[Serializable()]
	internal sealed class zhqly : IDisposable
	{
		/// <summary>
		/// Local thread Key for FSP context
		/// </summary>
		private const string ContextKey = "FspOperationContext_Key";

		/// <summary>
		/// Backing field for <see cref="jeryu" />.
		/// </summary>
		private static avxko operationInformation = new vwrpa();

		/// <summary>
		/// Backing field for <see cref="yggya" />.
		/// </summary>
		private bool hasRootOperationInStack;

		/// <summary>
		/// Backing field for <see cref="gzisg" />.
		/// </summary>
		private bool isRootOperation;

		/// <summary>
		/// Backing field for <see cref="halwf" />.
		/// </summary>
		private zhqly previousContext;

		/// <summary>
		/// Backing field for <see cref="xaxml" />.
		/// </summary>
		private bool throwIfMissingNode;

		/// <summary>
		/// Creates an instance of <see cref="zhqly" />.
		/// </summary>
		/// <param name="isRootOperation">Specifies whether current operation is root operation.</param>
		/// <param name="throwIfMissingNode">Specifies whether a missing node should be thrown as an exception.</param>
		/// <param name="previousContext">Previous context.</param>
		/// <param name="hasRootOperationInStack">Specify if there is a root operation somewhere in the stack.</param>
		private zhqly(bool isRootOperation, bool throwIfMissingNode, zhqly previousContext, bool hasRootOperationInStack)
		{
			// Properties are set through their private setters; yggya is also true whenever this
			// context is itself a root.
			this.gzisg = isRootOperation;
			this.halwf = previousContext;
			this.xaxml = throwIfMissingNode;
			// Once a root is in the stack the flag stays set for every context created under it by
			// snxgo, otw and cijyj, which copy it from the current context.
			this.yggya = hasRootOperationInStack || isRootOperation == true;
		}

		/// <summary>
		/// Gets the HasRootOperationInStack.
		/// </summary>
		public bool yggya
		{
			get
			{
				return this.hasRootOperationInStack;
			}

			private set
			{
				this.hasRootOperationInStack = value;
			}
		}

		/// <summary>
		/// Gets whether current operation is root operation.
		/// </summary>
		public bool gzisg
		{
			get
			{
				return this.isRootOperation;
			}

			private set
			{
				this.isRootOperation = value;
			}
		}

		/// <summary>
		/// Gets whether an instance of <see cref="zhqly" /> is current.
		/// </summary>
		public static bool twvzn
		{
			get
			{
				return GetCurrentContext() != null;
			}
		}

		/// <summary>
		/// Gets current instance of <see cref="zhqly"/>.
		/// </summary>
		/// <value>
		/// The current.
		/// </value>
		public static zhqly phovo
		{
			get
			{
				zhqly current = GetCurrentContext();
				return current;
			}
		}

		/// <summary>
		/// Gets the previous context information.
		/// </summary>
		public zhqly halwf
		{
			get
			{
				return this.previousContext;
			}

			private set
			{
				this.previousContext = value;
			}
		}

		/// <summary>
		/// Gets or sets FS operation information singleton.
		/// </summary>
		/// <value>FS operation information singleton.</value>
		public static avxko jeryu
		{
			get
			{
				return zhqly.operationInformation;
			}

			set
			{
				// A null value is ignored, so jeryu is never null and the static calls below can
				// dereference it.
				if (value != null)
				{
					zhqly.operationInformation = value;
				}
			}
		}

		/// <summary>
		/// Gets whether missing node should be thrown as an exception
		/// </summary>
		public bool xaxml
		{
			get
			{
				return this.throwIfMissingNode;
			}

			private set
			{
				this.throwIfMissingNode = value;
			}
		}

		/// <summary>
		/// Dispose this context and return to the previous context.
		/// </summary>
		public void Dispose()
		{
			// Restores the previous context, which is the one that was current when this one was
			// created, not when it was disposed. Contexts must be disposed in reverse order of
			// creation, or a context that was disposed earlier becomes current again.
			zhqly.jeryu.rwdjg(ContextKey, this.halwf);
		}

		/// <summary>
		/// Clone operation context and make the clone current.
		/// </summary>
		/// <returns>Cloned operation context or null if it cannot be cloned</returns>
		public static zhqly obsss(zhqly context)
		{
			// Returns null without changing the current context.
			if (context == null)
			{
				return null;
			}

			// The clone links to the context that is current now, not to context.halwf, so it can
			// be used on another thread; its flags are copied from context.
			var clone = new zhqly(context.gzisg, context.xaxml, GetCurrentContext(), context.yggya);
			SetCurrentContext(clone);
			return clone;
		}

		/// <summary>
		/// Creates a root operation.
		/// </summary>
		/// <returns>Created operation context.</returns>
		public static zhqly grqlx()
		{
			var current = phovo;
			// A root with no current context throws on missing nodes; otherwise it takes the throw
			// setting of the context it nests in.
			var context = new zhqly(true, current == null || current.xaxml, current, true);
			SetCurrentContext(context);
			return context;
		}

		/// <summary>
		/// Creates a child operation.
		/// </summary>
		/// <returns>Created operation context.</returns>
		public static zhqly snxgo()
		{
			var current = phovo;
			// The root-in-stack flag is read from the current context before this context is made
			// current.
			var context = new zhqly(false, current == null || current.xaxml, current, IsRootOperationInStack());
			SetCurrentContext(context);
			return context;
		}

		/// <summary>
		/// Creates an operation context that throws an exception if requested node is missing.
		/// </summary>
		/// <returns>Created operation context.</returns>
		public static zhqly otdha()
		{
			var current = phovo;
			// Keeps the root flag and the stack flag of the current context and overrides only the
			// throw setting.
			var context = new zhqly(IsRootOperation(current), true, current, IsRootOperationInStack());
			SetCurrentContext(context);
			return context;
		}

		private static bool IsRootOperation(zhqly context)
		{
			return context != null && context.gzisg;
		}

		/// <summary>
		/// Creates an operation context that does not throw an exception if requested node is missing.
		/// </summary>
		/// <returns>Created operation context.</returns>
		public static zhqly cijyj()
		{
			var current = phovo;
			var context = new zhqly(IsRootOperation(current), false, current, IsRootOperationInStack());
			SetCurrentContext(context);
			return context;
		}

		/// <summary>
		/// Returns a root operation if there is none in the stack, otherwise a child operation.
		/// </summary>
		/// <returns>New instance of <see cref="zhqly"/></returns>
		public static zhqly syiny()
		{
			// Only the first operation in a chain becomes a root, and every nested one is a child.
			return !IsRootOperationMissing() ? zhqly.snxgo() : zhqly.grqlx();
		}

		/// <summary>
		/// Returns whether there is no root operation in the stack.
		/// </summary>
		/// <returns></returns>
		private static bool IsRootOperationMissing()
		{
			return !IsRootOperationInStack();
		}

		/// <summary>
		/// Returns current instance of <see cref="zhqly" />.
		/// </summary>
		/// <returns>Current instance of <see cref="zhqly" />.</returns>
		private static zhqly GetCurrentContext()
		{
			// The key is shared by all contexts, so only one context per key is current in the
			// store behind jeryu.
			zhqly context = zhqly.jeryu.hsyvt<zhqly>(ContextKey);
			return context;
		}

		private static bool IsRootOperationInStack()
		{
			zhqly current = phovo;
			return current != null && current.yggya;
		}

		private static void SetCurrentContext(zhqly context)
		{
			// Writes through the field, which the jeryu setter keeps non-null.
			zhqly.operationInformation.rwdjg(ContextKey, context);
		}
	}
}
