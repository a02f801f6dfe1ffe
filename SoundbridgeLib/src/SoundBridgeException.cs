/*
 * Library-specific exception that carries only a message, derived from ApplicationException.
 */
using System;

namespace SoundbridgeLib
{
    public class SoundBridgeException : ApplicationException
    {
        public SoundBridgeException(string message) : base(message) { }
    }
}
