using System;

namespace evrerel
{
	/// <summary>
	/// Guides the enumeration process by indicating whether to descend into a target node or to continue with the next sibling node.
	/// </summary>
	internal class TraverseGuidance
	{
		private ajogq descendInto;
		private string errorMessage;

		/// <summary>
		/// Private so that every instance comes from one of the two factories, which give either a
		/// descend target or an error message, never both.
		/// </summary>
		private TraverseGuidance()
		{
			DescendInto = null;
			// An empty message marks the absence of an error, so the getter never returns null.
			ErrorMessage = string.Empty;
		}

		/// <summary>
		/// Returns true iff DescendInto property points to a node.
		/// </summary>
		public bool HasDescendTarget
		{
			get { return DescendInto != null; }
		}

		/// <summary>
		/// Specifies that the next enumerated node shall be the subnode of the currently enumerated node. Defaults to null (next node will be a sibling node).
		/// </summary>
		public ajogq DescendInto
		{
			get { return descendInto; }
			private set { descendInto = value; }
		}

		/// <summary>
		/// In case of non-standard error, the message describing it.
		/// </summary>
		public string ErrorMessage
		{
			get { return errorMessage; }
			private set { errorMessage = value; }
		}

		/// <summary>
		/// Creates a new <see cref="TraverseGuidance"/> instance carrying a non-standard error.
		/// </summary>
		/// <param name="errorMessage">The message describing the error.</param>
		/// <returns>A new instance of this class.</returns>
		public static TraverseGuidance CreateError(string errorMessage)
			{
			// Null is rejected because an empty or null message would be indistinguishable from a
			// guidance carrying no error.
			if (errorMessage == null)
				throw new ArgumentNullException(nameof(errorMessage));
			var guidance = new TraverseGuidance();
			guidance.ErrorMessage = errorMessage;
			return guidance;
			}

		/// <summary>
		/// Creates a new <see cref="TraverseGuidance"/> instance to guide the enumeration process to descend into a new node.
		/// </summary>
		/// <param name="targetNode">The node which the enumeration process shall descend into.</param>
		public static TraverseGuidance CreateDescend(ajogq targetNode)
		{
			// A null target would leave HasDescendTarget false and silently turn the descend
			// request into a plain sibling step, so it is rejected.
			if (targetNode == null)
				throw new ArgumentNullException(nameof(targetNode));
			var guidance = new TraverseGuidance();
			guidance.DescendInto = targetNode;
			return guidance;
		}
	}

}
