// Navigation parameters, menu and shipping-rate enums and the picker item that the pages and view models share.
using System.Collections.Generic;

namespace AppShopingCart.Utils
{
    /// <summary>Values handed to a view model's OnNavigatedTo.</summary>
    public class Parameters : Dictionary<string, object>
    {
        public static Parameters InitWitValue(string key, object value) => new Parameters().AddParameter(key, value);

        public Parameters AddParameter(string key, object value)
        {
            this[key] = value;
            return this;
        }

        public T Get<T>(string key, T defaultValue = default)
        {
            return TryGetValue(key, out var value) && value is T t ? t : defaultValue;
        }
    }

    public static class ParametersHelper
    {
        public static Parameters Builder() => new Parameters();

        public static Parameters AddParameter(Parameters parameters, string key, object value) => parameters.AddParameter(key, value);

        public static T Get<T>(Parameters parameters, string key, T defaultValue = default)
        {
            return parameters == null ? defaultValue : parameters.Get(key, defaultValue);
        }
    }
}

namespace AppShopingCart
{
    /// <summary>A picker entry: the code sent to the API and the name shown.</summary>
    public class ListBind
    {
        public string CODE { get; set; }

        public string NAME { get; set; }

        public override string ToString() => NAME;
    }

    /// <summary>How a menu entry opens its page.</summary>
    public enum MenuItemFormat
    {
        page,
        modal,
        modalWithoutKart,
        tab
    }

    public enum ShippingRates
    {
        Pickup,
        Delivery,
        Express
    }

    public enum CartNotificationType
    {
        Default,
        Warning,
        Error
    }

    /// <summary>Parameter keys of the shipping-rate selection.</summary>
    public static class CartShipping
    {
        public const string PickupId = nameof(PickupId);
        public const string AddressId = nameof(AddressId);
        public const string ExpressAddressId = nameof(ExpressAddressId);
        public const string LocationId = nameof(LocationId);
    }
}
