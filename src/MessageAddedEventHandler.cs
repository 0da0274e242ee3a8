namespace AntiMalwareToolkit.Logging
{
    /// <summary>
    /// Handles the MessageAdded event for the program logger.
    /// Can be written with a lambda expression.
    /// </summary>
    public delegate void MessageAddedEventHandler(object sender, MessageEventArgs e);
}
