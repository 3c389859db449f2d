// Stand-in for RestSharp's RestSharp.Contrib.HttpUtility (the RestSharp package is not here); hands on to System.Web.HttpUtility.
using System.Collections.Specialized;

namespace RestSharp.Contrib
{
	public static class HttpUtility
	{
		public static NameValueCollection ParseQueryString(string query) { return System.Web.HttpUtility.ParseQueryString(query); }
	}
}
