/*
 * Supplies the salt for Digester by seeding RandomString with appVersion and deviceId joined by a
 * colon; A and B give "A:B". A new RandomString is built on every getValue call.
 */
using Jalvevan.SharedSuite.Generated;

namespace Jalvevan.ResultHash {
	public class Salter {
		private string appVersion;
		private string deviceId;

		public Salter(string appVersion, string deviceId) {
            this.appVersion = appVersion;
            this.deviceId = deviceId;
		}

		public string getValue() {
            RandomString random = new RandomString(string.Format("{0}:{1}", this.appVersion, this.deviceId));
			return random.getString();
		}
	}
}
