namespace Brarovo.Common.Controls
{
    /// <summary>
    /// A control that can be made read-only.
    /// </summary>
    public interface IReadOnlyControl
    {
        bool ReadOnly { get; set; }
    }
}
