/*
 * Default checkout selections held as strings: the form of payment and the shipping rate by id,
 * type or format and text, the pickup by id, tag and name, and the address by tag and name.
 */
namespace AppShopingCart.Core.Models.Account
{
    public class DefaultSetting
    {
        public string FormPaymentId { get; set; }
        public string FormPayment { get; set; }
        public string FormPaymentFormat { get; set; }
        public string ShippingRateId { get; set; }
        public string ShippingRateType { get; set; }
        public string ShippingRate { get; set; }
        public string PickupId { get; set; }
        public string PickupTag { get; set; }
        public string PickupName { get; set; }
        public string AddressTag { get; set; }
        public string AddressName { get; set; }
    }
}
