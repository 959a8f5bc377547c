/*
 * Turns a tree node's nesting level into a left margin for the view; the conversion runs one way
 * only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace VisualTimeSpent
{
    public partial class LevelToIndentConverter : IValueConverter
    {
        static readonly double indent_size = 15.0;

        /// <summary>
        /// The level times indent_size, as a left indent.
        /// </summary>
        public virtual object Convert(
            object value, Type target_type, object parameter, CultureInfo culture)
        {
            // The value must be a boxed uint or the unboxing cast throws; level 3 gives a left
            // margin of 45.
            return new System.Windows.Thickness((uint)value * indent_size, 0, 0, 0);
        }

        public virtual object ConvertBack(
            object value, Type target_type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
