/*
 * Pairs a search entry's name, icon and date with delete and tab commands handed in by the
 * creator, so each item can send actions back.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;


namespace AppShopingCart
{
    public class SearchObject : BaseObject
    {
        public string Name { get; set; }
        public string Icon { get; set; }
        public DateTime Date { get; set; }
        public ICommand DeleteCommandSearch { get; private set; }
        public ICommand TabCommandSearch { get; private set; }


        /// <summary>
        /// Both commands are assigned only here and have private setters.
        /// </summary>
        public SearchObject(ICommand deleteCommandSearch, ICommand tabCommandSearch)
        {
            DeleteCommandSearch = deleteCommandSearch;
            TabCommandSearch = tabCommandSearch;
        }

    }
}
