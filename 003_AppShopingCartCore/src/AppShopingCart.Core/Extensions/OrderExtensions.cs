/*
 * Maps order data between service-layer DTOs and responses and the app's order models, with one
 * mapping going the other way to build a checkout request. Every method is a pure
 * object-initializer projection with no shared state, so they can be called in any order. The
 * string flags sent by the service become booleans, and numeric strings become decimal or int.
 * Response mappings that carry line items pass each element to ToOrderItem, which the
 * OrderResponse overload also feeds the image base path from the same response.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using System.Linq;
using System;
using System.Globalization;
using AppShopingCart.Core.Services.Request;

namespace AppShopingCart.Core.Extensions
{
    public static class OrderExtensions
    {
        /// <summary>
        /// Copies the six checkout fields one-for-one into the request DTO; nothing is validated or
        /// converted, so null or empty values pass straight through to the request.
        /// </summary>
        public static CheckoutOrdersDto toDto(this CheckoutOrder dto)
        {
            return new CheckoutOrdersDto
            {
                Item = dto.Item,
                AddressId = dto.AddressId,
                LocationSlotId = dto.LocationSlotId,
                Notes = dto.Notes,
                ShippingRateId = dto.ShippingRateId,
                PointD1 = dto.PointD1
            };
        }
      

        /// <summary>
        /// Balance becomes Amount and Quantity becomes NumberOfOrders, and each summary DTO is
        /// projected through ToOrderSummary. The list is materialized with ToList, so the result
        /// does not re-run the projection when enumerated again.
        /// </summary>
        public static OrderList ToOrderHistory(this OrdersResponse response)
        {
            return new OrderList
            {
                Amount = response.Balance,
                NumberOfOrders = response.Quantity,
                Orders = response.Orders.Safe().Select(order => order.ToOrderSummary()).ToList()
            };
        }

        /// <summary>
        /// Most flags are true only for the exact string "1", so "0", null or any other value gives
        /// false. IsDelivered is the exception: it is true for anything except "0", so a null
        /// Delivered counts as delivered. TipoCF is exposed as InvoiceType and Ncf as NCF; the
        /// other fields are copied unchanged.
        /// </summary>
        public static OrderSummary ToOrderSummary(this OrderSummaryDto dto)
        {
            return new OrderSummary
            {
                AllowCancel = dto.AllowCancel == "1",
                AllowModify = dto.AllowModify == "1",
                IsBilled = dto.Billed == "1",
                BuyAgain = dto.BuyAgain == "1",
                OrderNumber = dto.OrderNumber,
                Currency = dto.Currency_code,
                IsDelivered = dto.Delivered != "0",
                IsCompleted = dto.IsCompleted == "1",
                NCF = dto.Ncf,
                Date = dto.OrderDate,
                OrderId = dto.OrderId,
                IsPaymented = dto.Payment == "1",
                ShippingRate = dto.ShippingRate,
                Status = dto.Status,
                Timeslot = dto.Timeslot,
                InvoiceType = dto.TipoCF,
                Amount = dto.Amount
            };
        }

        /// <summary>
        /// The image URL is plain concatenation with no separator added: a base of "img/" and
        /// Thumbs "a.jpg" give "img/a.jpg". Price, Minimum and Quantity are parsed with the
        /// invariant culture, so "12.50" is 12.50 whatever the device locale. A null value becomes
        /// zero, while a non-null string that is not a number, including an empty one, throws
        /// FormatException. ProductTypeId is parsed with int.Parse and the current culture.
        /// </summary>
        public static OrderItem ToOrderItem(this OrderItemDto dto, string ImageUrl)
        {
            return new OrderItem
            {
                CartId = dto.CartId,
                Name = dto.Product,
                ImageUrl = ImageUrl + dto.Thumbs,
                Category = dto.Category,
                Catalog = dto.Catalog,
                Price = (dto.Price == null ? decimal.Zero : decimal.Parse(dto.Price, CultureInfo.InvariantCulture)),
                Minimum = (dto.Minimum == null ? decimal.Zero : decimal.Parse(dto.Minimum, CultureInfo.InvariantCulture)),
                ProductTypeId = (dto.ProductTypeId == null ? 0 : int.Parse(dto.ProductTypeId)),
                NotReplace = dto.NotReplace == "1",
                Notes = dto.Notes,
                ProductId = dto.ProductId,
                Quantity = (dto.Quantity == null ? decimal.Zero : decimal.Parse(dto.Quantity, CultureInfo.InvariantCulture)),
                ItemId = dto.ItemId
            };
         }
        

        /// <summary>
        /// Most fields come from the nested dto.Order, but tmpkey and the item list sit on the
        /// response itself. Every item uses dto.BaseImg as its image prefix. Unlike the OrderDto
        /// overload, this one copies Timeslot and leaves Date unset.
        /// </summary>
        public static Order ToOrder(this OrderResponse dto)
        {
            return new Order
            {
                tmpkey=dto.tmpkey,
                OrderNumber = dto.Order.OrderNumber,
                ShippingRateType = dto.Order.ShippingRateType,
                Timeslot = dto.Order.Timeslot,
                AllowModify = dto.Order.AllowModify == "1",
                TipoCF = dto.Order.TipoCF,
                ShippingRate = dto.Order.ShippingRate,
                ClientFirstname = dto.Order.ClientFirstname,
                ClientLastname = dto.Order.ClientLastname,
                PickupFirstname = dto.Order.PickupFirstname,
                PickupLastname = dto.Order.PickupLastname,
                PickupDocument = dto.Order.PickupDocument,
                PickupDocumentType = dto.Order.PickupDocumentType,
                pickupId = dto.Order.pickupId,
                LocationId = dto.Order.LocationId,
                Location = dto.Order.Location,
                LocationAddress = dto.Order.LocationAddress,
                LocationSlotId = dto.Order.LocationSlotId,
                Status = dto.Order.Status,
                ShippingAddress2 = dto.Order.ShippingAddress2,
                ShippingAddress = dto.Order.ShippingAddress,
                ShippingCountry = dto.Order.ShippingCountry,
                ShippingState = dto.Order.ShippingState,
                ShippingSector = dto.Order.ShippingSector,
                Currency_code = dto.Order.Currency_code,
                Items = dto.Items.Safe().Select(i => i.ToOrderItem(dto.BaseImg)).ToList()
            };
        }

        /// <summary>
        /// Date is read with DateTime.Parse in the current culture, so a null or unparseable string
        /// throws. Items is always an empty array because this DTO carries no lines, and Timeslot
        /// and tmpkey are not copied.
        /// </summary>
        public static Order ToOrder(this OrderDto dto)
        {
            return new Order
            {
                OrderNumber = dto.OrderNumber,
                ShippingRateType = dto.ShippingRateType,
                AllowModify = dto.AllowModify == "1",
                TipoCF = dto.TipoCF,
                Date = DateTime.Parse(dto.Date),
                ShippingRate = dto.ShippingRate,
                ClientFirstname = dto.ClientFirstname,
                ClientLastname = dto.ClientLastname,
                PickupFirstname = dto.PickupFirstname,
                PickupLastname = dto.PickupLastname,
                PickupDocument = dto.PickupDocument,
                PickupDocumentType = dto.PickupDocumentType,
                pickupId = dto.pickupId,
                LocationId = dto.LocationId,
                Location = dto.Location,
                LocationAddress = dto.LocationAddress,
                LocationSlotId = dto.LocationSlotId,
                Status = dto.Status,
                ShippingAddress2 = dto.ShippingAddress2,
                ShippingAddress = dto.ShippingAddress,
                ShippingCountry = dto.ShippingCountry,
                ShippingState = dto.ShippingState,
                ShippingSector = dto.ShippingSector,
                Currency_code = dto.Currency_code,
                Items = new OrderItem[] { }
            };
        }

        /// <summary>
        /// The confirmation DTO uses different names: Codigo becomes OrderNumber, DgiiCf becomes
        /// Ncf, and LocationSlotId lands in LocationId. Balance and ShippingRatesId are set only by
        /// this overload, and Items is left empty.
        /// </summary>
        public static Order ToOrder(this ConfirmationOrderDto dto)
        {
            return new Order
            {
                OrderNumber = dto.Codigo,
                Ncf = dto.DgiiCf,
                ShippingRateType = dto.ShippingRateType,
                Timeslot = dto.Timeslot,
                ShippingRatesId =dto.ShippingRatesId,
                LocationId = dto.LocationSlotId,
                ShippingRate = dto.ShippingRate,
                ClientFirstname = dto.ClientFirstName,
                ClientLastname = dto.ClientLastName,
                PickupFirstname = dto.PickupFirstName,
                PickupLastname = dto.PickupLastName,
                PickupDocument = dto.PickupDocument,
                PickupDocumentType = dto.PickupDocumentType,
                Location = dto.Location,
                LocationAddress = dto.LocationAddress,
                Status = dto.Status,
                ShippingAddress2 = dto.ShippingAddress2,
                ShippingAddress = dto.ShippingAddress,
                ShippingCountry = dto.ShippingCountry,
                ShippingState = dto.ShippingState,
                ShippingSector = dto.ShippingSector,
                Balance = dto.Balance,
                Items = new OrderItem[] { }
            };
        }

    }

}
