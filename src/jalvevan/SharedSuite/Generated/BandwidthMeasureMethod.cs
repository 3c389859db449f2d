namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Which end of the connection measures a throughput stage.
/// </summary>
public enum BandwidthMeasureMethod {
  BandwidthMeasureMethodClient = 0,
  BandwidthMeasureMethodServer
}

}
