/*
 * Event data carrying one error message, fixed when constructed.
 */
namespace Cynevio
{
    using System;
    public class ErrorEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public ErrorEventArgs(string message)
        {
            // Stored as given; a null message is not rejected.
            Message = message;
        }
    }
}
