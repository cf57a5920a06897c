/*
 * Template selector that declares no members and inherits everything from
 * ProductTopicItemTemplateSelector.
 */
namespace AppShopingCart.TemplateSelector
{
    public class TopicThemeTemplateSelector : ProductTopicItemTemplateSelector
    {
    }
}
