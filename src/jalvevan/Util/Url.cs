/*
 * Splits "host:port" into a Pair of host and port. It returns null unless there is exactly one
 * colon and the port parses as an int.
 */
using System;

namespace Jalvevan.Util
{
    public static class Url
    {
        public static Pair<string, int> getUrlPort(string input)
        {
            String[] split = input.Split(':');
            int port = -1;
            if (split == null || split.Length != 2
                || !int.TryParse(split[1], out port))
            {
                return null;
            }

            return new Pair<string, int>(split[0], port);
        }
    }
}
