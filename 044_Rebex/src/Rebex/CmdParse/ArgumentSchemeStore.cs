/*
 * Abstract base that holds a Type given by its subclass; the constructor throws
 * ArgumentNullException for null.
 */
using System;

namespace Rebex.CmdParse {
	public abstract class ArgumentSchemeStore {
		protected ArgumentSchemeStore(Type type) {
			Type = type ?? throw new ArgumentNullException(nameof(type));
		}

		public Type Type { get; }
	}
}
