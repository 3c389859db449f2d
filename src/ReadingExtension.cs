using Jalvevan.SharedSuite.Generated;

public static class ReadingExtension {
	
	/// <summary>
	/// Get the speed in megabits per second
	/// http://stackoverflow.com/questions/14455345/policies-saying-size-values-should-be-in-kb-via-1000-or-1024-based-units
	/// </summary>
	/// <param name="reading">reading with the bandwidth in bytes per second</param>
	/// <returns>speed in megabits per second.</returns>
	public static float AsSpeedMbps (this Reading reading) {
		var bandwidth = reading.bandwidth;
		// Bandwidth is in bytes per second: times 8 gives bits, divided by 1,000,000 gives decimal
		// megabits. For example, 12,500,000 B/s becomes 100 Mbps.
		return (8f * bandwidth) / 1000000f;
	}
	
	
	/// <summary>
	/// Get miliseconds from the latency field in the server result
	/// </summary>
	/// <returns>The MS.</returns>
	/// <param name="reading">Reading.</param>
	public static float AsLatencyMS (this Reading reading) {
		var latency = reading.latency;
		// Dividing by 1000 gives milliseconds only if latency is stored in microseconds. For
		// example, 23,500 becomes 23.5 ms.
		return latency / 1000f;
	}
	
	
	/// <summary>
	/// Get miliseconds from the jitter field in the server result
	/// </summary>
	/// <returns>The MS.</returns>
	/// <param name="reading">Reading.</param>
	public static float AsJitterMS (this Reading reading) {
		var jitter = reading.jitter;
		// Same scale as latency: a raw 1,200 becomes 1.2 ms.
		return jitter / 1000f;
	}
	
}
