using System;
using System.Xml;

#nullable enable

namespace fvsqv
{
	/// <summary>
	/// Generic base class for serializable values. Handles type checks, then calls Write().
	/// </summary>
	internal abstract class pvsno<T> : rmesq
	{
		public override void Write(XmlWriter writer, object instance)
		{
			// Exact type match only, so a subclass of T is rejected too; a null instance throws
			// NullReferenceException here.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(nkghk.idgqa("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			Write(writer, (T)instance);
		}

		/// <summary>
		/// Called from the object overload only after the runtime type equals T.
		/// </summary>
		public abstract void Write(XmlWriter writer, T instance);

		/// <summary>
		/// Creates a new instance of the <see cref="pvsno{T}" /> class.
		/// </summary>
		/// <param name="nameSpace">namespace used for contained elements</param>
		/// <param name="elementName">element name of this value</param>
		public pvsno(string nameSpace, string elementName) : base(nameSpace, elementName)
		{
		}
	}
}
