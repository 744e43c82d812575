/*
 * Declares path-based directory operations: checking existence, creating and deleting.
 */
namespace mhtpo {
    public interface IDirectoryManager {
        bool Exists(string path);
        void Create(string path);
        void Delete(string path);
    }
}
