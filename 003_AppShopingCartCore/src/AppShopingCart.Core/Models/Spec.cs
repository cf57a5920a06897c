/*
 * One key-value specification line with a type that marks how to render Value.
 */
using System;

namespace AppShopingCart.Core.Models.Product
{
    public class Spec
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// HTML and TEXT match Type case-insensitively, so "html" counts as HTML. A null Type
        /// throws NullReferenceException when either property is read.
        /// </summary>
        public bool HTML => this.Type.Equals("HTML", StringComparison.InvariantCultureIgnoreCase);

        public bool TEXT => this.Type.Equals("TEXT", StringComparison.InvariantCultureIgnoreCase);
    }
}
