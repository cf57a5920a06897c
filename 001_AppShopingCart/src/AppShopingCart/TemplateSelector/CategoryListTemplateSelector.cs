using Xamarin.Forms;

namespace AppShopingCart.TemplateSelector
{
    public class CategoryListTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the number of columns that will display on
        /// each row of the carousel.
        /// </summary>
        public int Columns { get; set; } = 1;

        /// <summary>
        /// Gets or sets the template to display if the property value is
        /// true.
        /// </summary>
        /// <value>The true template.</value>
        public DataTemplate TrueTemplate { get; set; }

        /// <summary>
        /// Gets or sets the template to display if the property value is
        /// false.
        /// </summary>
        /// <value>The false template.</value>
        public DataTemplate FalseTemplate { get; set; }



        /// <summary>
        /// Returns the false template for every item.
        /// </summary>
        /// <returns>The template.</returns>
        /// <param name="item">Item.</param>
        /// <param name="container">Container.</param>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return this.FalseTemplate;
        }
    }
}
