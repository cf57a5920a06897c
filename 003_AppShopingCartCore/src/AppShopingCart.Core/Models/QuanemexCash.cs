/*
 * Copies two integer amounts, Credito and Balance, from its DTO. A null DTO throws on the first
 * assignment.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Setting
{
    public class QuanemexCash
    {
        public int Credito { get; set; }

        public int Balance { get; set; }

        public QuanemexCash(QuanemexCashDTO dto)
        {
            this.Credito = dto.Credito;
            this.Balance = dto.Balance;
        }
    }
}
