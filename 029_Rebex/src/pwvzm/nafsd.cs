/*
 * Abstract exception base that keeps three extra values in the Exception.Data dictionary under
 * fixed keys. Derived classes set them. The oqfwr value reads as oqfwr.gakmp when it is absent or
 * of another type, and the two strings read as null when absent.
 */
using System;

namespace pwvzm
{
    public abstract class nafsd : Exception
    {
        public nafsd (string message) 
            : this (message, null)
        {
        }

        public nafsd (string message, Exception innerException) 
            : base (message, innerException)
        {
        }

        public oqfwr jjvuq
        {
            get {
                var value = Data[global::ex.fm(96)];
                if (value is oqfwr) return (oqfwr) value;
                return oqfwr.gakmp;
            }
            protected set
            {
                Data[global::ex.fm(96)] = value;
            }
        }

        public string wvgjf
        {
            get {
                return Data[global::ex.fm(111)] as string; }
            protected set {
                Data[global::ex.fm(111)] = value; }
        }

        public string ndken
        {
            get {
                return Data[global::ex.fm(124)] as string; }
            protected set {
                Data[global::ex.fm(124)] = value; }
        }
    }
}
