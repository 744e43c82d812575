/*
 * Wraps an inner provider through the eqnkp base. cvddp passes each node and its parameters to
 * yhgjy.jgbyb along with this decorator, and ToString reports the fixed decorator name.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Diagnostics;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace qgyzs
{
	internal class HybridFsAliasPathProviderDecorator : eqnkp
	{
	
		public override string mmeqy
		{
			get
			{
				gyuii();
				return eqxpm.giyob.maboc;
			}
		}

	
		protected override cxosq cvddp(cxosq node, mlqqr parameters)
		{
			return yhgjy.jgbyb(node, parameters, this);
		}

	
		public override string ToString()
		{
			return DecoratorName;
		}

	
		/// <summary>
		/// Both arguments go unchanged to the eqnkp base constructor.
		/// </summary>
		public HybridFsAliasPathProviderDecorator(egkbo innerProvider, buisz settings)
			: base(innerProvider, settings)
		{
		}

	
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";
	}

}
