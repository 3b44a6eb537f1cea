namespace Brarovo.Data
{
    /// <summary>
    /// What a user stands for: an employee, an outside supplier, or the own warehouse that supplies the stores.
    /// </summary>
    public enum UserType
    {
        EMPLOYEE,
        SUPPLIER,
        IN_WAREHOUSE
    }
}
