using System.Windows.Controls.Primitives;

namespace Obrotro
{
    /// <summary>
    /// The editor that hosts a policy's hook controls; its flyout opens while the pointer is over
    /// a hook.
    /// </summary>
    public interface IPolicyEditor
    {
        Popup Flyout { get; }
    }

    /// <summary>
    /// A policy's editing control inside an IPolicyEditor.
    /// </summary>
    public interface IPolicySettingEditor
    {
        IPolicyEditor Editor { get; set; }

        bool IsAvailable { get; set; }
    }

    /// <summary>
    /// A policy's icon inside an IPolicyEditor.
    /// </summary>
    public interface IPolicyIcon
    {
        IPolicyEditor Editor { get; set; }

        bool IsAvailable { get; set; }
    }
}
