/*
 * Routes the base class's untyped XC(XmlWriter, object) to a typed overload that subclasses
 * implement, checking the runtime type first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace Rebex.Exchange {
    internal abstract class NSN<TInstance> : DSN
    {
        public NSN(string rootName, string rootNamespace) : base(rootName, rootNamespace) { }

        public abstract void XC(XmlWriter writer, TInstance instance);

        public override void XC(XmlWriter writer, object instance) {
            // The match must be exact, so a subclass of TInstance is rejected; a null instance
            // throws on GetType.
            if( instance.GetType() != typeof(TInstance)) throw new ArgumentException(string.Format("Expected instance type '{0}' but it was {1}.", typeof(TInstance), instance.GetType()), "instance");
            this.XC(writer, (TInstance)instance);
        }

    }
}
