/*
 * ISerializable extension that loads and saves a jdrip State object.
 */
namespace swhhl {
    using System.Runtime.Serialization;

    internal interface IStateSerializable : ISerializable {
        jdrip State { get; }

        void Load(jdrip state);
        void Save(jdrip state);

    }
}
