/*
 * Contract with one Load method that accepts an furqm value.
 */
namespace swhhl {
    internal interface IDataLoader {
        void Load(furqm data);

    }

}
