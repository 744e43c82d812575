/*
 * Reports whether storage is enabled and writes saved state into two caller-supplied builders.
 */
namespace wvrtm {
    using System.Text;

    internal interface IStateStorage {
        bool IsEnabled {
            get;
        }

        void SaveState(
            StringBuilder locstorage,
            StringBuilder state
        );
    }
}
