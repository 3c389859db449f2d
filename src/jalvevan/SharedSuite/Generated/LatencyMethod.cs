namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// How the latency of a stage is reduced from its pings.
/// </summary>
public enum LatencyMethod {
  LatencyMethodMin = 0,
  LatencyMethodMean,
  LatencyMethodTrimmedMean,
  LatencyMethodMedian
}

}
