/// <summary>
/// Receives the card number that WeighingMainForm decodes from a reader frame (AddMessageHandler).
/// </summary>
public delegate void MessageHandler(string message);
