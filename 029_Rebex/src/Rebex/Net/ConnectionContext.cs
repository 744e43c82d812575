/*
 * Bundles a connection handler, its settings, its state and three boolean flags into one object
 * filled by the constructor; every setter is private and only the constructor calls them, so the
 * values stay fixed for the object's life.
 */
namespace Rebex.Net
{
    internal class ConnectionContext
    {
        private ConnectionHandler _handler;
        private ConnectionSettings _settings;
        private ConnectionState _state;
        private bool _firstOption;
        private bool _secondOption;
        private bool _thirdOption;

        /// <summary>
        /// Stores each argument as given with no checks, so a null handler, settings or state is
        /// kept and only shows up when a caller reads that property.
        /// </summary>
        public ConnectionContext(ConnectionHandler handler, ConnectionSettings settings, ConnectionState state, bool firstOption, bool secondOption, bool thirdOption)
        {
            Handler = handler;
            Settings = settings;
            State = state;
            FirstOption = firstOption;
            SecondOption = secondOption;
            ThirdOption = thirdOption;
        }

        public ConnectionHandler Handler
        {
            get
            {
                return _handler;
            }
            private set
            {
                _handler = value;
            }
        }

        public ConnectionSettings Settings
        {
            get
            {
                return _settings;
            }
            private set
            {
                _settings = value;
            }
        }

        public ConnectionState State
        {
            get
            {
                return _state;
            }
            private set
            {
                _state = value;
            }
        }

        /// <summary>
        /// The three flags keep their constructor order; since all share one type, callers must
        /// pass them in exactly that order, as nothing else tells them apart.
        /// </summary>
        public bool FirstOption
        {
            get
            {
                return _firstOption;
            }
            private set
            {
                _firstOption = value;
            }
        }

        public bool SecondOption
        {
            get
            {
                return _secondOption;
            }
            private set
            {
                _secondOption = value;
            }
        }

        public bool ThirdOption
        {
            get
            {
                return _thirdOption;
            }
            private set
            {
                _thirdOption = value;
            }
        }
    }
}
