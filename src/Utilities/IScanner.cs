/*
 * A scanner contract that exposes an OnRead event plus Enable, Disable and Dispose methods.
 */
using System;

namespace Gunslinger.Utilities
{
    public interface IScanner
    {
        event EventHandler OnRead;

        void Enable();
        void Disable();
        void Dispose();
    }
}
