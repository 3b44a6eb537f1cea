using Brarovo.Data;
using Brarovo.UI.Validation.Engine;

namespace Brarovo.UI.Validation.Production
{
    /// <summary>
    /// A filled row of an external order must name a product.
    /// </summary>
    public class ProductRequiredValidator : IValidator<EdiOrderItem>
    {
        public ValidationResult Validate(EdiOrderItem value)
        {
            return value.Product == null && !value.IsEmptyRecord
                ? new ValidationResult(ValidationResultType.ERROR, Brarovo.Common.Properties.Resources.RequiredEnterProductMessage)
                : new ValidationResult(ValidationResultType.SUCCESS, string.Empty);
        }
    }
}
