/*
 * A pipe connection that can also be resized by width and height.
 */
using System;

namespace przdo;

public interface IConsolePipeConnection : IPipeConnection, IDisposable {
    void SetSize(short width, short height);
}
