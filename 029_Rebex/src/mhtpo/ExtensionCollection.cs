/*
 * Wraps a list of bekqw extensions so callers can look them up by their slrws type and get a
 * summed length. A nested empty class answers every query without holding any list. Create chooses
 * between the two: a new ExtensionCollection when the list's tacgp is false, otherwise the shared
 * Empty instance. The constructor builds delegates over FindByType and ComputeLength and passes
 * them through djzsd helpers. cfnvw and cylwc call those delegates, and qjlps builds on cfnvw.
 */
using Rebex;
using Rebex.Buffers;
using Rebex.Net;
using Rebex.Utils;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace mhtpo
{
	internal class ExtensionCollection : zkkgi
	{
		public ExtensionCollection(didvb<bekqw> extensions)
		{
			extensionList = extensions;
			// The field first holds the plain method and is then replaced by what djzsd.ufmbi
			// returns, so later lookups go through that result.
			findByType = new Func<wduwb, IEnumerable<bekqw>>(FindByType);
			findByType = djzsd.ufmbi<IEnumerable<bekqw>, wduwb>(findByType);
			totalLength = new Func<int>(ComputeLength);
			totalLength = djzsd.cpyfi<int>(totalLength);
		}

		public didvb<bekqw> oeial
		{
			get
			{
				return extensionList;
			}
		}

		public static zkkgi Empty
		{
			get
			{
				return emptyCollection;
			}
		}

		public IEnumerable<bekqw> cfnvw(wduwb type)
		{
			return findByType(type);
		}

		public int cylwc()
		{
			return totalLength();
		}

		public bool qjlps(wduwb type)
		{
			return cfnvw(type).Any<bekqw>();
		}

		/// <summary>
		/// Compares each extension's slrws with the requested type and copies the matches into an
		/// array, which keeps their order and does not re-run the filter on later enumeration.
		/// </summary>
		public IEnumerable<bekqw> FindByType(wduwb type)
		{
			return ((IEnumerable<bekqw>)(object)extensionList)
				.Where(extension => extension.slrws == type)
				.ToArray();
		}

		public static zkkgi Create(didvb<bekqw> extensions)
		{
			if (!extensions.tacgp)
			{
				zkkgi collection = new ExtensionCollection(extensions);
				return collection;
			}

			return Empty;
		}

		/// <summary>
		/// Folds over the list starting at 0; for two extensions whose fiejz returns 6 and 10, the
		/// result is 16.
		/// </summary>
		private int ComputeLength()
		{
			return extensionList.fxetd<int>(0, (total, extension) => total + extension.fiejz());
		}

		[ReadOnlyField]
		private didvb<bekqw> extensionList;

		private readonly Func<wduwb, IEnumerable<bekqw>> findByType;

		private readonly Func<int> totalLength;

		[ReadOnlyField]
		private static zkkgi emptyCollection = new EmptyExtensionCollection();

		private class EmptyExtensionCollection : zkkgi
		{
			public didvb<bekqw> oeial
			{
				get
				{
					return didvb<bekqw>.agtgg;
				}
			}

			public IEnumerable<bekqw> cfnvw(wduwb type)
			{
				return Enumerable.Empty<bekqw>();
			}

			public int cylwc()
			{
				return 0;
			}

			public bool qjlps(wduwb type)
			{
				return false;
			}
		}
	}
}
