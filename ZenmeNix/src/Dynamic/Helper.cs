/*
 * Creates WPF Thickness values, either from four edge lengths or from one length applied to all
 * four edges.
 */
using System.Windows;


namespace ZenmeNix.Dynamic
{
    public static class Helper
    {
        public static Thickness CreateThickness(double left, double top, double right, double bottom)
        {
            return new Thickness(left, top, right, bottom);
        }

        public static Thickness CreateThickness(double uniformLength)
        {
            return new Thickness(uniformLength);
        }
    }
}
