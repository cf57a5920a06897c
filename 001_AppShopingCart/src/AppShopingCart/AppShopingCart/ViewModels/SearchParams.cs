/*
 * Immutable search key holding search terms and a sort value, compared by value: terms match
 * ignoring letter case, sort values must be equal. The object overload and both operators delegate
 * to the typed Equals.
 */
using System;
namespace AppShopingCart
{
    public class SearchParams : IEquatable<SearchParams>
    {
        public string SearchTerms { get; }
        public int SortedBy { get; }
        /// <summary>
        /// Leaves SearchTerms null and SortedBy zero.
        /// </summary>
        public SearchParams()
        {
        }

        public SearchParams(string searchTerms)
        {
            SearchTerms = searchTerms;
        }

        public SearchParams(string searchTerms, int sortedBy)
        {
            SearchTerms = searchTerms;
            SortedBy = sortedBy;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SearchParams);
        }

        public bool Equals(SearchParams other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // The exact type check stops a derived instance from equalling a base one.
            if (GetType() != other.GetType()) return false;

            return string.Equals(SearchTerms, other.SearchTerms, StringComparison.InvariantCultureIgnoreCase) &&
                      SortedBy == other.SortedBy;
        }

        public override int GetHashCode()
        {
            // Null terms hash as empty text; the case-insensitive comparer keeps "Milk" and "MILK"
            // with equal sort values on one hash.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(SearchTerms ?? string.Empty) ^ SortedBy.GetHashCode();
        }

        public static bool operator ==(SearchParams left, SearchParams right)
        {
            // Two nulls are equal; a null left side differs from any non-null right.
            return left is null ? right is null : left.Equals(right);
        }

        public static bool operator !=(SearchParams left, SearchParams right)
        {
            return left is null ? !(right is null) : !left.Equals(right);
        }
    }
}
