/*
 * Two tab control and tab item pairs. Each tab control wraps its items in its own tab item type,
 * so every tab picks up the style keyed to that item type instead of the plain TabItem style. Each
 * class only overrides the default style key so that its own style is looked up.
 */
namespace Obrotro.Console.CommonControls.Mmc.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public class DetailsPanelTabControl : ObrotroTabControl
    {
        static DetailsPanelTabControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DetailsPanelTabControl), new FrameworkPropertyMetadata(typeof(DetailsPanelTabControl)));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // WPF calls this when an item is not already a container, so plain data items end up
            // hosted in DetailsPanelTabItem.
            return new DetailsPanelTabItem();
        }
    }

    public class DetailsPanelTabItem : TabItem
    {
        static DetailsPanelTabItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DetailsPanelTabItem), new FrameworkPropertyMetadata(typeof(DetailsPanelTabItem)));
        }
    }

    /// <summary>
    /// These attributes tell styling tools that ItemContainerStyle targets NodeTabItem and that the
    /// template is expected to supply a ContentPresenter named PART_SelectedContentHost.
    /// </summary>
    [StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(NodeTabItem))]
    [TemplatePart(Name = "PART_SelectedContentHost", Type = typeof(ContentPresenter))]
    public class NodeTabControl : ObrotroTabControl
    {
        static NodeTabControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NodeTabControl), new FrameworkPropertyMetadata(typeof(NodeTabControl)));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new NodeTabItem();
        }
    }

    public class NodeTabItem : TabItem
    {
        static NodeTabItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NodeTabItem), new FrameworkPropertyMetadata(typeof(NodeTabItem)));
        }
    }
}
