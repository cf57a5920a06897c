/*
 * Models an item with an id, name, parent and child flag, where Equals and GetHashCode both use
 * only Id, so items sharing an Id count as equal in hashed collections.
 */
using AppShopingCart.Core.Extensions;

namespace AppShopingCart.Core.Models.Setting
{
    public class GenericItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public bool Children { get; set; }
        public string FullName => this.DisplayName();

        public override bool Equals(object obj)
        {
            if (!(obj is GenericItem item))
            {
                return false;
            }

            return this.Id == item.Id;
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, which keeps this consistent with Equals treating two null Ids
            // as equal.
            return Id == null ? 0 : Id.GetHashCode();
        }
    }
}
