/*
 * Loyalty points: a header with name, total and last update, plus rows that each record points
 * earned or redeemed. Rows keep Earned and Redeemed as raw strings. Type and Point are computed
 * from whether Redeemed has text, so a row is never both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Setting
{
    public class Loyaltydetail
    {
        /// <summary>
        /// Any non-blank Redeemed marks the row "Redimidos". Null, empty or whitespace marks it
        /// "Ganados".
        /// </summary>
        public string Type
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Redeemed))
                {
                    return "Redimidos";
                }

                return "Ganados";
            }
        }

        /// <summary>
        /// Uses the same test as Type, so the two always agree. Redeemed "5" with Earned "10" gives
        /// "5", and Redeemed " " with Earned "10" gives "10".
        /// </summary>
        public string Point => string.IsNullOrWhiteSpace(this.Redeemed) ? this.Earned : this.Redeemed;

        public string date { get; set; }

        public string concept { get; set; }

        public string Earned { get; set; }

        public string Redeemed { get; set; }

        public string Balance { get; set; }
    }

    public class Loyalty
    {
        public string Name { get; set; }

        public string Point { get; set; }

        public string LastUpdate { get; set; }

        public IList<Loyaltydetail> Detailts { get; set; }
        public Loyalty(LoyaltyDto dto)
        {
            this.Name = dto.Name;
            this.Point = dto.Point;
            this.LastUpdate = dto.LastUpdate;
            // Maps each DTO row field by field into a new Loyaltydetail list, with Safe() applied
            // to the source sequence first. A null dto throws before this point.
            this.Detailts = dto.Detailts.Safe().Select(p =>
                                new Loyaltydetail
                                {
                                    Balance = p.Balance,
                                    concept = p.Concept,
                                    date = p.Date,
                                    Earned = p.Earned,
                                    Redeemed = p.Redeemed
                                }).ToList() ?? new List<Loyaltydetail>();
        }
    }
}
