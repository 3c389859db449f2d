/*
 * Data holder for app details in a result; construction fills version from AppVersion.VERSION.
 */
using Jalvevan.Store.DataModel;

namespace Jalvevan.Result
{
	public class ResultApp
	{
		public string version;
		public string name;
		public string storeVersion;
			
		public ResultApp ()
		{
			version = AppVersion.VERSION;			
		}
	}
}
