/*
 * A selectable sector with its municipality, filled from a SectorDto or left empty by the
 * parameterless constructor.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Setting
{
    public class Sector
    {
        public string Value { get; set; }
        public string Label { get; set; }
        public string Municipality { get; set; }
        /// <summary>
        /// FullName and Id are read-only aliases of Label and Value, so binding to either name
        /// shows the same data.
        /// </summary>
        public string FullName => this.Label;
        public string Id => this.Value;

        public Sector()
        { }

        public Sector(SectorDto dto): this()
        {
            this.Value = dto.Value;
            this.Label = dto.Label;
            this.Municipality = dto.Municipality;
        }
    }
}
