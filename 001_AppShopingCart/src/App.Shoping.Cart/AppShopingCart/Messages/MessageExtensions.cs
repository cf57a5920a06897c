/*
 * Extension methods that let any IPage register and remove MessagingCenter handlers, with the page
 * itself as the subscriber. The TArgs constraint allows only IBusMessage payloads.
 */
using AppShopingCart.Messages;
using Xamarin.Forms;

namespace AppShopingCart
{
    public static class MessageExtensions
    {
        public static void Subscribe < TSender, TArgs> (this IPage page,
                                                            string message,
                                                            System.Action <TSender, TArgs> callback)
            where TSender : class
            where TArgs : IBusMessage
        {
            // Type arguments are inferred from the callback, so TSender and TArgs must match what
            // the sender publishes or the handler never fires.
            MessagingCenter.Subscribe(page, message, callback);
        }

        public static void Unsubscribe < TSender, TArgs> (this IPage page,
                                                            string message)
            where TSender : class
            where TArgs : IBusMessage
        {
            // Removal needs the same TSender, TArgs and message string that were used to
            // subscribe.
            MessagingCenter.Unsubscribe<TSender, TArgs>(page, message);
        }
    }
}
