/*
 * Abstract ASN subtype that adds one public string field, ZW; only subclasses can construct it.
 */
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal abstract class NSN : ASN {
        public string ZW;
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        protected NSN() {
        }
    }
}
