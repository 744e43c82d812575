using System;
using System.Xml;
 
using Rebex.Ews.Xml;
 
namespace Rebex.Ews.Appendices
{
	/// <summary>
	/// Convenient base class for strongly-typed appendices.
	/// </summary>
	internal abstract class TypedAppendix<T> : Appendix
	{
		public TypedAppendix(string tagName, string tagNamespaceUri) : base(tagName, tagNamespaceUri)
		{
		}

		public override void Write(XmlWriter xw, object instance)
		{
			// Exact type match: a subclass of T is rejected, and a null instance throws
			// NullReferenceException here.
			if (instance.GetType() != typeof(T))
			{
				string message = "Expected instance type '{0}' but it was {1}.";
				throw new ArgumentException(StringUtil.Format(message, typeof(T), instance.GetType()), "instance");
			}

			WriteInstance(xw, (T)instance);
		}

		public abstract void WriteInstance(XmlWriter xw, T instance);
	}

	/// <summary>
	/// Represents an appendix containing an empty tag.
	/// </summary>
	internal class EmptyTagAppendix : Appendix
	{
		/// <summary>
		/// Gets an instance of <see cref="EmptyTagAppendix"/> class using properties as cache key.
		/// </summary>
		public static EmptyTagAppendix GetInstance(string tagName, string tagNamespaceUri)
		{
			// Key joins namespace and name, e.g. "urn:a" and "Foo" give "urn:a/Foo".
			string key = tagNamespaceUri + "/" + tagName;
			EmptyTagAppendix aci = AppendixCache.Get<EmptyTagAppendix>(key);

			if (aci == null)
			{
				aci = new EmptyTagAppendix(tagName, tagNamespaceUri);
				AppendixCache.Add(aci);
			}

			return aci;
		}

		public EmptyTagAppendix(string tagName, string tagNamespaceUri) : base(tagName, tagNamespaceUri)
		{
		}

		public void WriteTag(XmlWriter xw, EwsMailMessage mailMessage)
		{
			// A null TagName writes nothing; both writes share this test so start and end elements
			// stay paired.
			if (TagName != null)
			{
				xw.WriteStartElement(XmlNamespaces.GetPrefix(TagNamespaceUri), TagName, TagNamespaceUri);
			}

			if (TagName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
