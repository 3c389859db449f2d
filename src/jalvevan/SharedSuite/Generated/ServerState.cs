namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Address resolution state of a suite server.
/// </summary>
public enum ServerState {
  ServerStateUnresolved = 0,
  ServerStateResolved,
  ServerStateFailed
}

}
