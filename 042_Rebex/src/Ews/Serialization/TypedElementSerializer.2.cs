/*
 * Routes the untyped WriteObject call to a typed Write, so each subclass serializes only values of
 * T.
 */
using System.Xml;
using System;
using static System.FormattableString;
namespace Ews.Serialization{
internal abstract class TypedElementSerializer<T>:ElementSerializer
{public override void WriteObject(XmlWriter writer,object instance)
{if(instance.GetType()!=typeof(T))throw new ArgumentException(Invariant($"Expected instance type '{typeof(T)}' but it was {instance.GetType()}."),"instance");Write(writer,(T)instance);}
public abstract void Write(XmlWriter writer,T value);public TypedElementSerializer(string elementName,string xmlNamespace):base(elementName,xmlNamespace){}}}
