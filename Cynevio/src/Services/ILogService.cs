/*
 * Logging contract for plain messages and for errors given as text, an exception, or both.
 */
using System;

namespace Cynevio.Services
{
    public interface ILogService
    {
        void WriteLine(string Message);

        void WriteError(Exception ex);

        void WriteError(string Error_Text);

        void WriteError(string Error_Text, Exception ex);
    }
}
