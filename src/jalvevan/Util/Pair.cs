namespace Jalvevan.Util
{
    /// <summary>
    /// A Pair of two values.
    /// </summary>
    /// <typeparam name="k">First type</typeparam>
    /// <typeparam name="v">Second type</typeparam>
    public sealed class Pair<k, v>
    {
        /// <summary>
        /// Both fields are set only in the constructor, so the pair itself never changes after
        /// creation.
        /// </summary>
        private k first;//attribute for the first type.
        private v second; //attribute for the second type

        /// <summary>
        /// Creates a Pair containing two values
        /// </summary>
        /// <param name="first">First value</param>
        /// <param name="second">Second value</param>
        public Pair(k first, v second)
        {
            this.first = first;
            this.second = second;
        }
        /// <summary>
        /// The accessors are methods, not properties.
        /// </summary>
        public k First()
        {
            return first;
        }
        public v Second()
        {
            return second;
        }
    }

}
