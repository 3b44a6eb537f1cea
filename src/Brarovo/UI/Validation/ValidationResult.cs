namespace Brarovo.UI.Validation
{
    public enum ValidationResultType
    {
        SUCCESS,
        Valid = SUCCESS,
        WARNING,
        ERROR
    }

    /// <summary>
    /// The outcome of a check of a value, with the text a tooltip shows for it.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(ValidationResultType validationResultType, string toolTipText)
        {
            ValidationResultType = validationResultType;
            ToolTipText = toolTipText;
        }

        public ValidationResultType ValidationResultType { get; private set; }

        public string ToolTipText { get; private set; }
    }
}
