/*
 * Extends ccxxr with read-only properties: a jqpyt code, a bool, bytes and a List of ynjkz. The
 * list has no setter, but its contents can still be changed through the getter.
 */
namespace belreno
{
    interface fhbng : ccxxr
    {
        yswow wqlnj { get; }

        jqpyt nqlki { get; }

        msmbv rronx { get; }

        bool bgvsi { get; }

        mtyfy<byte> rehsh { get; }

        System.Collections.Generic.List<ynjkz> oqjgk { get; }
    }
}
