namespace Brarovo.UI.Common
{
    /// <summary>
    /// The handler of a Refresh/OK/Cancel/Apply button panel.
    /// </summary>
    public interface IBrarovoRefreshOkCancelApply : IBrarovoOkCancelApply
    {
        void OnBrarovoRefresh();
    }
}
