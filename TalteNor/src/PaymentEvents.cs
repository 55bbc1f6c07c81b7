/*
 * Event data for payment outcomes: a completion flag, any error, a message and a status code, with
 * the Braintree variant adding the device and whether the user cancelled.
 */
#nullable enable

namespace TalteNor;

public class PayEventArgs : EventArgs
{
    public bool Completed { get; set; }
    public Exception? Error { get; set; }
    public string? Message { get; set; }
    public int Status { get; set; }
}


public class BraintreePayEventArgs : PayEventArgs
{
    public string Device { get; set; }
    public bool IsCancel { get; set; }
}
