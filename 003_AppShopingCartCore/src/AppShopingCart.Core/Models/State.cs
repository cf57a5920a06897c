/*
 * A selectable state within a country, filled from a StateDto or left empty by the parameterless
 * constructor.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Setting
{
    public class State
    {
        public string Value { get; set; }
        public string Label { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Label backs both FullName and Name, and Value backs Id, so all three read-only names
        /// always show the current Label or Value.
        /// </summary>
        public string FullName => this.Label;
        public string Id => this.Value;
        public string Name => this.Label;
        public State()
        { }

        public State(StateDto dto) : this()
        {
            this.Value = dto.Value;
            this.Label = dto.Label;
            this.Country = dto.Country;
        }
    }
}
