/*
 * An ISO date converter for Newtonsoft.Json that writes and reads dates as year-month-day unless
 * the caller passes another format.
 */
using Newtonsoft.Json.Converters;

namespace AppShopingCart.Core
{
    public class CustomDateTimeConverter : IsoDateTimeConverter
    {

        /// <summary>
        /// A null or empty format falls back to the year-month-day default, so the converter never
        /// ends up without a format.
        /// </summary>
        public CustomDateTimeConverter(string format = "yyyy-MM-dd")
        {
            this.DateTimeFormat = string.IsNullOrEmpty(format) ? "yyyy-MM-dd" : format;
        }

        /// <summary>
        /// A call with no arguments binds here rather than to the optional-parameter overload,
        /// because C# prefers the overload that omits no arguments.
        /// </summary>
        public CustomDateTimeConverter() : base()
        {
            this.DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
