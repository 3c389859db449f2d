/*
 * Data holder for the user part of a result, holding a single user id string.
 */
namespace Jalvevan.Result
{
	public class ResultUser
	{
		public string userId;

		public ResultUser ()
		{
		}
	}
}
