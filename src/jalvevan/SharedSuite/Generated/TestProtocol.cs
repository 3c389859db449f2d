namespace Jalvevan.SharedSuite.Generated {

/// <summary>
/// Protocol a ping was measured over.
/// </summary>
public enum TestProtocol {
  TestProtocolUnknown = 0,
  TestProtocolTcp
}

}
