/*
 * Contracts for handing error text or exceptions to a reporter, and for sources that raise them as
 * events.
 */
using System;

namespace Cynevio
{
    public interface IErrorReporter
    {
        void ReportError(string error);

        void ReportException(Exception exception);
    }

    public interface IErrorSource
    {
        event EventHandler<ErrorEventArgs> ErrorReported;

        event EventHandler<ExceptionEventArgs> ExceptionReported;
    }
}
