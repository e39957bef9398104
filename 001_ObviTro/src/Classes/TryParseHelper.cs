namespace ObviTro.Classes
{
    /// <summary>
    /// Turns the trees' display strings back into numbers. Text that is no number gives 0.
    /// </summary>
    public static class TryParseHelper
    {
        public static int TryParseInt(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }

        public static decimal TryParseFloat(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }
    }
}
