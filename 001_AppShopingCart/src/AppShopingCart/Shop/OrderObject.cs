/*
 * Wraps an order model in a ReactiveUI object that a view can bind to. Both order-taking
 * constructors copy the model's scalar values into change-notifying properties. The first of them
 * also turns each model item into an OrderItemObject wired to shared commands. The display helpers
 * (ClientFormat, ClientName, Locations, Address) read the wrapped model directly, picking delivery
 * or pickup fields by ShippingRateType. Editing the reactive properties afterwards changes neither
 * the model nor those helpers.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Order;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms.Extended;

namespace AppShopingCart.Shop
{
    public class OrderObject : ReactiveObject
    {
        /// <summary>
        /// Kept so TmpKey and the display helpers can read the model live. It stays null after the
        /// parameterless constructor, so reading any of those members on such an instance throws
        /// NullReferenceException.
        /// </summary>
        private readonly Order order;

        #region propertyBackingFields

        /// <summary>
        /// Each backing field is written only through RaiseAndSetIfChanged in its property, so
        /// every change made through the property raises notifications.
        /// </summary>
        private string orderNumber;
        private string ncf;
        private string timeslot;
        private string timeslotDate;
        private bool allowModify;
        private string tipoCF;
        /// <summary>
        /// Neither constructor copies a date from the model, so this holds DateTime.MinValue until
        /// Date is assigned.
        /// </summary>
        private DateTime date;
        private string shippingRate;
        private string clientLastname;
        private string clientFirstname;
        private string pickupLastname;
        private string pickupFirstname;
        private string pickupDocumentType;
        private string pickupDocument;
        private string locationId;
        private string location;
        private string locationAddress;
        private string locationSlotId;
        private string pickupIdValue;
        private string status;
        private string shippingAddress2;
        private string shippingAddress;
        private string shippingSector;
        private string shippingCountry;
        private string shippingState;
        private string shippingRatesId;
        private string currencyCode;
        private decimal balance;
        private string orderId;
        private CustomObservableCollection<OrderItemObject> items;
        /// <summary>
        /// Starts empty in every constructor, and nothing in this class adds to it.
        /// </summary>
        private CustomObservableCollection<OrderItemObject> toRemove;

        #endregion propertyBackingFields

        #region properties

        /// <summary>
        /// RaiseAndSetIfChanged compares old and new values with the default equality comparer and
        /// raises change notifications only when they differ. Assigning an equal value is therefore
        /// silent.
        /// </summary>
        [Reactive]
        public string OrderNumber { get => orderNumber; set => this.RaiseAndSetIfChanged(ref orderNumber, value); }

        [Reactive]
        public string Ncf { get => ncf; set => this.RaiseAndSetIfChanged(ref ncf, value); }

        [Reactive]
        public string Timeslot
        {
            get => timeslot;
            set => this.RaiseAndSetIfChanged(ref timeslot, value);
        }

        [Reactive]
        public string TimeslotDate { get => timeslotDate; set => this.RaiseAndSetIfChanged(ref timeslotDate, value); }

        [Reactive]
        public bool AllowModify { get => allowModify; set => this.RaiseAndSetIfChanged(ref allowModify, value); }

        [Reactive]
        public string TipoCF
        {
            get => tipoCF;
            set => this.RaiseAndSetIfChanged(ref tipoCF, value);
        }

        [Reactive]
        public DateTime Date
        {
            get => date;
            set => this.RaiseAndSetIfChanged(ref date, value);
        }

        [Reactive]
        public string ShippingRate
        {
            get => shippingRate;
            set => this.RaiseAndSetIfChanged(ref shippingRate, value);
        }

        [Reactive]
        public string ClientLastname { get => clientLastname; set => this.RaiseAndSetIfChanged(ref clientLastname, value); }

        [Reactive]
        public string ClientFirstname
        {
            get => clientFirstname;
            set => this.RaiseAndSetIfChanged(ref clientFirstname, value);
        }

        [Reactive]
        public string PickupLastname { get => pickupLastname; set => this.RaiseAndSetIfChanged(ref pickupLastname, value); }

        [Reactive]
        public string PickupFirstname
        {
            get => pickupFirstname;
            set => this.RaiseAndSetIfChanged(ref pickupFirstname, value);
        }

        [Reactive]
        public string PickupDocumentType { get => pickupDocumentType; set => this.RaiseAndSetIfChanged(ref pickupDocumentType, value); }

        [Reactive]
        public string PickupDocument
        {
            get => pickupDocument;
            set => this.RaiseAndSetIfChanged(ref pickupDocument, value);
        }

        [Reactive]
        public string LocationId { get => locationId; set => this.RaiseAndSetIfChanged(ref locationId, value); }

        [Reactive]
        public string Location
        {
            get => location;
            set => this.RaiseAndSetIfChanged(ref location, value);
        }

        [Reactive]
        public string LocationAddress { get => locationAddress; set => this.RaiseAndSetIfChanged(ref locationAddress, value); }

        [Reactive]
        public string LocationSlotId
        {
            get => locationSlotId;
            set => this.RaiseAndSetIfChanged(ref locationSlotId, value);
        }

        /// <summary>
        /// The lower-case name mirrors the model member it is copied from, and its backing field is
        /// pickupIdValue.
        /// </summary>
        [Reactive]
        public string pickupId { get => pickupIdValue; set => this.RaiseAndSetIfChanged(ref pickupIdValue, value); }

        [Reactive]
        public string Status
        {
            get => status;
            set => this.RaiseAndSetIfChanged(ref status, value);
        }

        [Reactive]
        public string ShippingAddress2 { get => shippingAddress2; set => this.RaiseAndSetIfChanged(ref shippingAddress2, value); }

        [Reactive]
        public string ShippingAddress
        {
            get => shippingAddress;
            set => this.RaiseAndSetIfChanged(ref shippingAddress, value);
        }

        [Reactive]
        public string ShippingSector { get => shippingSector; set => this.RaiseAndSetIfChanged(ref shippingSector, value); }

        [Reactive]
        public string ShippingCountry
        {
            get => shippingCountry;
            set => this.RaiseAndSetIfChanged(ref shippingCountry, value);
        }

        [Reactive]
        public string ShippingState { get => shippingState; set => this.RaiseAndSetIfChanged(ref shippingState, value); }

        [Reactive]
        public string ShippingRatesId
        {
            get => shippingRatesId;
            set => this.RaiseAndSetIfChanged(ref shippingRatesId, value);
        }

        /// <summary>
        /// The name mirrors the model's Currency_code member that the constructors copy from.
        /// </summary>
        [Reactive]
        public string Currency_code { get => currencyCode; set => this.RaiseAndSetIfChanged(ref currencyCode, value); }

        [Reactive]
        public decimal Balance
        {
            get => balance;
            set => this.RaiseAndSetIfChanged(ref balance, value);
        }

        [Reactive]
        public string OrderId { get => orderId; set => this.RaiseAndSetIfChanged(ref orderId, value); }

        /// <summary>
        /// Read-only pass-through to the model with no change notification, so bindings see only
        /// the value present when they read it.
        /// </summary>
        public string TmpKey
        {
            get => order.tmpkey;
        }

        /// <summary>
        /// Only an exact, case-sensitive "P" selects the pickup label; any other value, such as
        /// "p", yields "Entregar". A null ShippingRateType throws.
        /// </summary>
        public string ClientFormat
        {
            get
            {
                if (!order.ShippingRateType.Equals("P"))
                {
                    return "Entregar";
                }
                return "Quien Recoge";
            }
        }

        /// <summary>
        /// Reads the model, not the reactive name properties, so setting ClientFirstname later
        /// neither changes this value nor raises a notification for it. String concatenation treats
        /// null as empty: a first name "A" with a null last name gives "A ".
        /// </summary>
        public string ClientName
        {
            get
            {
                if (!order.ShippingRateType.Equals("P"))
                {
                    return order.ClientFirstname + " " + order.ClientLastname;
                }
                return order.PickupFirstname + " " + order.PickupLastname;
            }
        }

        /// <summary>
        /// Unlike ClientName and the delivery branch of Address, both branches fall back to "" when
        /// the chosen model field is null.
        /// </summary>
        public string Locations
        {
            get
            {
                if (!order.ShippingRateType.Equals("P"))
                {
                    return order.ShippingSector ?? "";
                }
                return order.Location ?? "";
            }
        }

        /// <summary>
        /// The delivery branch has no null fallback. With both address parts null, concatenation
        /// yields " " rather than "", and with only the second part null the result keeps a
        /// trailing space. The pickup branch returns "" for a null LocationAddress.
        /// </summary>
        public string Address
        {
            get
            {
                if (!order.ShippingRateType.Equals("P"))
                {
                    return order.ShippingAddress + " " + order.ShippingAddress2;
                }
                return order.LocationAddress ?? "";
            }
        }

        /// <summary>
        /// Replacing the whole collection raises PropertyChanged for Items. Adding or removing
        /// entries instead raises collection events from the collection itself.
        /// </summary>
        [Reactive]
        public CustomObservableCollection<OrderItemObject> Items
        {
            get => items;

            set => this.RaiseAndSetIfChanged(ref items, value);
        }

        [Reactive]
        public CustomObservableCollection<OrderItemObject> ToRemove
        {
            get => toRemove;

            set => this.RaiseAndSetIfChanged(ref toRemove, value);
        }


        #endregion properties

        /// <summary>
        /// Creates empty collections only, with no wrapped model, so only the reactive properties
        /// are usable.
        /// </summary>
        public OrderObject()
        {
            Items = new CustomObservableCollection<OrderItemObject>();
            ToRemove = new CustomObservableCollection<OrderItemObject>();
        }

        /// <summary>
        /// Builds one OrderItemObject per model item, and every item receives the same six command
        /// instances.
        /// </summary>
        public OrderObject(Order order, ICommand removeCommand, ICommand updateCommand, ICommand changeQtyMinusCommand, ICommand changeQtyPlusCommand,
            ICommand notReplaceCommand, ICommand hasCommentCommand)
        {
            this.order = order;
            // ToList runs the projection once, before the collections exist, so each item wrapper
            // is created exactly once and keeps the model's item order.
            var items = order.Items.Safe().Select(item => new OrderItemObject(item, removeCommand, updateCommand, changeQtyMinusCommand, changeQtyPlusCommand, notReplaceCommand, hasCommentCommand)).ToList();

            // Both collections must exist before AddRange, because Items would otherwise still be
            // null.
            Items = new CustomObservableCollection<OrderItemObject>();
            ToRemove = new CustomObservableCollection<OrderItemObject>();

            Items.AddRange(items);

            // Each copy goes through a property setter, so a notification fires only when the
            // model value differs from the field's default. For example, a false AllowModify stays
            // silent, and a null string leaves the field null.
            OrderNumber = order.OrderNumber;
            Ncf = order.Ncf;
            Timeslot = order.Timeslot;
            TimeslotDate = order.TimeslotDate;
            AllowModify = order.AllowModify;
            TipoCF = order.TipoCF;
            ShippingRate = order.ShippingRate;
            ShippingRatesId = order.ShippingRatesId;
            ClientLastname = order.ClientLastname;
            ClientFirstname = order.ClientFirstname;
            PickupLastname = order.PickupLastname;
            PickupFirstname = order.PickupFirstname;
            PickupDocumentType = order.PickupDocumentType;
            PickupDocument = order.PickupDocument;
            LocationId = order.LocationId;
            Location = order.Location;
            LocationAddress = order.LocationAddress;
            LocationSlotId = order.LocationSlotId;
            pickupId = order.pickupId;
            Status = order.Status;
            ShippingAddress2 = order.ShippingAddress2;
            ShippingAddress = order.ShippingAddress;
            ShippingSector = order.ShippingSector;
            ShippingCountry = order.ShippingCountry;
            ShippingState = order.ShippingState;
            Currency_code = order.Currency_code;
            Balance = order.Balance;
            OrderId = order.OrderId;
        }

        /// <summary>
        /// Copies the same scalar values as the other constructor but ignores the model's items.
        /// Items is left empty and no commands are wired.
        /// </summary>
        public OrderObject(Order order)
        {
            this.order = order;

            Items = new CustomObservableCollection<OrderItemObject>();
            ToRemove = new CustomObservableCollection<OrderItemObject>();
            OrderNumber = order.OrderNumber;
            Ncf = order.Ncf;
            Timeslot = order.Timeslot;
            TimeslotDate = order.TimeslotDate;
            AllowModify = order.AllowModify;
            TipoCF = order.TipoCF;
            ShippingRate = order.ShippingRate;
            ShippingRatesId = order.ShippingRatesId;
            ClientLastname = order.ClientLastname;
            ClientFirstname = order.ClientFirstname;
            PickupLastname = order.PickupLastname;
            PickupFirstname = order.PickupFirstname;
            PickupDocumentType = order.PickupDocumentType;
            PickupDocument = order.PickupDocument;
            LocationId = order.LocationId;
            Location = order.Location;
            LocationAddress = order.LocationAddress;
            LocationSlotId = order.LocationSlotId;
            pickupId = order.pickupId;
            Status = order.Status;
            ShippingAddress2 = order.ShippingAddress2;
            ShippingAddress = order.ShippingAddress;
            ShippingSector = order.ShippingSector;
            ShippingCountry = order.ShippingCountry;
            ShippingState = order.ShippingState;
            Currency_code = order.Currency_code;
            Balance = order.Balance;
            OrderId = order.OrderId;
        }
    }
}
