// Stand-in for the shop's REST API server: the cart of each client, checkout (shipping rates, date and time slots,
// submit, confirmation, cash points) and orders (history, modify, cancel, pay).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ShopApi
{
    public partial class Shop
    {
        private static readonly string[] Days = { "Domingo", "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado" };
        private readonly Dictionary<string, JObject> _drafts = new Dictionary<string, JObject>();

        private static string RateName(string type) =>
            type == "P" ? "Pickup" : type == "DE" ? "Express" : type == "HD" ? "Delivery a domicilio" : "Delivery";

        private string RateId(string type) =>
            S(_data["shippingrates"].FirstOrDefault(s => S(s["shipping_type"]) == (type == "HD" ? "D" : type))?["shippingrateId"]);

        private JObject Store(string id) => Find(_data["stores"], "value", id);

        private int Dist(JObject line) => (int)Product(S(line["productid"]))["distributionId"];

        private string ShippingTag(JObject u)
        {
            var sh = u["shipping"];
            return S(sh["shipping_type"]) == "P" ? S(Store(S(sh["locationid"]))?["label"]) : S(Find(u["addresses"], "id", S(sh["addressid"]))?["tag"]);
        }

        private decimal DeliveryCost(JObject u, string addressId)
        {
            var a = Find(u["addresses"], "id", addressId) ?? u["addresses"].Children<JObject>().FirstOrDefault(x => S(x["by_default"]) == "1");
            return N(Sector(S(a?["sector_id"]))?["shipping_cost"] ?? 150);
        }

        private decimal ShippingCost(JObject u, int dist)
        {
            var sh = u["shipping"];
            var type = S(sh["shipping_type"]);
            return dist != 1 ? DeliveryCost(u, S(sh["addressid"]))
                : type == "P" ? 0
                : type == "DE" ? N(_data["shippingrates"].First(s => S(s["shipping_type"]) == "DE")["cost"])
                : DeliveryCost(u, S(sh["addressid"]));
        }

        private JObject CartItemDto(JObject line)
        {
            var p = Product(S(line["productid"]));
            var d = ProductDto(p, null);
            return new JObject
            {
                ["thumbs"] = p["thumbs"], ["catalog"] = d["category"], ["name"] = p["name"], ["description"] = p["description"],
                ["category"] = d["category"], ["categorieid"] = p["categorieid"], ["price"] = p["price"], ["regular_price"] = p["regular_price"],
                ["especially"] = d["especially"], ["available_order"] = d["available_order"], ["in_cart"] = line["qty"], ["minimum"] = p["minimum"],
                ["producttypeid"] = p["producttypeId"], ["producttype_step"] = p["producttype_step"], ["cartid"] = line["cartid"],
                ["productId"] = p["productid"], ["not_replace"] = line["not_replace"], ["comment"] = line["comment"],
                ["distributionId"] = p["distributionId"], ["distribution"] = _data["distributions"][S(p["distributionId"])],
                ["producttype_decimal"] = p["producttype_decimal"], ["visible"] = "1", ["producttype"] = p["producttype"]
            };
        }

        private JObject Coupon(JObject u) => Find(_data["coupons"], "code", S(u["coupon"]));

        private JObject CartBalance(JObject u)
        {
            var lines = u["cart"].Children<JObject>().ToList();
            var sub = R(lines.Sum(l => N(l["qty"]) * N(Product(S(l["productid"]))["price"])));
            var c = Coupon(u);
            var pct = c != null && sub >= N(c["minimum"]) ? N(c["percent"]) : 0;
            var disc = R(sub * pct / 100);
            var ship = lines.Select(Dist).Distinct().Sum(d => ShippingCost(u, d));
            var t = N(_data["tax_percent"]);
            return new JObject
            {
                ["items"] = lines.Count, ["volumen"] = (int)Math.Ceiling(lines.Sum(l => N(l["qty"]))), ["minimum_order"] = _data["minimum_order"],
                ["shipping_cost"] = ship, ["couponId"] = pct > 0 ? c["id"] : 0, ["order_discount"] = disc, ["percent_discount"] = pct,
                ["discount_description"] = pct > 0 ? c["description"] : "", ["order_amount"] = sub, ["tax_amount"] = R((sub - disc) * t / (100 + t)),
                ["amount"] = sub - disc + ship
            };
        }

        private JObject ItemDto(JObject line) =>
            line == null ? null : new JObject { ["in_cart"] = line["qty"], ["name"] = Product(S(line["productid"]))["name"], ["cartid"] = line["cartid"] };

        // KartResponse and UpdateKartResponse in one: `items` and `cart` both carry the lines.
        private JObject Kart(JObject u, JObject line = null)
        {
            var items = new JArray(u["cart"].Children<JObject>().Select(CartItemDto));
            return new JObject
            {
                ["notifications"] = _data["notifications"].Count(), ["balance"] = CartBalance(u), ["base_img"] = BaseImg,
                ["items"] = items, ["cart"] = items.DeepClone(), ["item"] = ItemDto(line)
            };
        }

        private JObject Line(JObject u, string cartId) => Need(Find(u["cart"], "cartid", cartId), "El artículo no está en el carrito.");

        private static void CheckQty(JObject p, decimal qty)
        {
            if (qty < N(p["minimum"]))
            {
                throw Fail($"La cantidad mínima para {p["name"]} es {N(p["minimum"]):0.##}.");
            }
            if ((int)p["producttype_decimal"] == 0 && qty != Math.Floor(qty))
            {
                throw Fail($"{p["name"]} se vende por unidades enteras.");
            }
        }

        private JObject AddToCart(JObject u, string productId, decimal qty)
        {
            var p = Need(Product(productId), "Producto no encontrado.");
            if (!(bool)p["available"])
            {
                throw Fail($"{p["name"]} no está disponible.");
            }
            var line = Find(u["cart"], "productid", S(p["productid"]));
            if (line == null)
            {
                CheckQty(p, qty);
                line = new JObject { ["cartid"] = NewId("ci"), ["productid"] = p["productid"], ["qty"] = qty, ["not_replace"] = "0", ["comment"] = "" };
                ((JArray)u["cart"]).Add(line);
            }
            else
            {
                CheckQty(p, N(line["qty"]) + qty);
                line["qty"] = N(line["qty"]) + qty;
            }
            return line;
        }

        private IEnumerable<(string id, DateTime day)> DateSlots() =>
            Enumerable.Range(1, (int)_data["slot_days"]).Select(i => DateTime.Today.AddDays(i)).Select(d => (d.ToString("yyyyMMdd"), d));

        private JArray TimeSlots(string dateId) => new JArray(_data["timeslots"].Select((t, i) => new JObject
        {
            ["available"] = dateId == DateSlots().First().id && i == 0 ? 0 : 1, ["locationslotid"] = $"{dateId}-{i + 1}", ["timeslot_range"] = t
        }));

        // Text of a valid, available slot id ("yyyyMMdd-n"), else an error.
        private string SlotText(string slotId)
        {
            var parts = (slotId ?? "").Split('-');
            var date = DateSlots().FirstOrDefault(d => d.id == parts[0]);
            var slot = date.id == null || parts.Length != 2 ? null : TimeSlots(date.id).FirstOrDefault(s => S(s["locationslotid"]) == slotId);
            if (slot == null)
            {
                throw Fail("Se requiere un horario de entrega válido.");
            }
            if ((int)slot["available"] == 0)
            {
                throw Fail("El horario seleccionado no está disponible.");
            }
            return $"{date.day:dd/MM/yyyy} {slot["timeslot_range"]}";
        }

        private JObject Order(JObject u, string id) =>
            Need(Find(u["orders"], "orderkey", id) ?? Find(u["orders"], "codigo", id), "Pedido no encontrado.");

        private static bool Active(JObject o) => S(o["status"]) == "Pendiente";

        private JObject Totals(JObject o)
        {
            var sub = R(o["items"].Sum(i => N(i["quantity"]) * N(i["price"])));
            var disc = N(o["discount"]);
            var total = Math.Max(sub - disc - N(o["points"]) + N(o["shipping_cost"]), 0);
            var t = N(_data["tax_percent"]);
            var paid = (bool)o["paid"];
            return new JObject
            {
                ["credit_note_amount"] = "0.00", ["shipping_cost"] = Money(N(o["shipping_cost"])), ["order_discount"] = Money(disc + N(o["points"])),
                ["discount_description"] = N(o["points"]) > 0 ? $"{N(o["points"])} puntos redimidos" : "", ["tax_amount"] = Money(R((sub - disc) * t / (100 + t))),
                ["total_amount"] = Money(total), ["order_amount"] = Money(sub), ["balance"] = Money(paid ? 0 : total),
                ["payment_balance_amount"] = Money(paid ? 0 : total), ["payment_balance_tax"] = "0.00"
            };
        }

        private JObject OrderInfo(JObject u, JObject o)
        {
            var store = Store(S(o["locationid"]));
            var a = o["address"] as JObject;
            var k = o["contact"] as JObject;
            var tot = Totals(o);
            return new JObject
            {
                ["orderkey"] = o["orderkey"], ["codigo"] = o["codigo"], ["order_date"] = o["order_date"], ["shippingratetype"] = o["shippingratetype"],
                ["dgii_cf"] = "Consumo", ["shippingrate"] = RateName(S(o["shippingratetype"])), ["currency_code"] = "RD$",
                ["client_first_name"] = u["first_name"], ["client_last_name"] = u["last_name"],
                ["pickup_first_name"] = k?["first_name"], ["pickup_last_name"] = k?["last_name"], ["pickup_documentType"] = k?["documentType"],
                ["pickup_document"] = k?["document"], ["timeslot"] = o["timeslot"], ["location"] = store?["label"], ["location_address"] = store?["address"],
                ["status"] = o["status"], ["shipping_address2"] = a?["address2"], ["shipping_address"] = a?["address"], ["shipping_sector"] = a?["sector"],
                ["shipping_country"] = "República Dominicana", ["shipping_state"] = a?["state"], ["shipping_lat"] = a?["lat"] ?? 0,
                ["order_amount"] = tot["total_amount"], ["aprobado"] = (bool)o["paid"] ? 1 : 0, ["order_balance"] = N(tot["balance"]),
                ["locationslotid"] = o["locationslotid"], ["ShippingRatesId"] = RateId(S(o["shippingratetype"])),
                ["allow_modify"] = Active(o) ? "1" : "0", ["location_key_id"] = o["locationid"], ["pickup_key_id"] = o["pickupid"]
            };
        }

        private JObject OrderSummary(JObject o) => new JObject
        {
            ["allow_cancel"] = Active(o) ? "1" : "0", ["allow_modify"] = Active(o) ? "1" : "0", ["billed"] = "0", ["buy_again"] = "1",
            ["codigo"] = o["codigo"], ["currency_code"] = "RD$", ["delivered"] = S(o["status"]) == "Entregado" ? "1" : "0",
            ["finished"] = Active(o) ? "0" : "1", ["ncf"] = "", ["order_date"] = o["order_date"], ["orderkey"] = o["orderkey"],
            ["payment"] = Active(o) && !(bool)o["paid"] ? "1" : "0", ["shippingrate"] = RateName(S(o["shippingratetype"])),
            ["status"] = o["status"], ["status_code"] = o["status_code"], ["timeslot"] = o["timeslot"], ["tipo_cf"] = "Consumo",
            ["total_amount"] = N(Totals(o)["total_amount"])
        };

        private JObject OrderItemDto(JObject i)
        {
            var p = Product(S(i["product_key_id"]));
            return new JObject
            {
                ["thumbs"] = p["thumbs"], ["catalog"] = Category(S(p["categorieid"]))?["name"], ["category"] = Category(S(p["categorieid"]))?["name"],
                ["product"] = p["name"], ["price"] = Money(N(i["price"])), ["quantity"] = N(i["quantity"]).ToString("0.##", Inv),
                ["producttypeid"] = S(p["producttypeId"]), ["not_replace"] = i["not_replace"], ["comment"] = i["comment"],
                ["CartId"] = i["key_id"], ["product_key_id"] = i["product_key_id"], ["key_id"] = i["key_id"]
            };
        }

        private JObject PayWith(JObject u, JObject cc)
        {
            var card = Card(u, S(cc?["id"]));
            CheckCvv(Dec(S(cc["cvv"])));
            return card;
        }

        private JObject FormPayment(JObject u)
        {
            var c = u["cards"].Children<JObject>().OrderByDescending(x => (int)x["by_default"]).FirstOrDefault();
            var d = c == null ? null : CardDto(c);
            return new JObject
            {
                ["formpaymentId"] = "fp-cc", ["formpayment"] = "Tarjeta de crédito", ["fp_format"] = "CC", ["ccId"] = d?["id"],
                ["cc_type"] = d?["cc_type"], ["cc_mask"] = d?["cc_mask"], ["cc_exp"] = d?["cc_exp"], ["confirmed"] = d?["confirmed"] ?? "0"
            };
        }

        private void MapCart()
        {
            Get("/cart", r => Kart(r.User));
            Get("/cart/balance", r =>
            {
                var u = r.Account;
                var b = u == null ? new JObject() : CartBalance(u);
                var pickup = u?["orders"].Children<JObject>().LastOrDefault(o => Active(o) && S(o["shippingratetype"]) == "P" && (bool)o["paid"]);
                return new JObject
                {
                    ["balance"] = new JObject
                    {
                        ["notifications"] = _data["notifications"].Count(), ["items"] = b["items"] ?? 0, ["amount"] = b["amount"] ?? 0,
                        ["minimum_order"] = _data["minimum_order"], ["shipping_cost"] = b["shipping_cost"] ?? 0, ["order_discount"] = b["order_discount"] ?? 0,
                        ["order_amount"] = b["order_amount"] ?? 0, ["tax_amount"] = b["tax_amount"] ?? 0,
                        ["shipping_rate"] = u == null ? null : RateName(S(u["shipping"]["shipping_type"])), ["shipping_rate_tag"] = u == null ? null : ShippingTag(u),
                        ["checkin"] = pickup == null ? null : new JObject { ["codigo"] = pickup["codigo"], ["whatsapp_call"] = S(Store(S(pickup["locationid"]))?["whatapp"])?.TrimStart('+') }
                    }
                };
            });
            Post("/cart/add", r =>
            {
                var u = r.User;
                var line = AddToCart(u, r.StrB64("id"), N(r.Body["qty"]) > 0 ? N(r.Body["qty"]) : 1);
                var res = Kart(u, line);
                var dist = Dist(line);
                res["distribution"] = new JObject
                {
                    ["id"] = dist.ToString(), ["notify"] = dist == 1 ? "0" : "1",
                    ["message"] = dist == 1 ? "" : $"Este artículo se entrega desde {_data["distributions"][dist.ToString()]} en un pedido aparte."
                };
                return res;
            });
            Post("/cart/{id}/update", r =>
            {
                var u = r.User;
                var line = Line(u, r.RouteB64("id") ?? r.StrB64("key"));
                var qty = N(r.Body["qty"]);
                if (qty <= 0)
                {
                    line.Remove();
                    return Kart(u, new JObject { ["qty"] = 0, ["productid"] = line["productid"] });
                }
                CheckQty(Product(S(line["productid"])), qty);
                line["qty"] = qty;
                return Kart(u, line);
            });
            Post("/cart/{id}/remove", r =>
            {
                var u = r.User;
                var line = Line(u, r.RouteB64("id") ?? r.StrB64("key"));
                line.Remove();
                return Kart(u, new JObject { ["qty"] = 0, ["productid"] = line["productid"] });
            });
            Post("/cart/{id}/preference", r =>
            {
                var u = r.User;
                var line = Line(u, r.RouteB64("id") ?? r.StrB64("key"));
                line["not_replace"] = r.Body["notReplace"]?.Type == JTokenType.Boolean && (bool)r.Body["notReplace"] ? "1" : "0";
                line["comment"] = r.Str("comment") ?? "";
                return Kart(u, line);
            });
            Post("/cart/remove-all", r =>
            {
                var u = r.User;
                ((JArray)u["cart"]).Clear();
                u.Remove("coupon");
                return new JObject { ["message"] = "Su carrito fue vaciado." };
            });
            Post("/cart/add-coupon", r =>
            {
                var u = r.User;
                var c = Need(Find(_data["coupons"], "code", r.StrB64("coupon")?.Trim().ToUpperInvariant()), "El cupón no es válido.");
                if (!u["cart"].Any())
                {
                    throw Fail("Su carrito está vacío.");
                }
                if (N(CartBalance(u)["order_amount"]) < N(c["minimum"]))
                {
                    throw Fail($"El cupón {c["code"]} requiere una compra mínima de RD${Money(N(c["minimum"]))}.");
                }
                u["coupon"] = c["code"];
                return new JObject { ["message"] = $"Cupón {c["code"]} aplicado: {c["description"]}." };
            });
            Post("/cart/add-history-search", r =>
            {
                ((JArray)r.User["history"]).Add(new JObject { ["productid"] = r.StrB64("productid"), ["search"] = r.StrB64("search") });
                return new JObject();
            });
            Post("/cart/{id}/buy-order-again", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id") ?? r.StrB64("orderid"));
                JObject last = null;
                foreach (var i in o["items"])
                {
                    var p = Product(S(i["product_key_id"]));
                    if (p != null && (bool)p["available"])
                    {
                        last = AddToCart(u, S(p["productid"]), N(i["quantity"]));
                    }
                }
                return Kart(u, last);
            });
            Post("/account/shopping-list/{id}/add-cart", r =>
            {
                var u = r.User;
                var l = List(u, r.RouteB64("id"));
                JObject last = null;
                foreach (var i in l["items"])
                {
                    var p = Product(S(i["productid"]));
                    if (p != null && (bool)p["available"])
                    {
                        last = AddToCart(u, S(p["productid"]), N(i["qty"]));
                    }
                }
                var res = Kart(u, last);
                res["message"] = $"Lista {l["list"]} agregada al carrito.";
                return res;
            });

            Get("/checkout/shipping-rate", r =>
            {
                var u = r.User;
                var addrs = new JArray();
                foreach (JObject a in u["addresses"])
                {
                    var d = AddressDto(a);
                    d["addressid"] = d["id"];
                    d.Remove("id");
                    d["shipping_type"] = "D";
                    addrs.Add(d);
                    if ((bool?)Sector(S(a["sector_id"]))?["express"] == true)
                    {
                        var e = (JObject)d.DeepClone();
                        e["shipping_type"] = "DE";
                        addrs.Add(e);
                    }
                }
                return new JObject
                {
                    ["addresses"] = addrs, ["contacts"] = new JArray(u["contacts"].Children<JObject>().Select(PickupDto)),
                    ["stores"] = new JArray(_data["stores"].Children<JObject>().Where(s => (int)s["pickup"] == 1).Select(StoreDto)),
                    ["shippingrates"] = new JArray(_data["shippingrates"].Children<JObject>().Select(s => new JObject
                    {
                        ["shippingrateId"] = s["shippingrateId"], ["name"] = s["name"], ["shipping_type"] = s["shipping_type"], ["active"] = s["active"]
                    }))
                };
            });
            Post("/checkout/shipping-rate", r =>
            {
                var u = r.User;
                var type = r.Str("shipping_type")?.Trim().ToUpperInvariant();
                var sh = new JObject { ["shipping_type"] = type };
                if (type == "P")
                {
                    var s = Store(r.Str("locationid"));
                    if (s == null || (int)s["pickup"] != 1)
                    {
                        throw Fail("Debe seleccionar un tienda para pickup");
                    }
                    sh["locationid"] = s["value"];
                    sh["pickupid"] = Find(u["contacts"], "id", r.Str("pickupid"))?["id"];
                }
                else if (type == "D" || type == "DE" || type == "HD")
                {
                    var a = Need(Find(u["addresses"], "id", r.Str("addressid")), "Debes seleccionar una dirección para el delivery");
                    if (type == "DE" && (bool?)Sector(S(a["sector_id"]))?["express"] != true)
                    {
                        throw Fail("La dirección seleccionada no tiene cobertura Express.");
                    }
                    sh["addressid"] = a["id"];
                    sh["locationid"] = Store(r.Str("locationid"))?["value"] ?? _data["stores"][0]["value"];
                }
                else
                {
                    throw Fail("Se requiere un tipo de entrega.");
                }
                u["shipping"] = sh;
                return new JObject { ["message"] = $"Tipo de entrega: {RateName(type)}." };
            });
            Get("/checkout/dateslot", r =>
            {
                _ = r.User;
                var first = DateSlots().First().id;
                return new JObject
                {
                    ["dateslot"] = new JArray(DateSlots().Select(d => new JObject { ["text"] = $"{Days[(int)d.day.DayOfWeek]} {d.day:dd/MM}", ["dateid"] = d.id })),
                    ["timeslot"] = TimeSlots(first)
                };
            });
            Get("/checkout/{id}/timeslot", r =>
            {
                _ = r.User;
                var id = r.RouteB64("id");
                if (!DateSlots().Any(d => d.id == id))
                {
                    throw Fail("Fecha de entrega no disponible.");
                }
                return new JObject { ["timeslot"] = TimeSlots(id) };
            });
            Get("/checkout", r =>
            {
                var u = r.User;
                var lines = u["cart"].Children<JObject>().ToList();
                if (lines.Count == 0)
                {
                    throw Fail("Su carrito está vacío.");
                }
                var sh = u["shipping"];
                var store = Store(S(sh["locationid"]));
                var a = Find(u["addresses"], "id", S(sh["addressid"]));
                var ad = a == null ? null : AddressDto(a);
                var k = Find(u["contacts"], "id", S(sh["pickupid"]));
                var type = S(sh["shipping_type"]);
                JObject Zone(int dist) => lines.Any(l => Dist(l) == dist)
                    ? new JObject { ["shippingrateid"] = RateId("D"), ["name"] = RateName("HD"), ["icon"] = "", ["description"] = $"Entrega desde {_data["distributions"][dist.ToString()]}", ["by_default"] = "1" }
                    : null;
                JArray Items(int dist) => new JArray(lines.Where(l => Dist(l) == dist).Select(CartItemDto));
                return new JObject
                {
                    ["base_img"] = BaseImg, ["balance"] = CartBalance(u), ["form_payment"] = FormPayment(u),
                    ["d1_items"] = Items(1), ["d2_items"] = Items(2), ["d4_items"] = Items(4),
                    ["d1_shipping_rate"] = new JObject
                    {
                        ["formpaymentId"] = "fp-cc", ["shippingrateId"] = RateId(type), ["shipping_type"] = type, ["shipping_rate"] = RateName(type),
                        ["locationId"] = sh["locationid"], ["location"] = store?["label"], ["location_address"] = store?["address"],
                        ["pickupId"] = k?["id"], ["pickup_tag"] = k?["tag"], ["pickup_name"] = k == null ? null : $"{k["first_name"]} {k["last_name"]}",
                        ["addressId"] = ad?["id"], ["address_tag"] = ad?["tag"], ["sector"] = ad?["sector"], ["address"] = ad?["address"],
                        ["description"] = type == "P" ? $"Retirar en {store?["label"]}" : $"Entregar en {ad?["address"]}, {ad?["sector"]}"
                    },
                    ["d2_shipping_rate"] = Zone(2) ?? Zone(4), ["d4_shipping_rate"] = Zone(4), ["d1_timeslot"] = null,
                    ["address"] = Addresses(u)["address"]
                };
            });
            Post("/checkout", r =>
            {
                var u = r.User;
                var lines = u["cart"].Children<JObject>().ToList();
                if (lines.Count == 0)
                {
                    throw Fail("Su carrito está vacío.");
                }
                var bal = CartBalance(u);
                if (N(bal["order_amount"]) < N(_data["minimum_order"]))
                {
                    throw Fail($"Cantidad mínima de compra RD${Money(N(_data["minimum_order"]))}.");
                }
                var pay = r.Body["payment"] as JObject;
                var cc = pay?["cc"] as JObject;
                var paid = !Empty(S(cc?["id"]));
                var sh = u["shipping"];
                var orders = new List<JObject>();
                foreach (var dist in new[] { 1, 2, 4 })
                {
                    var mine = lines.Where(l => Dist(l) == dist).ToList();
                    if (mine.Count == 0)
                    {
                        continue;
                    }
                    var d = r.Body["d" + dist] as JObject ?? new JObject();
                    var type = dist == 1 ? S(sh["shipping_type"]) : "HD";
                    var o = new JObject
                    {
                        ["orderkey"] = NewId("o"), ["status"] = "Pendiente", ["status_code"] = "1", ["shippingratetype"] = type,
                        ["order_date"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), ["paid"] = paid, ["comment"] = S(d["comment"]) ?? "",
                        ["points"] = N(d["payment-point"]), ["locationid"] = dist == 1 ? sh["locationid"] : _data["stores"][0]["value"], ["pickupid"] = dist == 1 ? sh["pickupid"] : null,
                        ["locationslotid"] = "", ["timeslot"] = "", ["shipping_cost"] = ShippingCost(u, dist),
                        ["items"] = new JArray(mine.Select(l => new JObject
                        {
                            ["key_id"] = NewId("oi"), ["product_key_id"] = l["productid"], ["quantity"] = l["qty"],
                            ["price"] = Product(S(l["productid"]))["price"], ["not_replace"] = l["not_replace"], ["comment"] = l["comment"]
                        }))
                    };
                    if (dist == 1 && type != "DE")
                    {
                        o["locationslotid"] = S(d["locationslotid"]);
                        o["timeslot"] = SlotText(S(d["locationslotid"]));
                    }
                    var addr = type == "P" ? null : Find(u["addresses"], "id", dist == 1 ? S(sh["addressid"]) : S(d["addressid"]) ?? S(sh["addressid"]))
                        ?? (dist == 1 ? null : u["addresses"].Children<JObject>().FirstOrDefault(x => S(x["by_default"]) == "1"));
                    if (type != "P" && addr == null)
                    {
                        throw Fail("Dirección para entrega requerida.");
                    }
                    o["addressid"] = addr?["id"];
                    o["address"] = addr == null ? null : AddressDto(addr);
                    var k = Find(u["contacts"], "id", S(o["pickupid"]));
                    o["contact"] = k == null ? null : PickupDto(k);
                    o["discount"] = R(N(bal["order_discount"]) * mine.Sum(l => N(l["qty"]) * N(Product(S(l["productid"]))["price"])) / N(bal["order_amount"]));
                    orders.Add(o);
                }
                var points = orders.Sum(o => N(o["points"]));
                if (points > Points(u))
                {
                    throw Fail("No tiene puntos suficientes.");
                }
                if (orders.Any(o => N(o["points"]) > N(Totals(o)["order_amount"])))
                {
                    throw Fail("Los puntos no pueden exceder el monto del pedido.");
                }
                var due = orders.Sum(o => N(Totals(o)["total_amount"]));
                if (paid && due > 0)
                {
                    PayWith(u, cc);
                }
                var l = LoyaltyOf(u);
                if (l != null)
                {
                    l["balance"] = (int)(N(l["balance"]) - points);
                }
                var code = (int)_data["next_order"];
                var transaction = "T" + code;
                foreach (var o in orders)
                {
                    o["codigo"] = (code++).ToString();
                    o["paid"] = paid || due == 0;
                    o["transaction"] = transaction;
                    ((JArray)u["orders"]).Add(o);
                }
                _data["next_order"] = code;
                ((JArray)u["cart"]).Clear();
                u.Remove("coupon");
                return new JObject { ["id"] = transaction, ["message"] = "Su pedido fue recibido." };
            });
            Get("/checkout/{confirmation}/confirmation", r =>
            {
                var u = r.User;
                var t = r.RouteB64("confirmation");
                var list = u["orders"].Children<JObject>().Where(o => S(o["transaction"]) == t || S(o["transaction"]) == r.Route("confirmation") || S(o["orderkey"]) == t).ToList();
                var cash = Find(u["cash_orders"], "transaction", t);
                if (list.Count == 0 && cash != null)
                {
                    return new JObject { ["data"] = new JArray(new JObject { ["orderkey"] = t, ["codigo"] = t, ["shippingrate"] = "Quanemex Cash",
                        ["timeslot"] = "", ["order_amount"] = Money(N(cash["total"])), ["aprobado"] = 1, ["order_balance"] = 0 }) };
                }
                if (list.Count == 0)
                {
                    throw Fail("Confirmación no encontrada.");
                }
                return new JObject { ["data"] = new JArray(list.Select(o => OrderInfo(u, o))) };
            });
            Func<Req, JObject> cashForms = r =>
            {
                var u = r.User;
                return new JObject
                {
                    ["creditcard"] = Cards(u)["data"], ["address"] = Addresses(u)["data"], ["data"] = FormPayment(u),
                    ["balance_quanemex_cash"] = N(u["cash_balance"])
                };
            };
            Get("/checkout/cash-point", cashForms);
            Post("/checkout/cash-point", r =>
            {
                var u = r.User;
                var details = (r.Body["details"] as JArray)?.Children<JObject>().ToList() ?? new List<JObject>();
                if (details.Count == 0)
                {
                    throw Fail("Debe agregar al menos un beneficiario.");
                }
                if (details.Any(d => N(d["amount"]) <= 1 || Empty(S(d["document"]))))
                {
                    throw Fail("Cada beneficiario requiere documento y un monto mayor a 1.");
                }
                PayWith(u, r.Body["cc"] as JObject);
                var code = (int)_data["next_order"];
                _data["next_order"] = code + 1;
                ((JArray)u["cash_orders"]).Add(new JObject
                {
                    ["transaction"] = "Q" + code, ["total"] = details.Sum(d => N(d["amount"])), ["details"] = new JArray(details)
                });
                return new JObject { ["id"] = "Q" + code, ["message"] = "Su compra de Quanemex Cash fue procesada." };
            });

            Get("/account/order/{group}/list", r =>
            {
                var u = r.User;
                var list = u["orders"].Children<JObject>().Reverse().ToList();
                return new JObject
                {
                    ["total"] = list.Count,
                    ["orders"] = new JArray(Page(list, Int(r.HeaderB64("x-p")), Int(r.HeaderB64("x-l"))).Select(OrderSummary))
                };
            });
            Get("/account/order/{id}/modify", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id"));
                if (!Active(o))
                {
                    throw Fail($"El pedido {o["codigo"]} ya no puede ser modificado.");
                }
                var tmp = NewId("tmp");
                _drafts[tmp] = new JObject { ["orderkey"] = o["orderkey"], ["items"] = o["items"].DeepClone() };
                return new JObject
                {
                    ["tmpkey"] = tmp, ["order"] = OrderInfo(u, o), ["base_img"] = BaseImg,
                    ["items"] = new JArray(o["items"].Children<JObject>().Select(OrderItemDto))
                };
            });
            Post("/account/order/{id}/modify/item", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id"));
                var tmp = r.Header("tmpkey");
                if (tmp == null || !_drafts.TryGetValue(tmp, out var draft) && !_drafts.TryGetValue(Dec(tmp), out draft) || S(draft["orderkey"]) != S(o["orderkey"]))
                {
                    throw Fail("La modificación del pedido expiró, vuelva a abrir el pedido.");
                }
                var items = (JArray)draft["items"];
                var action = r.Str("action");
                if (action == "add")
                {
                    var p = Need(Product(r.Str("productid")), "Producto no encontrado.");
                    var it = Find(items, "product_key_id", S(p["productid"]));
                    if (it != null)
                    {
                        it["quantity"] = N(it["quantity"]) + Math.Max(N(p["minimum"]), 1);
                    }
                    else
                    {
                        items.Add(new JObject
                        {
                            ["key_id"] = NewId("oi"), ["product_key_id"] = p["productid"], ["quantity"] = Math.Max(N(p["minimum"]), 1),
                            ["price"] = p["price"], ["not_replace"] = "0", ["comment"] = ""
                        });
                    }
                }
                else
                {
                    var it = Need(Find(items, "key_id", r.Str("itemid")) ?? Find(items, "product_key_id", r.Str("productid")), "El artículo no está en el pedido.");
                    if (action == "delete")
                    {
                        it.Remove();
                    }
                    else if (action == "update")
                    {
                        var q = N(r.Body["quantity"]);
                        CheckQty(Product(S(it["product_key_id"])), q);
                        it["quantity"] = q;
                        it["not_replace"] = r.Str("not_replace") == "1" ? "1" : "0";
                        it["comment"] = r.Str("comment") ?? "";
                    }
                    else
                    {
                        throw Fail("Acción no válida.");
                    }
                }
                var copy = (JObject)o.DeepClone();
                copy["items"] = items.DeepClone();
                return new JObject { ["balance"] = new JObject { ["total"] = Totals(copy)["total_amount"] } };
            });
            Post("/account/order/{id}/modify", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id") ?? r.StrB64("key"));
                if (!Active(o))
                {
                    throw Fail($"El pedido {o["codigo"]} ya no puede ser modificado.");
                }
                var tmp = r.StrB64("tmpkey");
                if (tmp != null && _drafts.TryGetValue(tmp, out var draft))
                {
                    if (!draft["items"].Any())
                    {
                        throw Fail("El pedido debe tener al menos un artículo.");
                    }
                    o["items"] = draft["items"];
                    _drafts.Remove(tmp);
                }
                var slot = r.StrB64("locationslotid");
                if (!Empty(slot) && slot != S(o["locationslotid"]) && S(o["shippingratetype"]) != "HD")
                {
                    o["timeslot"] = SlotText(slot);
                    o["locationslotid"] = slot;
                }
                var k = Find(u["contacts"], "id", r.StrB64("pickupid"));
                if (k != null)
                {
                    o["pickupid"] = k["id"];
                    o["contact"] = PickupDto(k);
                }
                return new JObject { ["message"] = $"Pedido {o["codigo"]} fue modificado, recibira una nueva confirmacion de pedido" };
            });
            Post("/account/order/{id}/cancel", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id") ?? r.StrB64("key"));
                if (!Active(o))
                {
                    throw Fail($"El pedido {o["codigo"]} no puede ser cancelado.");
                }
                o["status"] = "Cancelado";
                o["status_code"] = "9";
                var l = LoyaltyOf(u);
                if (l != null)
                {
                    l["balance"] = (int)(N(l["balance"]) + N(o["points"]));
                }
                return new JObject { ["message"] = $"El pedido {o["codigo"]} fue cancelado." };
            });
            Get("/account/order/{id}/payment", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id"));
                return new JObject { ["creditcard"] = Cards(u)["data"], ["balance"] = Totals(o), ["order"] = OrderInfo(u, o) };
            });
            Post("/account/order/{id}/payment", r =>
            {
                var u = r.User;
                var o = Order(u, r.Route("id"));
                if ((bool)o["paid"] || !Active(o))
                {
                    throw Fail($"El pedido {o["codigo"]} no tiene balance pendiente.");
                }
                PayWith(u, r.Body["cc"] as JObject);
                var slot = r.StrB64("locationslotid");
                if (!Empty(slot) && slot != S(o["locationslotid"]) && DateSlots().Any(d => slot.StartsWith(d.id)))
                {
                    o["timeslot"] = SlotText(slot);
                    o["locationslotid"] = slot;
                }
                o["paid"] = true;
                return new JObject { ["message"] = $"El pago del pedido {o["codigo"]} fue aplicado." };
            });
        }
    }
}
