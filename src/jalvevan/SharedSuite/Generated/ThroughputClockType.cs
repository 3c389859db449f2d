namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// The clock a suite times its readings with.
/// </summary>
public enum ThroughputClockType {
  Clock_Monotonic = 0,
  Clock_Mock,
  CLOCK_NOFIX_MONOTONIC,
  CLOCK_NOFIX_SYSTEM
}

}
