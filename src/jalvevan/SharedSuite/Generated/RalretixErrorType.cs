namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Error kinds carried by Error.
/// </summary>
public enum RalretixErrorType {
  RalretixErrorTypeNone = 0,
  RalretixErrorTypeConnect,
  RalretixErrorTypeTimeout,
  RalretixErrorTypeProtocol,
  RalretixErrorTypeCancelled
}

}
