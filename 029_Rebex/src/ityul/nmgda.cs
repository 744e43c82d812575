/*
 * guldy plus a string, a DateTime, two long values and a tlygd; sujzw.bxtkw returns an array of
 * these.
 */
namespace ityul
{
    using System;
    using Rebex.Net;

    internal interface nmgda : guldy
    {
        string jlcqp { get; }

        System.DateTime fxhyv { get; }

        long hypio { get; }

        long oicgn { get; }

        tlygd ysljh { get; }
    }
}
