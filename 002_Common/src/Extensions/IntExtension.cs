namespace Common.Extensions
{
    public static class IntExtension
    {
        /// <summary>
        /// Converts it to a string. Returns the empty string if the integer equals int.MaxValue
        /// </summary>
        public static string FromInt(this int i)
        {
            return int.MaxValue == i ? "" : i.ToString();
        }
    }
}
