// List items of the account and checkout pages, the grouping collections and the To…Item() conversions that build them.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Helpers;
using AppShopingCart.Home;
using AppShopingCart.Shop;
using FluentValidation.Results;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart
{
    /// <summary>An address as the address pages show and edit it.</summary>
    public class AddressItem : BaseObject
    {
        [Reactive] public string AddressId { get; set; }
        [Reactive] public string Tag { get; set; }
        [Reactive] public string Address { get; set; }
        [Reactive] public string Address2 { get; set; }
        [Reactive] public bool Bydefault { get; set; }
        [Reactive] public string StateId { get; set; }
        [Reactive] public string State { get; set; }
        [Reactive] public string SectorId { get; set; }
        [Reactive] public string Sector { get; set; }
        [Reactive] public string LocationId { get; set; }
        [Reactive] public bool Coverage { get; set; }
        /// <summary>
        /// Latitude and Longitude lack [Reactive], so changing them raises no change notice.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string DisplayAddress { get; set; }
        /// <summary>
        /// These commands are supplied by ToAddressItem; they stay null when its arguments are
        /// omitted.
        /// </summary>
        public ICommand EditCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand ByDefaultCommand { get; set; }

        /// <summary>
        /// Inverse of ToAddressItem for the stored fields: Address goes back to Address1 and
        /// Bydefault to IsDefault; DisplayAddress and the three commands are not carried over.
        /// </summary>
        public Address ToAddress() => new Address
        {
            AddressId = AddressId, Tag = Tag, Address1 = Address, Address2 = Address2, IsDefault = Bydefault,
            StateId = StateId, State = State, SectorId = SectorId, Sector = Sector, LocationId = LocationId,
            Coverage = Coverage, Latitude = Latitude, Longitude = Longitude
        };
    }

    public class CartItemGroupingCollection : GroupingCollection<string, CartItemObject>
    {
        public CartItemGroupingCollection(string key, IEnumerable<CartItemObject> items) : base(key, items)
        {
        }
    }

    public static class ItemExtensions
    {
        public static AddressItem ToAddressItem(this Address a, ICommand edit = null, ICommand delete = null, ICommand byDefault = null)
        {
            return new AddressItem
            {
                AddressId = a.AddressId, Tag = a.Tag, Address = a.Address1, Address2 = a.Address2, Bydefault = a.IsDefault,
                StateId = a.StateId, State = a.State, SectorId = a.SectorId, Sector = a.Sector, LocationId = a.LocationId,
                Coverage = a.Coverage, Latitude = a.Latitude, Longitude = a.Longitude, DisplayAddress = a.DisplayAddress,
                EditCommand = edit, DeleteCommand = delete, ByDefaultCommand = byDefault
            };
        }

        /// <summary>
        /// Tag becomes the name and DisplayAddress the description; the default address starts
        /// selected.
        /// </summary>
        public static SelectItemObject ToSelectItemObject(this Address a)
        {
            return new SelectItemObject { Id = a.AddressId, DisplayName = a.Tag, DisplayDesc = a.DisplayAddress, IsSelected = a.IsDefault };
        }

        /// <summary>
        /// Delete is the first optional command and edit the second, so positional callers must
        /// keep that order.
        /// </summary>
        public static CreditCardItemObject ToCreditCardItem(this CreditCard card, ICommand delete = null, ICommand edit = null)
        {
            return new CreditCardItemObject(card) { DeleteCommand = delete, EditCommand = edit };
        }

        /// <summary>
        /// Converts the DTO with ToCreditCard and wraps it with no commands.
        /// </summary>
        public static CreditCardItemObject ToCreditCardItem(this CreditCardDto dto) => new CreditCardItemObject(dto.ToCreditCard());

        public static OrderSummaryItem ToOrderSummaryItem(this OrderSummary o, ICommand add, ICommand delivery, ICommand modify, ICommand variation, ICommand pay)
        {
            // A null ShippingRate becomes an empty text and AllowTracking is the inverse of
            // IsDelivered; the five commands go to the constructor.
            return new OrderSummaryItem(add, delivery, modify, variation, pay)
            {
                OrderId = o.OrderId, Number = o.OrderNumber, Timeslot = o.Timeslot, Status = o.Status,
                ShippingRate = o.ShippingRate ?? string.Empty, OrderDate = o.Date, Amount = o.Amount,
                AllowCancel = o.AllowCancel, AllowModify = o.AllowModify, BuyAgain = o.BuyAgain, AllowTracking = !o.IsDelivered,
                IsBilled = o.IsBilled, IsCompleted = o.IsCompleted, Paymented = o.IsPaymented, Balance = o.Balance
            };
        }

        /// <summary>The validation messages, one a line.</summary>
        public static string Required(this IEnumerable<ValidationFailure> errors)
        {
            // Distinct drops repeated messages and keeps their first order; no errors give an
            // empty text.
            return string.Join("\n", errors.Select(e => e.ErrorMessage).Distinct());
        }
    }
}

namespace AppShopingCart.Base
{
    /// <summary>
    /// Product items and product specs, each grouped under a string key.
    /// </summary>
    public class ProductItemGroupingCollection : GroupingCollection<string, ProductItem>
    {
        public ProductItemGroupingCollection(string key, IEnumerable<ProductItem> items) : base(key, items)
        {
        }
    }

    public class ProductSpecsGroupingCollection : GroupingCollection<string, Spec>
    {
        public ProductSpecsGroupingCollection(string key, IEnumerable<Spec> items) : base(key, items)
        {
        }
    }
}

namespace AppShopingCart.Shop
{
    /// <summary>A saved card as the card lists show it.</summary>
    public class CreditCardItemObject : BaseObject
    {
        /// <summary>
        /// IsSelected is the only [Reactive] property here, so a selection change updates the view
        /// while the other values are set once.
        /// </summary>
        [Reactive] public bool IsSelected { get; set; }
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNumber { get; set; }
        public string DisplayExpiration { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Computed on each read from DisplayNumber, so it follows the number but raises no change
        /// notice: a number starting with 4 gives the Visa glyph.
        /// </summary>
        public string Logo => GetLogo(CreditCardHelper.GetCardType(DisplayNumber));
        public bool IsDefault { get; set; }
        public CreditCard Card { get; private set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand EditCommand { get; set; }

        /// <summary>
        /// Leaves Card null, so ToCreditCard builds a card from the display fields.
        /// </summary>
        public CreditCardItemObject()
        {
        }

        public CreditCardItemObject(CreditCard card)
        {
            Card = card;
            Id = card.Id;
            DisplayName = card.Owner;
            DisplayNumber = card.Number;
            // Expiration is used when set; otherwise month and year are joined, so "11" and "2034"
            // give "11/2034".
            DisplayExpiration = card.Expiration ?? $"{card.ExpirationMonth}/{card.ExpirationYear}";
            Type = card.Type;
            // Only a ByDefault of 1 marks the default card.
            IsDefault = card.ByDefault == 1;
        }

        /// <summary>
        /// Returns the card this item was built from; only an item made with the parameterless
        /// constructor gets a new card from its display fields.
        /// </summary>
        public CreditCard ToCreditCard() => Card ?? new CreditCard { Id = Id, Owner = DisplayName, Number = DisplayNumber, Expiration = DisplayExpiration, Type = Type };

        /// <summary>The Font Awesome brand glyph of a card type.</summary>
        public static string GetLogo(CardType type)
        {
            // Card types without their own case, Unknown included, fall to the default glyph.
            switch (type)
            {
                case CardType.Visa: return "\uf1f0";
                case CardType.MasterCard: return "\uf1f1";
                case CardType.Amex: return "\uf1f3";
                case CardType.Discover: return "\uf1f2";
                default: return "\uf09d";
            }
        }
    }
}
