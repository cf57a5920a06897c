/*
 * A Newtonsoft ISO date converter that defaults to year-month-day, with the same rules as
 * CustomDateTimeConverter in the other namespace.
 */
using Newtonsoft.Json.Converters;

namespace AppShoppingCart.Models
{
    public class DateTimeConverter: IsoDateTimeConverter
    {

        public DateTimeConverter(string format = "yyyy-MM-dd")
        {
            this.DateTimeFormat = string.IsNullOrEmpty(format) ? "yyyy-MM-dd" : format;
        }

        /// <summary>
        /// A call with no arguments picks this overload over the optional-parameter one and sets
        /// the default format directly.
        /// </summary>
        public DateTimeConverter() : base()
        {
            this.DateTimeFormat = "yyyy-MM-dd";
        }
    }

}
