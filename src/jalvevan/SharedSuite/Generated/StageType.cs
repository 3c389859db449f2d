namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Stage kinds of a suite, in the numbering the native side uses.
/// </summary>
public enum StageType {
  StageTypeUnknown = 0,
  StageTypeLatency,
  StageTypeDownload,
  StageTypeUpload,
  StageTypePacketLoss
}

}
