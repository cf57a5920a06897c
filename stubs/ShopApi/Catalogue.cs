// Stand-in for the shop's REST API server: catalogue (categories, products, search, specials) and site settings
// (home, stores, states, sectors, notifications, loyalty).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ShopApi
{
    public partial class Shop
    {
        private JObject Product(string id) => Find(Products, "productid", id);

        private JObject Category(string id) => Find(_data["categories"], "id", id);

        private IEnumerable<JObject> Children(string id) => _data["categories"].Children<JObject>().Where(c => S(c["parent"]) == id);

        private bool InCategory(JObject p, string catId)
        {
            for (var c = Category(S(p["categorieid"])); c != null; c = Category(S(c["parent"])))
            {
                if (S(c["id"]) == catId)
                {
                    return true;
                }
            }
            return false;
        }

        private JObject CategoryDto(JObject c) => new JObject
        {
            ["id"] = c["id"], ["name"] = c["name"], ["imagen"] = c["imagen"], ["no_children"] = Children(S(c["id"])).Count()
        };

        private static bool Special(JObject p) => N(p["price"]) < N(p["regular_price"]);

        private JObject ProductDto(JObject p, JObject u)
        {
            var line = u == null ? null : Find(u["cart"], "productid", S(p["productid"]));
            var fav = u != null && u["favorites"].Any(f => S(f) == S(p["productid"]));
            return new JObject
            {
                ["productid"] = p["productid"], ["thumbs"] = p["thumbs"], ["name"] = p["name"], ["description"] = p["description"],
                ["category"] = Category(S(p["categorieid"]))?["name"], ["categorieid"] = p["categorieid"],
                ["price"] = p["price"], ["regular_price"] = p["regular_price"], ["especially"] = Special(p) ? "1" : "0",
                ["available_order"] = (bool)p["available"] ? "1" : "0", ["visible"] = "1",
                ["in_cart"] = line == null ? 0 : N(line["qty"]), ["cartid"] = line?["cartid"], ["minimum"] = p["minimum"],
                ["producttypeId"] = p["producttypeId"], ["producttype_decimal"] = S(p["producttype_decimal"]),
                ["producttype_step"] = S(p["producttype_step"]), ["favorite"] = fav ? "1" : "0"
            };
        }

        private JArray ProductDtos(IEnumerable<JObject> products, JObject u) => new JArray(products.Select(p => ProductDto(p, u)));

        // x-s: 1 relevance, 2 specials first, 3 price up, 4 price down, 5 name.
        private static IEnumerable<JObject> Sort(IEnumerable<JObject> items, int sortBy)
        {
            switch (sortBy)
            {
                case 2: return items.OrderByDescending(Special);
                case 3: return items.OrderBy(p => N(p["price"]));
                case 4: return items.OrderByDescending(p => N(p["price"]));
                case 5: return items.OrderBy(p => Fold(S(p["name"])), StringComparer.Ordinal);
                default: return items;
            }
        }

        private JObject ProductPage(Req r, IEnumerable<JObject> found, int defaultLimit)
        {
            var list = Sort(found, Int(r.HeaderB64("x-s"), 1)).ToList();
            var limit = Int(r.HeaderB64("x-l"));
            var page = Int(r.HeaderB64("x-p"));
            return new JObject
            {
                ["total"] = list.Count, ["base_img"] = BaseImg, ["current_page"] = Math.Max(page, 1),
                ["data"] = ProductDtos(Page(list, page, limit > 0 ? limit : defaultLimit), r.Account)
            };
        }

        private IEnumerable<JObject> Search(string term)
        {
            var words = Fold(term).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return words.Length == 0
                ? Enumerable.Empty<JObject>()
                : Products.Children<JObject>().Where(p => words.All(w => Fold(S(p["name"])).Contains(w)));
        }

        private JObject Loyalty(string card, string document)
        {
            return _data["loyalty"].Children<JObject>().FirstOrDefault(l => S(l["card"]) == card && (document == null || S(l["document"]) == document));
        }

        private static JObject LoyaltyDto(JObject l) => new JObject
        {
            ["error"] = false, ["name"] = l["name"], ["balance"] = l["balance"], ["puntos"] = ((int)N(l["balance"])).ToString(), ["fecha"] = l["fecha"],
            ["detalle"] = l["detalle"]?.DeepClone() ?? new JArray()
        };

        private JObject StoreDto(JObject s) => new JObject
        {
            ["locationId"] = s["value"], ["name"] = s["label"], ["address"] = s["address"], ["pickup"] = s["pickup"], ["lat"] = s["lat"], ["lon"] = s["lon"]
        };

        private void MapCatalogue()
        {
            Get("/product/categories", r =>
            {
                var root = r.HeaderB64("categorieId") ?? S(_data["root_category"]);
                var cats = Children(root).Select(CategoryDto).ToList();
                return new JObject { ["total"] = cats.Count, ["categories"] = new JArray(cats) };
            });
            Get("/product/category/{id}", r =>
            {
                var c = Need(Category(r.RouteB64("id")), "Categoría no encontrada.");
                var id = S(c["id"]);
                var res = ProductPage(r, Products.Children<JObject>().Where(p => InCategory(p, id)), 60);
                res["current_category"] = CategoryDto(c);
                res["categories"] = new JArray(Children(id).Select(CategoryDto));
                res["Featured"] = new JArray();
                return res;
            });
            Get("/product/especially", r =>
            {
                var cat = r.Header("category");
                var c = Category(cat) ?? _data["categories"].Children<JObject>().FirstOrDefault(x => Fold(S(x["name"])) == Fold(Dec(cat)));
                if (!Empty(cat) && c == null)
                {
                    throw Fail("Categoría no encontrada.");
                }
                return ProductPage(r, Products.Children<JObject>().Where(p => Special(p) && (c == null || InCategory(p, S(c["id"])))), 30);
            });
            Get("/product/search", r => ProductPage(r, Search(r.HeaderB64("search")), 30));
            Get("/product/search-prediction", r =>
            {
                var limit = Int(r.HeaderB64("x-l"), 10);
                var names = Search(r.HeaderB64("search")).Select(p => new JObject { ["product"] = p["name"] });
                return new JObject { ["data"] = new JArray(limit > 0 ? names.Take(limit) : names) };
            });
            Get("/product/detail/{id}", r =>
            {
                var p = Need(Product(r.RouteB64("id")), "Producto no encontrado.");
                var img = BaseImg + S(p["thumbs"]);
                return new JObject
                {
                    ["base_img"] = BaseImg, ["product"] = ProductDto(p, r.Account),
                    ["specs"] = p["specs"]?.DeepClone() ?? new JArray(),
                    ["pictures"] = new JArray(new JObject { ["thumbnail"] = img, ["original"] = img })
                };
            });
            Get("/setting/site/home", r =>
            {
                var cats = Children(S(_data["root_category"])).Select(CategoryDto).ToList();
                return new JObject
                {
                    ["total"] = cats.Count, ["categories"] = new JArray(cats), ["base_img_banner"] = _data["base_img_banner"],
                    ["base_img_product"] = BaseImg, ["banner"] = _data["banners"].DeepClone()
                };
            });
            Get("/setting/site/stores", r => new JObject { ["data"] = _data["stores"].DeepClone() });
            Get("/setting/site/notifications", r => new JObject { ["notification"] = _data["notifications"].DeepClone() });
            Get("/setting/address/state", r =>
            {
                var q = Fold(r.HeaderB64("search"));
                return new JObject { ["data"] = new JArray(_data["states"].Where(s => Fold(S(s["label"])).Contains(q)).Select(s => s.DeepClone())) };
            });
            Get("/setting/address/sector", r =>
            {
                var q = Fold(r.HeaderB64("search"));
                var state = r.HeaderB64("stateid");
                return new JObject
                {
                    ["data"] = new JArray(_data["sectors"].Children<JObject>()
                        .Where(s => Fold(S(s["label"])).Contains(q) && (Empty(state) || S(s["state"]) == state))
                        .Select(s => new JObject { ["value"] = s["value"], ["label"] = s["label"], ["municipality"] = s["municipality"] }))
                };
            });
            Get("/setting/site/loyalty/point", r =>
            {
                var l = Loyalty(r.HeaderB64("loyaltyid")?.Trim(), r.HeaderB64("documentid")?.Trim());
                return new JObject { ["data"] = LoyaltyDto(Need(l, "Tarjeta Siremás o documento incorrecto.")) };
            });
        }
    }
}
