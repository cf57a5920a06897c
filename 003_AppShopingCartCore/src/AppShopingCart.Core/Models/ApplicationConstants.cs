/*
 * Shared constants: preference key names, invoice and document type ids, shipping type codes and a
 * few fixed strings. Code compares or sends these values as exact strings, so any change must
 * match every place the same literal is used.
 */
namespace AppShoppingCart.Models
{
    public static class Constants
    {
        /// <summary>
        /// The key names equal their own identifiers, so each stored preference is found under
        /// exactly this text.
        /// </summary>
        public static class PreferenceKeys
        {
            public const string ExpressDeliveryBannerDisplayed = "ExpressDeliveryBannerDisplayed";
            public const string UseExpressDelivery = "UseExpressDelivery";
        }
        

        /// <summary>
        /// Opaque 32-character ids; compare them as whole strings and never parse them.
        /// </summary>
        public static class InvoiceType
        {
            public const string Consumo = "de7007ead15473715ac2b7a4a7a9bad0";
            public const string Credito = "2959139c9e97d6fe9dbff14ed18fa2ec";
        }

        /// <summary>
        /// Opaque ids of the same shape as InvoiceType; a document type is matched by exact string
        /// equality.
        /// </summary>
        public static class DocumentTypes
        {
            public const string Cedula = "c0ab48db16ee47729fd8d2bdd53d2530";
            public const string RNC = "69ce82b5d6d243a9995f648ab7094969";
            public const string Pasaporte = "42ab3616610347f9bcaead68db9aea73";
        }

        /// <summary>
        /// One- and two-letter codes. ConfirmationOrder tests the literal "P", which is the same
        /// value as Pickup, so these codes must stay in step with that check.
        /// </summary>
        public static class ShippingTypes
        {
            public const string Express = "DE";
            public const string Delivery = "D";
            public const string Pickup = "P";
            public const string HomeDelivery = "HD";
            public const string HomeDeliveryTienda = "HT";
        }

        /// <summary>
        /// Message text shown when an action needs a registered user.
        /// </summary>
        public static readonly string MessageForUnAuthenticated = "Requiere que el usuario este registrado para continuar.";
        /// <summary>
        /// The group id is the string "0", not a number, so compare it as text.
        /// </summary>
        public static readonly string DefaultOrderHistoryGroup = "0";
        public static readonly string DefaultLocationId = "da256e7f94b72841abb9b6b9e0ff11e5";
        public static readonly string appcenter_droid = "APPCENTER_ANDROID_APP_SECRET";
        public static readonly string appcenter_ios = "APPCENTER_IOS_APP_SECRET";

    }
}
