/*
 * Declares an empty Gondola class whose constructor takes no arguments and sets no state.
 */
namespace AppShopingCart.Home {
    public class Gondola {
        public Gondola() {
        }
    }
}
