// Stand-in for the shop's REST API server: accounts (sign in, register, profile, password, cancel), addresses,
// pickup contacts, credit cards, favourites and shopping lists.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ShopApi
{
    public partial class Shop
    {
        private const string Cedula = "c0ab48db16ee47729fd8d2bdd53d2530";
        private const string Rnc = "69ce82b5d6d243a9995f648ab7094969";

        private void InitAccount(JObject u)
        {
            foreach (var k in new[] { "cart", "addresses", "cards", "contacts", "favorites", "lists", "orders", "history", "cash_orders" })
            {
                u[k] ??= new JArray();
            }
            u["shipping"] ??= new JObject { ["shipping_type"] = "P", ["locationid"] = _data["stores"].First(s => (int)s["pickup"] == 1)["value"] };
        }

        private JObject AccountByName(string name) =>
            Accounts.Children<JObject>().FirstOrDefault(a => string.Equals(S(a["username"]), name?.Trim(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(S(a["email"]), name?.Trim(), StringComparison.OrdinalIgnoreCase));

        // Dominican cédula: 11 digits, Luhn check digit over the first ten.
        public static bool ValidCedula(string s)
        {
            s = s?.Replace("-", ""); // the app's entry masks it as XXX-XXXXXXX-X
            if (s == null || s.Length != 11 || !s.All(char.IsDigit))
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < 10; i++)
            {
                int p = (s[i] - '0') * (i % 2 == 0 ? 1 : 2);
                sum += p > 9 ? p - 9 : p;
            }
            return (10 - sum % 10) % 10 == s[10] - '0';
        }

        private static bool Luhn(string n)
        {
            int sum = 0;
            for (int i = 0; i < n.Length; i++)
            {
                int d = n[n.Length - 1 - i] - '0';
                d = i % 2 == 1 ? d * 2 : d;
                sum += d > 9 ? d - 9 : d;
            }
            return sum % 10 == 0;
        }

        private JObject LoyaltyOf(JObject u) => Loyalty(S(u["loyaltyid"]), null);

        private int Points(JObject u) => (int)N(LoyaltyOf(u)?["balance"]);

        private JObject Sector(string id) => Find(_data["sectors"], "value", id);

        private JObject AddressDto(JObject a)
        {
            var sec = Sector(S(a["sector_id"]));
            var st = Find(_data["states"], "value", S(a["state_id"]) ?? S(sec?["state"]));
            return new JObject
            {
                ["id"] = a["id"], ["tag"] = a["tag"], ["address"] = a["address"], ["address2"] = a["address2"] ?? "",
                ["localidad"] = sec?["municipality"], ["coverage"] = "1", ["billing"] = "0", ["lon"] = a["lon"] ?? 0, ["lat"] = a["lat"] ?? 0,
                ["sector"] = sec?["label"] ?? a["sector"], ["state"] = st?["label"] ?? a["state"], ["by_default"] = S(a["by_default"]) ?? "0",
                ["shipping_cost"] = sec?["shipping_cost"] ?? 150, ["locationid"] = S(_data["stores"][0]["value"]),
                ["sector_id"] = a["sector_id"], ["state_id"] = st?["value"], ["country_id"] = "DO"
            };
        }

        private JObject Addresses(JObject u, JObject one = null)
        {
            var list = u["addresses"].Children<JObject>().Select(AddressDto).ToList();
            return new JObject
            {
                ["data"] = new JArray(list),
                ["address"] = one != null ? AddressDto(one) : list.FirstOrDefault(a => S(a["by_default"]) == "1")
            };
        }

        private JObject Address(JObject u, string id) => Need(Find(u["addresses"], "id", id), "Dirección no encontrada.");

        private static void MakeDefault(JArray arr, JObject one, JToken yes)
        {
            foreach (JObject o in arr)
            {
                o["by_default"] = o == one ? yes : yes.Type == JTokenType.Integer ? (JToken)0 : "0";
            }
        }

        private static string CardType(string n) =>
            n.StartsWith("4") ? "VISA" : n.StartsWith("5") ? "MASTERCARD" : n.StartsWith("34") || n.StartsWith("37") ? "AMEX" : "OTRA";

        private static JObject CardDto(JObject c)
        {
            var n = S(c["number"]);
            var mask = "XXXX-XXXX-XXXX-" + n.Substring(n.Length - 4);
            var exp = S(c["exp_month"]).PadLeft(2, '0') + "/" + S(c["exp_year"]).Substring(S(c["exp_year"]).Length - 2);
            return new JObject
            {
                ["id"] = c["id"], ["cc_name"] = c["cc_name"], ["cc_mask"] = mask, ["cc_exp"] = exp, ["cc_type"] = CardType(n),
                ["by_default"] = c["by_default"], ["confirmed"] = c["confirmed"], ["cc_cvv"] = "", ["cc_number"] = mask,
                ["cc_exp_month"] = c["exp_month"], ["cc_exp_year"] = c["exp_year"], ["cc_owner"] = c["cc_name"], ["billing_addressid"] = ""
            };
        }

        private JObject Cards(JObject u) => new JObject { ["data"] = new JArray(u["cards"].Children<JObject>().Select(CardDto)) };

        private JObject Card(JObject u, string id) => Need(Find(u["cards"], "id", id), "Tarjeta no encontrada.");

        private static void CheckExpiry(string month, string year)
        {
            int m = Int(month), y = Int(year);
            y = y < 100 ? 2000 + y : y;
            if (m < 1 || m > 12 || y < 2000)
            {
                throw Fail("Fecha de vencimiento no válida.");
            }
            if (new DateTime(y, m, 1).AddMonths(1) <= DateTime.Today)
            {
                throw Fail("La tarjeta está vencida.");
            }
        }

        private static void CheckCvv(string cvv)
        {
            if (cvv == null || cvv.Length < 3 || cvv.Length > 4 || !cvv.All(char.IsDigit))
            {
                throw Fail("CVV no válido.");
            }
        }

        private static JObject PickupDto(JObject c) => new JObject
        {
            ["tag"] = c["tag"], ["first_name"] = c["first_name"], ["last_name"] = c["last_name"],
            ["documentTypeId"] = S(c["document_type_id"]) == Rnc ? 2 : S(c["document_type_id"]) == Cedula ? 1 : 3,
            ["documentType"] = DocName(S(c["document_type_id"])), ["document"] = c["document"], ["phone"] = c["phone"], ["pickupid"] = c["id"]
        };

        private static string DocName(string id) => id == Cedula ? "Cédula" : id == Rnc ? "RNC" : "Pasaporte";

        private JObject ProfileDto(JObject u)
        {
            var p = new JObject();
            foreach (var k in new[] { "email", "username", "first_name", "last_name", "phone", "mobile", "gender", "gender_id", "dob_year", "dob_month",
                "dob_day", "dgii_cf_id", "document_type_id", "document", "stateid", "sectorid", "whatsapp", "business_name", "loyaltyid" })
            {
                p[k] = u[k] ?? "";
            }
            var orders = u["orders"].Children<JObject>().ToList();
            p["document_type"] = DocName(S(u["document_type_id"]));
            p["siteid"] = "1";
            p["cf_id"] = u["dgii_cf_id"];
            p["crm_dgii_cf"] = S(u["dgii_cf_id"]) == "2959139c9e97d6fe9dbff14ed18fa2ec" ? "Factura de Crédito Fiscal" : "Factura de Consumo";
            p["order_quantity"] = orders.Count;
            p["order_last_date"] = orders.Select(o => S(o["order_date"])).OrderBy(d => d).LastOrDefault() ?? "";
            p["balance"] = Points(u);
            p["key_id"] = u["id"];
            p["dob"] = $"{u["dob_year"]}-{u["dob_month"]}-{u["dob_day"]}";
            return p;
        }

        private void CheckPassword(string pwd)
        {
            if (pwd == null || pwd.Length < 6)
            {
                throw Fail("La contraseña debe tener al menos 6 caracteres.");
            }
        }

        private JObject ListDto(JObject l) => new JObject
        {
            ["list"] = l["list"], ["items"] = l["items"].Count(),
            ["amount"] = R(l["items"].Sum(i => N(i["qty"]) * N(Product(S(i["productid"]))?["price"]))), ["listid"] = l["listid"]
        };

        private JObject List(JObject u, string id) => Need(Find(u["lists"], "listid", id), "Lista no encontrada.");

        private void MapAccount()
        {
            Post("/auth/submit", r =>
            {
                var u = AccountByName(r.StrB64("username"));
                if (u == null || S(u["password"]) != r.StrB64("password"))
                {
                    throw Fail("Usuario o contraseña incorrectos.");
                }
                var hash = Guid.NewGuid().ToString("N");
                _sessions[hash] = u;
                var sh = (JObject)u["shipping"];
                var store = Find(_data["stores"], "value", S(sh["locationid"]));
                return new JObject
                {
                    ["data"] = new JObject
                    {
                        ["fullname"] = $"{u["first_name"]} {u["last_name"]}", ["username"] = u["username"], ["auth"] = hash, ["id"] = u["id"],
                        ["current_cart_amount"] = N(CartBalance(u)["amount"]), ["default_locationid"] = sh["locationid"],
                        ["default_shipping_type"] = sh["shipping_type"], ["default_shipping"] = RateName(S(sh["shipping_type"])),
                        ["default_icon"] = "", ["default_tag"] = store?["label"], ["default_location"] = store?["address"],
                        ["default_coverage"] = "1", ["default_location_selected"] = "1", ["idcustomernumber"] = u["idcustomernumber"]
                    }
                };
            });
            Post("/auth/lost-password", r =>
            {
                var u = Need(AccountByName(r.StrB64("account")), "No existe una cuenta con ese usuario.");
                return new JObject { ["message"] = $"Se enviaron las instrucciones para recuperar su contraseña a {u["email"]}." };
            });
            Post("/account", r =>
            {
                var user = r.Str("account")?.Trim();
                if (Empty(user) || !user.Contains('@'))
                {
                    throw Fail("Correo electrónico no válido.");
                }
                if (AccountByName(user) != null)
                {
                    throw Fail($"Ya existe una cuenta con el usuario {user}.");
                }
                if (Empty(r.Str("first_name")) || Empty(r.Str("last_name")))
                {
                    throw Fail("Nombre y apellido son requeridos.");
                }
                CheckPassword(r.Str("password"));
                if (r.Str("password") != r.Str("repassword"))
                {
                    throw Fail("Las Contraseñas son diferentes");
                }
                if (r.Str("document_type_id") == Cedula && !ValidCedula(r.Str("document")))
                {
                    throw Fail($"La Cedula {r.Str("document")} no es valida.");
                }
                if (r.Body["checkboxTerms"]?.Type == JTokenType.Boolean && !(bool)r.Body["checkboxTerms"])
                {
                    throw Fail("Debe aceptar los términos y condiciones.");
                }
                var u = new JObject
                {
                    ["id"] = NewId("u"), ["username"] = user, ["email"] = user, ["password"] = r.Str("password"), ["idcustomernumber"] = NewId("C"),
                    ["stateid"] = r.Str("state_id"), ["sectorid"] = r.Str("sector_id"), ["cash_balance"] = 0, ["loyaltyid"] = ""
                };
                foreach (var k in new[] { "first_name", "last_name", "gender_id", "dob_day", "dob_month", "dob_year", "mobile", "phone", "dgii_cf_id", "document_type_id", "document", "business_name" })
                {
                    u[k] = r.Str(k) ?? "";
                }
                InitAccount(u);
                Accounts.Add(u);
                return new JObject { ["message"] = "Su cuenta fue creada correctamente. Ya puede iniciar sesión." };
            });
            Get("/account/profile", r =>
            {
                var u = r.User;
                var l = LoyaltyOf(u);
                var sh = (JObject)u["shipping"];
                return new JObject
                {
                    ["account"] = ProfileDto(u), ["address"] = Addresses(u)["address"],
                    ["loyalty"] = l != null ? LoyaltyDto(l) : new JObject { ["error"] = true, ["name"] = "", ["balance"] = 0, ["puntos"] = "0", ["detalle"] = new JArray() },
                    ["preference"] = new JObject { ["shipping_rate"] = RateName(S(sh["shipping_type"])), ["location"] = ShippingTag(u) },
                    ["quanemex_cash"] = new JObject { ["credito"] = (int)N(u["cash_credit"]), ["balance"] = (int)N(u["cash_balance"]) }
                };
            });
            Post("/account/profile", r =>
            {
                var u = r.User;
                if (Empty(r.Str("first_name")) || Empty(r.Str("last_name")))
                {
                    throw Fail("Nombre y apellido son requeridos.");
                }
                if (r.Str("document_type_id") == Cedula && !ValidCedula(r.Str("document")))
                {
                    throw Fail($"La Cedula {r.Str("document")} no es valida.");
                }
                foreach (var k in new[] { "first_name", "last_name", "phone", "mobile", "gender_id", "dob_year", "dob_month", "dob_day", "dgii_cf_id",
                    "document_type_id", "document", "stateid", "sectorid", "whatsapp", "business_name" })
                {
                    if (r.Str(k) != null)
                    {
                        u[k] = r.Str(k);
                    }
                }
                return new JObject { ["message"] = "Sus datos fueron actualizados." };
            });
            Get("/account/profile/balance", r => new JObject { ["balance"] = Points(r.User) });
            Post("/account/profile/new-password", r =>
            {
                var u = r.User;
                if (S(u["password"]) != r.StrB64("current_password"))
                {
                    throw Fail("La contraseña actual es incorrecta.");
                }
                CheckPassword(r.StrB64("new_password"));
                if (r.StrB64("new_password") != r.StrB64("new_password_confirm"))
                {
                    throw Fail("Las Contraseñas son diferentes");
                }
                u["password"] = r.StrB64("new_password");
                return new JObject { ["message"] = "Su contraseña fue cambiada." };
            });
            Get("/account/profile/{document}/check-document", r =>
            {
                var doc = (r.Header("document") ?? r.Route("document"))?.Replace("-", "").Trim();
                var name = doc?.Length == 9
                    ? S(_data["companies"].FirstOrDefault(c => S(c["rnc"]) == doc)?["name"])
                    : ValidCedula(doc) ? Accounts.Where(a => S(a["document"]) == doc).Select(a => $"{a["first_name"]} {a["last_name"]}").FirstOrDefault()
                        ?? S(_data["loyalty"].FirstOrDefault(l => S(l["document"]) == doc)?["name"]) ?? "" : null;
                return new JObject { ["data"] = new JObject { ["error"] = Empty(name), ["documento"] = doc, ["nombre"] = name ?? "" } };
            });
            Post("/account/cancel", r =>
            {
                var u = Session(r.HeaderB64("hashClient")) ?? r.User;
                var pwd = r.Str("password");
                if (S(u["password"]) != pwd && S(u["password"]) != Dec(pwd))
                {
                    throw Fail("Contraseña incorrecta.");
                }
                if (Empty(r.Str("reason")))
                {
                    throw Fail("Debe indicar el motivo de la cancelación.");
                }
                u.Remove();
                return new JObject { ["message"] = "Su cuenta fue cancelada." };
            });

            Get("/account/address", r => Addresses(r.User));
            Post("/account/address", r =>
            {
                var u = r.User;
                var sec = Sector(r.Str("sector_id")) ?? _data["sectors"].Children<JObject>().FirstOrDefault(s => Fold(S(s["label"])) == Fold(r.Str("sector")));
                if (Empty(r.Str("tag")))
                {
                    throw Fail("Alias es Requerido.");
                }
                if (sec == null)
                {
                    throw Fail("Sector es Requerido");
                }
                if (Empty(r.Str("address")))
                {
                    throw Fail("Dirección (Calle / Número) es Requerido");
                }
                var arr = (JArray)u["addresses"];
                var a = Find(arr, "id", r.Str("id"));
                if (a == null)
                {
                    a = new JObject { ["id"] = NewId("a") };
                    arr.Add(a);
                }
                a["tag"] = r.Str("tag");
                a["address"] = r.Str("address");
                a["address2"] = r.Str("address2") ?? "";
                a["sector_id"] = sec["value"];
                a["state_id"] = sec["state"];
                a["lat"] = N(r.Body["lat"]);
                a["lon"] = N(r.Body["lon"]);
                if (r.Str("by_default") == "1" || arr.Count == 1)
                {
                    MakeDefault(arr, a, "1");
                }
                a["by_default"] ??= "0";
                var saved = Addresses(u, a);
                saved["message"] = "Dirección guardada.";
                return saved;
            });
            Get("/account/address/{id}/details", r =>
            {
                var u = r.User;
                var a = AddressDto(Address(u, r.RouteB64("id")));
                return new JObject
                {
                    ["address"] = a, ["state"] = _data["states"].DeepClone(),
                    ["sector"] = new JArray(_data["sectors"].Children<JObject>().Where(s => S(s["state"]) == S(a["state_id"]))
                        .Select(s => new JObject { ["value"] = s["value"], ["label"] = s["label"], ["municipality"] = s["municipality"] }))
                };
            });
            Post("/account/address/{id}/remove", r =>
            {
                var u = r.User;
                var a = Address(u, r.RouteB64("id") ?? r.StrB64("key"));
                var arr = (JArray)u["addresses"];
                a.Remove();
                if (arr.Count > 0 && !arr.Any(x => S(x["by_default"]) == "1"))
                {
                    MakeDefault(arr, (JObject)arr[0], "1");
                }
                var sh = (JObject)u["shipping"];
                if (S(sh["addressid"]) == S(a["id"]))
                {
                    u.Remove("shipping");
                    InitAccount(u);
                }
                var left = Addresses(u);
                left["message"] = "Dirección eliminada.";
                return left;
            });
            Post("/account/address/{id}/default", r =>
            {
                var u = r.User;
                MakeDefault((JArray)u["addresses"], Address(u, r.RouteB64("id") ?? r.StrB64("key")), "1");
                return Addresses(u);
            });

            Post("/account/contact", r =>
            {
                var u = r.User;
                if (Empty(r.Str("tag")) || Empty(r.Str("first_name")) || Empty(r.Str("last_name")) || Empty(r.Str("phone")) || Empty(r.Str("document")))
                {
                    throw Fail("Alias, Nombre, Apellido, Telefono y Documento son Requeridos.");
                }
                if ((r.Str("document_type_id") ?? Cedula) == Cedula && !ValidCedula(r.Str("document")))
                {
                    throw Fail($"La Cedula {r.Str("document")} no es valida.");
                }
                var arr = (JArray)u["contacts"];
                var c = Find(arr, "id", r.Str("id"));
                if (c == null)
                {
                    c = new JObject { ["id"] = NewId("k") };
                    arr.Add(c);
                }
                foreach (var k in new[] { "tag", "first_name", "last_name", "phone", "email", "document" })
                {
                    c[k] = r.Str(k) ?? "";
                }
                c["document_type_id"] = r.Str("document_type_id") ?? Cedula;
                c["by_default"] = (int)N(r.Body["by_default"]);
                if ((int)c["by_default"] == 1 || arr.Count == 1)
                {
                    MakeDefault(arr, c, 1);
                }
                return new JObject { ["Contacts"] = arr.DeepClone(), ["message"] = "Contacto guardado." };
            });

            Get("/account/creditcard", r => Cards(r.User));
            Post("/account/creditcard", r =>
            {
                var u = r.User;
                var n = new string((r.StrB64("cardnumber") ?? "").Where(ch => ch != ' ' && ch != '-').ToArray());
                if (n.Length < 13 || n.Length > 19 || !n.All(char.IsDigit) || !Luhn(n))
                {
                    throw Fail("Número de tarjeta no válido.");
                }
                CheckExpiry(r.StrB64("exp_month"), r.StrB64("exp_year"));
                CheckCvv(r.StrB64("CVV"));
                if (Empty(r.StrB64("name")))
                {
                    throw Fail("Nombre en la tarjeta es requerido.");
                }
                var arr = (JArray)u["cards"];
                var c = new JObject
                {
                    ["id"] = NewId("cc"), ["number"] = n, ["cc_name"] = r.StrB64("name"),
                    ["exp_month"] = r.StrB64("exp_month"), ["exp_year"] = r.StrB64("exp_year"), ["by_default"] = 0, ["confirmed"] = "1"
                };
                arr.Add(c);
                if ((int)N(r.Body["by_default"]) == 1 || arr.Count == 1)
                {
                    MakeDefault(arr, c, 1);
                }
                return new JObject { ["data"] = CardDto(c) };
            });
            Post("/account/creditcard/{id}/update", r =>
            {
                var u = r.User;
                var c = Card(u, r.RouteB64("id") ?? r.StrB64("key"));
                CheckExpiry(r.StrB64("exp_month"), r.StrB64("exp_year"));
                c["exp_month"] = r.StrB64("exp_month");
                c["exp_year"] = r.StrB64("exp_year");
                if (!Empty(r.StrB64("name")))
                {
                    c["cc_name"] = r.StrB64("name");
                }
                if ((int)N(r.Body["by_default"]) == 1)
                {
                    MakeDefault((JArray)u["cards"], c, 1);
                }
                return new JObject { ["message"] = "Tarjeta actualizada." };
            });
            Post("/account/creditcard/{id}/remove", r =>
            {
                var u = r.User;
                Card(u, r.RouteB64("id") ?? r.StrB64("key")).Remove();
                var arr = (JArray)u["cards"];
                if (arr.Count > 0 && !arr.Any(x => (int)x["by_default"] == 1))
                {
                    MakeDefault(arr, (JObject)arr[0], 1);
                }
                return new JObject { ["message"] = "Tarjeta eliminada." };
            });

            Get("/account/favorite", r =>
            {
                var u = r.User;
                var favs = u["favorites"].Select(f => Product(S(f))).Where(p => p != null);
                var bought = u["orders"].SelectMany(o => o["items"]).Select(i => S(i["product_key_id"])).Distinct().Select(Product).Where(p => p != null);
                return new JObject
                {
                    ["base_img"] = BaseImg, ["buyAgain"] = ProductDtos(bought, u),
                    ["favorite"] = new JArray(favs.GroupBy(p => S(Category(S(p["categorieid"]))?["name"]))
                        .Select(g => new JObject { ["category"] = g.Key, ["item"] = ProductDtos(g, u) }))
                };
            });
            Post("/account/favorite", r =>
            {
                var u = r.User;
                var p = Need(Product(r.StrB64("id")), "Producto no encontrado.");
                var favs = (JArray)u["favorites"];
                favs.Where(f => S(f) == S(p["productid"])).ToList().ForEach(f => f.Remove());
                if (r.Body["favorite"]?.Type != JTokenType.Boolean || (bool)r.Body["favorite"])
                {
                    favs.Add(p["productid"]);
                }
                return new JObject { ["message"] = (bool?)r.Body["favorite"] == false ? "Producto eliminado de favoritos." : "Producto agregado a favoritos." };
            });

            Get("/account/shopping-list", r =>
            {
                var u = r.User;
                return new JObject { ["balance"] = CartBalance(u)["amount"], ["list"] = new JArray(u["lists"].Children<JObject>().Select(ListDto)) };
            });
            Get("/account/shopping-list/{id}/items", r =>
            {
                var u = r.User;
                var l = List(u, r.RouteB64("id"));
                return new JObject
                {
                    ["base_img"] = BaseImg, ["list"] = ListDto(l),
                    ["items"] = ProductDtos(l["items"].Select(i => Product(S(i["productid"]))).Where(p => p != null), u)
                };
            });
            Post("/account/shopping-list/{id}/delete", r =>
            {
                List(r.User, r.RouteB64("id")).Remove();
                return new JObject { ["message"] = "Lista eliminada." };
            });
            Post("/cart/create-list", r =>
            {
                var u = r.User;
                var name = r.StrB64("name")?.Trim();
                if (Empty(name))
                {
                    throw Fail("El nombre de la lista es requerido.");
                }
                if (!u["cart"].Any())
                {
                    throw Fail("Su carrito está vacío.");
                }
                ((JArray)u["lists"]).Add(new JObject
                {
                    ["listid"] = NewId("l"), ["list"] = name,
                    ["items"] = new JArray(u["cart"].Select(i => new JObject { ["productid"] = i["productid"], ["qty"] = i["qty"] }))
                });
                return new JObject { ["message"] = $"Lista {name} creada." };
            });
        }
    }
}
