using System.ComponentModel;

namespace Brarovo.Data
{
    /// <summary>
    /// Container's helpers as a control's code calls them: there the name Container first means the control's own
    /// Component.Container (an IContainer), so the calls land here.
    /// </summary>
    public static class ComponentContainerExtensions
    {
        public static bool IsNullOrEmpty(this IContainer components, Container container)
        {
            return Container.IsNullOrEmpty(container);
        }

        public static Container GetEmptyContainer(this IContainer components)
        {
            return Container.GetEmptyContainer();
        }
    }
}
