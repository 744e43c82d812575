using System.Xml.Serialization;
using Rebex;

namespace Rebex.Ews.Schema
{
}
