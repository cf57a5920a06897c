/*
 * Defines the app menu's contents. MenuItem describes each navigation entry as a shared static
 * instance with a display name, icon, analytics tag, page format and a factory that creates its
 * page. MenuGroup bundles those entries into titled groups. MenuGroup.MenuItems picks one of two
 * fixed layouts depending on whether the user is logged in, and both layouts reuse the same
 * MenuItem instances. MenuItem also exposes a static Rx subject, so one part of the app can push a
 * new item list and every current subscriber receives it.
 */
using AppShopingCart.Account;
using AppShopingCart.General;
using AppShopingCart.Home;
using AppShopingCart.Login;
using AppShopingCart.Lists;
using AppShopingCart.Products;
using AppShopingCart.Shop;
using AppShopingCart.Tools;
using AppShopingCart.Resources;
using AppShopingCart.Views.Cash;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System;
using AppShopingCart.Extensions;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppShopingCart.Root
{
    /// <summary>
    /// A MenuGroup is itself the list of its entries, so entries are added with
    /// collection-initializer syntax; Group holds the header text, which may be empty.
    /// </summary>
    public class MenuGroup : List<MenuItem>
    {
        /// <summary>
        /// Private, so groups are only created inside MenuItems below.
        /// </summary>
        private MenuGroup(string group)
        {
            Group = group;
        }

        public string Group { get; set; }

        public static IList<MenuItem> All { get; private set; }

        /// <summary>
        /// Returns a new list on every call, but the MenuItem objects inside are the shared static
        /// instances, so changing a property on one shows up in both layouts and in every later
        /// call. Groups and entries appear in the order written; nothing here sorts by
        /// MenuItem.Order.
        /// </summary>
        public static IEnumerable<MenuGroup> MenuItems(bool isLogin)
        {
            List<MenuGroup> listingMenu;

            // Logged-in layout: one untitled group of shopping entries, followed by benefits,
            // account and help groups.
            if (isLogin)
            {
                listingMenu = new List<MenuGroup>()
                {
                    new MenuGroup("") { MenuItem.Gondolas, MenuItem.MyProducts, MenuItem.MyLists, MenuItem.Specials, MenuItem.MyCart, MenuItem.QuanemexCash},
                    new MenuGroup("Mis Beneficios") { MenuItem.loyalty, MenuItem.Promotions, MenuItem.DRALEZA },
                    new MenuGroup($"Mi Cuenta") { MenuItem.MyAcount, MenuItem.MyOrders, MenuItem.MyAddresses, MenuItem.MyCreditCart },
                    new MenuGroup("Ayuda") { MenuItem.OurStores, MenuItem.Delivery, MenuItem.AboutUs, MenuItem.ContactUs, MenuItem.TermsAndConditions }
                };
            }
            else
            {
                // Guest layout: Register and Login lead in their own untitled group. Every entry
                // here has NeedsAuthentication false, so no account-only page is offered. The
                // benefits and help groups match the logged-in layout.
                listingMenu = new List<MenuGroup>()
                {
                    new MenuGroup("") { MenuItem.Register, MenuItem.Login},
                    new MenuGroup("") {  MenuItem.Gondolas, MenuItem.Specials},
                    new MenuGroup("Mis Beneficios") { MenuItem.loyalty, MenuItem.Promotions, MenuItem.DRALEZA },
                    new MenuGroup("Ayuda") { MenuItem.OurStores, MenuItem.Delivery, MenuItem.AboutUs, MenuItem.ContactUs, MenuItem.TermsAndConditions }
                };
            }

            return listingMenu;
        }
    }

    /// <summary>
    /// One navigation entry; the static fields at the end are the catalogue of entries that
    /// MenuGroup arranges.
    /// </summary>
    public class MenuItem
    {
        #region Subject
        /// <summary>
        /// Shared by all callers for the life of the app. A plain Subject keeps no last value, so a
        /// subscriber only sees lists pushed after it subscribes.
        /// </summary>
        private static readonly Subject<IEnumerable<MenuItem>> ItemsSubject = new Subject<IEnumerable<MenuItem>>();

        /// <summary>
        /// AsObservable hides the subject, so callers can subscribe but cannot push values or
        /// complete it.
        /// </summary>
        public static IObservable<IEnumerable<MenuItem>> GetAndObserveMenu()
        {
            return ItemsSubject.AsObservable();
        }

        /// <summary>
        /// Although it shares the getter's name, this overload publishes: it forwards items on the
        /// calling thread to every current subscriber.
        /// </summary>
        public static void GetAndObserveMenu(IEnumerable<MenuItem> items)
        {
            ItemsSubject.OnNext(items);
        }
        #endregion

        public string Id { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string TagGA { get; set; }
        public int Order { get; set; }
        public bool NeedsAuthentication { get; set; }
        /// <summary>
        /// False for entries built with an empty or null icon, such as loyalty, DRALEZA and
        /// Promotions.
        /// </summary>
        public bool ShowIcon => !string.IsNullOrEmpty(Icon);
        public MenuItemFormat PageFormat { get; set; }
        /// <summary>
        /// A factory rather than a page, so each invocation builds a fresh page and no page exists
        /// until something invokes it.
        /// </summary>
        public Func<Page> Page { get; set; }

        /// <summary>
        /// Sets only Id and Name; every other property keeps its default until it is assigned
        /// through its setter.
        /// </summary>
        public MenuItem(string id, string name, int order = -1)
        {
            Id = id;
            Name = name;
        }

        public MenuItem(string id, string name, int order, string iconName, MenuItemFormat pageFormat = MenuItemFormat.page, bool needsAuthentication = false, string TagGA = "")
        {
            Id = id;
            Name = name;
            Order = order;
            Icon = iconName;
            PageFormat = pageFormat;
            NeedsAuthentication = needsAuthentication;
            // The parameter TagGA shadows the property of the same name, so this. is required;
            // without it the parameter would be assigned to itself and the property would stay
            // null.
            this.TagGA = TagGA;
        }

        #region items

        /// <summary>
        /// Each Id is a new GUID created when the type is initialized, so Ids are unique within a
        /// run but differ between runs and cannot be stored to recognise an entry later. Display
        /// names are read from AppResources at that same moment.
        /// </summary>
        public static readonly MenuItem Register = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_register, 1, "menu_register.png", MenuItemFormat.modal, false, "sign_up") { Page = () => new RegisterPage() };
        public static readonly MenuItem Login = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_login, 1, "menu_login.png", MenuItemFormat.modalWithoutKart, false, "login") { Page = () => new LoginPage() };
        public static readonly MenuItem MyAcount = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_my_account, 1, "menu_profile.png", MenuItemFormat.page, true, "perfil") { Page = () => new ProfilePage() };
        public static readonly MenuItem MyAddresses = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_address, 1, "menu_address.png", MenuItemFormat.page, true) { Page = () => new MyAddressesPage() };
        public static readonly MenuItem MyCreditCart = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_credit_card, 1, "menu_creditcard.png", MenuItemFormat.page, true, "tarjeta_de_credito") { Page = () => new MyCreditCartsPage() };
        /// <summary>
        /// MyOrders, MyProducts and Gondolas share HomeTabPage with the tab format and differ only
        /// in the integer passed to it: 2, 0 and 1.
        /// </summary>
        public static readonly MenuItem MyOrders = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_my_orders, 5, "menu_my_orders.png", MenuItemFormat.tab, true, "mis_ordenes") { Page = () => new HomeTabPage(2) };
        public static readonly MenuItem MyLists = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_my_lists, 4, "menu_my_list.png", MenuItemFormat.page, true, "mis_listas") { Page = () => new MyListsPage() };
        public static readonly MenuItem MyProducts = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_my_products, 3, "menu_my_favorites.png", MenuItemFormat.tab, true, "mis_favoritos") { Page = () => new HomeTabPage(0) };
        public static readonly MenuItem Gondolas = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_gondolas, 1, "menu_gondolas.png", MenuItemFormat.tab, false, "menu_gondolas") { Page = () => new HomeTabPage(1) };
        public static readonly MenuItem Specials = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_specials, 2, "menu_especiales.png", MenuItemFormat.page, false, "menu_especiales") { Page = () => new ProductOfferListPage() };
        public static readonly MenuItem MyCart = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_cart, 6, "menu_cart.png", MenuItemFormat.modal, true, "ver_carrito") { Page = () => new CartPage() };
        public static readonly MenuItem FinderShop = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_shoplocation, 7, "menu_location.png", MenuItemFormat.modal, false, "direcciones") { Page = () => new LocationPage() };
        public static readonly MenuItem loyalty = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_loyalty, 7, "", MenuItemFormat.modal, false, "") { Page = () => new LoyaltyPage() };
        public static readonly MenuItem Notificaciones = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_notifications, 7, "menu_notifications.png", MenuItemFormat.modal, false, "menu_notificationes") { Page = () => new NotificationsPage() };
        /// <summary>
        /// The web-view entries pass CustomWebViewPage a path that begins with a slash, not a full
        /// URL.
        /// </summary>
        public static readonly MenuItem DRALEZA = new MenuItem(Guid.NewGuid().ToString(), "Quanemex DRALEZA", 7, "", MenuItemFormat.page, false, "") { Page = () => new CustomWebViewPage("/mobile/draleza") };
        public static readonly MenuItem Delivery = new MenuItem(Guid.NewGuid().ToString(), "Zonas de Cobertura", 7, "", MenuItemFormat.page, false, "") { Page = () => new CustomWebViewPage("/mobile/zona-cobertura") };
        public static readonly MenuItem AboutUs = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_about_us, 7, "", MenuItemFormat.page, false, "sobre_nosotros") { Page = () => new CustomWebViewPage("/mobile/sobre-nosotros") };
        public static readonly MenuItem ContactUs = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_contact_us, 8, "", MenuItemFormat.page, false, "contactanos") { Page = () => new CustomWebViewPage("/mobile/contactus") };
        public static readonly MenuItem TermsAndConditions = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_terms, 8, "", MenuItemFormat.page, false, "") { Page = () => new CustomWebViewPage("/mobile/terminos-y-condiciones") };
        /// <summary>
        /// Needs authentication and appears only in the logged-in layout.
        /// </summary>
        public static readonly MenuItem QuanemexCash = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_quanemex_cash, 5, "menu_cash.png", MenuItemFormat.page, true, "") { Page = () => new QuanemexCashPage() };
        public static readonly MenuItem Promotions = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_promotions, 7, null, MenuItemFormat.page, false, "") { Page = () => new CustomWebViewPage("/mobile/promotions") };
        public static readonly MenuItem OurStores = new MenuItem(Guid.NewGuid().ToString(), AppResources.menu_item_our_stores, 6, "ic_tab_pickup.png", MenuItemFormat.page, false, "") { Page = () => new OurStoresPage() };
        #endregion
    }
}
