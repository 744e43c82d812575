/*
 * Maps four fixed XML prefixes to their namespace URIs in both directions, so serializers can get
 * the prefix for a namespace when opening elements, and the reverse. The static constructor fills
 * both dictionaries before any member is used, and Register can add more pairs afterwards.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Exchange {
    internal class XmlNamespaces {
        public const string XsiPrefix = "xsi";
        public const string SoapPrefix = "soap";
        public const string MessagesPrefix = "m";
        public const string TypesPrefix = "t";
        public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";
        public const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

        /// <summary>
        /// Kept in step with prefixesByNamespace by Register, so that together the two maps form a
        /// one-to-one mapping.
        /// </summary>
        private static Dictionary<string, string> namespacesByPrefix;
        private static Dictionary<string, string> prefixesByNamespace;

        static XmlNamespaces() {
            namespacesByPrefix = new Dictionary<string, string>();
            prefixesByNamespace = new Dictionary<string, string>();
            Register(XsiPrefix, XsiNamespace);
            Register(SoapPrefix, SoapNamespace);
            Register(MessagesPrefix, MessagesNamespace);
            Register(TypesPrefix, TypesNamespace);
        }

        public static void Register(string prefix, string xmlNamespace) {
            // Dictionary.Add throws ArgumentException on a repeated key, so each prefix and each
            // namespace can be registered only once; the prefix map is written first.
            namespacesByPrefix.Add(prefix, xmlNamespace);
            prefixesByNamespace.Add(xmlNamespace, prefix);
        }

        public static string GetPrefix(string xmlNamespace) {
            // An unknown namespace throws InvalidOperationException instead of returning null, and
            // a null argument makes ContainsKey throw ArgumentNullException.
            if (!prefixesByNamespace.ContainsKey(xmlNamespace)) {
                throw new InvalidOperationException(string.Format("XML namespace '{0}' is not registered.", xmlNamespace));
            }
            return prefixesByNamespace[xmlNamespace];
        }

        public static string GetNamespace(string prefix) {
            if (!namespacesByPrefix.ContainsKey(prefix)) {
                throw new InvalidOperationException(string.Format("Prefix '{0}' is not registered.", prefix));
            }
            return namespacesByPrefix[prefix];
        }
    }
}
