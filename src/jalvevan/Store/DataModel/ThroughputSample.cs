/*
 * Records one throughput point, the bytes transferred so far at an elapsed time in milliseconds.
 */
namespace Jalvevan.Store.DataModel {
	[System.Serializable]
	public class ThroughputSample {
		/// <summary>
		/// SerializeField lets Unity's serializer include these private fields.
		/// </summary>
		[UnityEngine.SerializeField]
		private long mElapsedTimeMillis;
		[UnityEngine.SerializeField]
		private long mTotalBytes;

		public ThroughputSample(long elapsedTimeMillis, long totalBytes) {
			mElapsedTimeMillis = elapsedTimeMillis;
			mTotalBytes = totalBytes;
		}

		public long getElapsedTimeMillis() {
			return mElapsedTimeMillis;
		}

		public long getTotalBytes() {
			return mTotalBytes;
		}
	}
}
