using System;

namespace Rebex.IO.FileSystem.Internal
{
	internal partial class ESO
	{
		/// <summary>
		/// Represents object with behavior, which defines operations denied in virtual file system.
		/// </summary>
		/// <remarks>
		/// Denial is implemented by injecting <see cref="FileSystemIsReadOnlyException"/>.
		/// </remarks>
		/// <exclude/>
		public class PSO
		{
			/// <summary>
			/// Each rule returns true to deny. A null delegate would throw when the wrapper invokes
			/// it, so always assign a delegate.
			/// </summary>
			private Func<NJ, NT, bool> createProhibited;
			private Func<NJ, bool> deleteProhibited;
			private Func<bool> makeLinkProhibited;
			private Func<bool> makeDirectoryProhibited;
			private Func<NJ, NodeContent, bool> setContentProhibited;

			/// <summary>
			/// Initializes a new instance of the <see cref="PSO"/> class.
			/// </summary>
			public PSO()
			{
				// Every rule starts as deny-all, so a new instance behaves like C until individual
				// rules are replaced.
				CreateProhibited = DenyCreate;
				DeleteProhibited = DenyDelete;
				SetContentProhibited = DenySetContent;
				MakeLinkProhibited = DenyMakeLink;
				MakeDirectoryProhibited = DenyMakeDirectory;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="PSO"/> class inheriting values from other.
			/// </summary>
			/// <param name="originalDecoratorBehavior">The original decorator behavior.</param>
			/// <exception cref="System.ArgumentNullException"><paramref name="originalDecoratorBehavior"/> is null.</exception>
			public PSO(PSO originalDecoratorBehavior)
			{
				// Null is rejected here, unlike the wrapper constructor, which substitutes C for
				// null.
				if (originalDecoratorBehavior == null)
				{
					throw new ArgumentNullException("originalDecoratorBehavior");
				}

				// Delegates are copied by reference, so replacing a property on the original
				// afterwards does not change this copy.
				CreateProhibited = originalDecoratorBehavior.CreateProhibited;
				DeleteProhibited = originalDecoratorBehavior.DeleteProhibited;
				SetContentProhibited = originalDecoratorBehavior.SetContentProhibited;
				MakeLinkProhibited = originalDecoratorBehavior.MakeLinkProhibited;
				MakeDirectoryProhibited = originalDecoratorBehavior.MakeDirectoryProhibited;
			}

			/// <summary>
			/// One instance is shared by every wrapper that uses C, so assigning its properties
			/// would change the rules for all of them.
			/// </summary>
			private static readonly PSO DefaultBehavior = new PSO();

			/// <summary>
			/// Gets the predefined behavior implementing read-only virtual file system denying all operations.
			/// </summary>
			/// <value>The decorator behavior.</value>
			public static PSO C
			{
				get
				{
					return DefaultBehavior;
				}
			}

			/// <summary>
			/// Gets or sets the value indicating whether new node creation at <see cref="NodePath"/> is prohibited.
			/// </summary>
			/// <value><c>true</c> to indicate value equal to <c>true</c>,
			/// <c>false</c> to indicate value equal to <c>false</c>.</value>
			/// <remarks>
			/// This property should never return <c>null</c>.
			/// </remarks>
			public Func<NJ, NT, bool> CreateProhibited
			{
				get { return createProhibited; }
				set { createProhibited = value; }
			}

			/// <summary>
			/// Gets or sets the value indicating whether node deletion at <see cref="NodePath"/> is prohibited.
			/// </summary>
			/// <value><c>true</c> to indicate value equal to <c>true</c>,
			/// <c>false</c> to indicate value equal to <c>false</c>.</value>
			/// <remarks>
			/// This property should never return <c>null</c>.
			/// </remarks>
			public Func<NJ, bool> DeleteProhibited
			{
				get { return deleteProhibited; }
				set { deleteProhibited = value; }
			}

			/// <summary>
			/// Gets or sets the value indicating whether modifying node in method 
			/// <see cref="NYO.IH(NJ,NodeContent)"/>is prohibited.
			/// </summary>
			/// <value><c>true</c> to indicate value equal to <c>true</c>,
			/// <c>false</c> to indicate value equal to <c>false</c>.</value>
			/// <remarks>
			/// This property should never return <c>null</c>.
			/// </remarks>
			public Func<NJ, NodeContent, bool> SetContentProhibited
			{
				get { return setContentProhibited; }
				set { setContentProhibited = value; }
			}

			/// <summary>
			/// Gets or sets the value indicating whether creation of link by method <see cref="IN.VH"/> is prohibited.
			/// </summary>
			/// <value><c>true</c> to indicate value equal to <c>true</c>,
			/// <c>false</c> to indicate value equal to <c>false</c>.</value>
			/// <remarks>
			/// This property should never return <c>null</c>.
			/// </remarks>
			public Func<bool> MakeLinkProhibited
			{
				get { return makeLinkProhibited; }
				set { makeLinkProhibited = value; }
			}

			/// <summary>
			/// Gets or sets the value indicating whether creation of directory by method <see cref="IN.HH"/> is prohibited.
			/// </summary>
			/// <value><c>true</c> to indicate value equal to <c>true</c>,
			/// <c>false</c> to indicate value equal to <c>false</c>.</value>
			/// <remarks>
			/// This property should never return <c>null</c>.
			/// </remarks>
			public Func<bool> MakeDirectoryProhibited
			{
				get { return makeDirectoryProhibited; }
				set { makeDirectoryProhibited = value; }
			}

			private static bool DenyCreate(NJ nodePath, NT parentNodeInfo)
			{
				return true;
			}

			private static bool DenyDelete(NJ nodePath)
			{
				return true;
			}

			private static bool DenySetContent(NJ filePath, NodeContent nodeContent)
			{
				return true;
			}

			private static bool DenyMakeLink()
			{
				return true;
			}

			private static bool DenyMakeDirectory()
			{
				return true;
			}
		}
	}
}
