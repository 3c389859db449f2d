/*
 * Data holder for device details in a result; platform defaults to "windows" and the other fields
 * start null.
 */
namespace Jalvevan.Result
{
	public class ResultDevice
	{
		public string systemFamily;
		public string platform = "windows";
		public string version;
		public string architecture;
		public string manufacturer;
		public string model;
		public string id;

		public ResultDevice ()
		{
		}
	}
}
