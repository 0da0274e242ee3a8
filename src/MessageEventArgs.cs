using System;

namespace AntiMalwareToolkit.Logging
{
    /// <summary>
    /// Carries a line written to the program logger.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
