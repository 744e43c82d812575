/*
 * Routes the untyped ValueWriter.Write call to a strongly typed WriteTyped after checking the
 * instance's exact runtime type.
 */
using System;
using System.Xml;

#nullable disable

namespace Rebex.Ews.Internal
{
	internal abstract class TypedValueWriter<T> : ValueWriter
	{
		public override void Write(XmlWriter xmlWriter, object instance)
		{
			// Exact type match, so a subclass of T is rejected too; a null instance throws
			// NullReferenceException here.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			WriteTyped(xmlWriter, (T)instance);
		}

		/// <summary>
		/// Subclasses supply the actual XML output for a T.
		/// </summary>
		public abstract void WriteTyped(XmlWriter xmlWriter, T instance);

		public TypedValueWriter(string exchangeValueFieldName, string exchangeConstFieldName) : base(exchangeValueFieldName, exchangeConstFieldName)
		{
		}
	}
}
