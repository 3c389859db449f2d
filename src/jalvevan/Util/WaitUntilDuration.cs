using System;

namespace Jalvevan.Util
{
    /// <summary>
    /// This class can be used to wait at least a specific duration.
    /// Because UI actions are performed in rapid sucsession and are waiting
    /// for the animations to be done a perioud of waiting is necessary.
    /// </summary>
    public class WaitUntilDuration
    {

        private static long MIN_MILLISECONDS = 400;
        /// <summary>
        /// Static, so every instance shares one 400 ms window.
        /// </summary>
        private static DateTime timeLast = DateTime.MinValue;

        public bool IsWaitDone()
        {
            if ((DateTime.UtcNow - timeLast).TotalMilliseconds < MIN_MILLISECONDS)
            {
                return false; //no wait complete
            }
            // Moved only on success, so rejected calls do not extend the wait.
            timeLast = DateTime.UtcNow;
            return true;
        }


    }
}
