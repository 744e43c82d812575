/*
 * Declares a type enumerable over mdmum items that adds no members and relies on qocql for
 * behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


#pragma warning disable 1591

namespace yplzm
{
	internal class ubimo
		: qocql, nvhze, mdmum, IEnumerable<mdmum>
	{
		/// <summary>
		/// Arguments pass unchanged to the base constructor; options is null when omitted.
		/// </summary>
		public ubimo(nvhze owner, zrfak path, mdmum parent, yjuaj options = null)
			: base(owner, path, parent, options)
		{
		}
	}
}
