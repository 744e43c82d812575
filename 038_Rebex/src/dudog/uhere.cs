/*
 * Declares an interface with one read-only boolean, litba, that implementers report.
 */
namespace dudog {

	internal interface uhere {

        bool litba { get; }

    }
}
