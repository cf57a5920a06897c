/*
 * Plain data holder for a search entry's name, icon and date.
 */
using System;
namespace AppShopingCart
{
    public class Search
    {
        public string Name { get; set; }
        public string Icon { get; set; }
        public DateTime Date { get; set; }
        public Search() { }
    }
}
