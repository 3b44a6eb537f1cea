namespace Brarovo.UI.Common
{
    /// <summary>
    /// The handler of an OK/Cancel/Apply button panel.
    /// </summary>
    public interface IBrarovoOkCancelApply
    {
        void OnBrarovoOk();

        void OnBrarovoCancel();

        void OnBrarovoApply();
    }
}
