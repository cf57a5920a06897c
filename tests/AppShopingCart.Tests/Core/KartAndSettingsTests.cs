using System;
using System.Collections.Generic;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services;
using Xunit;

namespace AppShopingCart.Tests.Core
{
    public class KartAndSettingsTests
    {
        [Fact]
        public void RefreshCartProductsMarksWhatIsInTheCart()
        {
            var kart = new Kart();
            kart.CurrentCart.Value.Items.Add(new CartItem { ProductId = "p1", CartId = "c1", InCart = 3 });
            var inCart = new Product { ProductId = "p1" };
            var notInCart = new Product { ProductId = "p2", InCart = 5, CartId = "old" };

            kart.RefreshCartProducts(new List<Product> { inCart, notInCart }).Subscribe();

            Assert.Equal((3m, "c1"), (inCart.InCart, inCart.CartId));
            Assert.Equal((0m, null), (notInCart.InCart, notInCart.CartId));
        }

        [Fact]
        public void ShopApiUrlSettingReplacesTheFixedServer()
        {
            Environment.SetEnvironmentVariable("SHOP_API_URL", "http://127.0.0.1:5999");
            try
            {
                var environment = new EnvironmentService(RunEnvironment.Production);

                Assert.Equal("http://127.0.0.1:5999", environment.GetServerUrl());
                Assert.Equal("Production", environment.GetEnvironment());
            }
            finally
            {
                Environment.SetEnvironmentVariable("SHOP_API_URL", null);
            }
        }
    }
}
