namespace Zaldazo.Droid.Core;

public enum ProfileDisplayMode
{
    /// <summary>
    /// Customer view is zero, so an unset mode shows the customer view.
    /// </summary>
    CustomerViewMode = 0,
    ColleageViewMode = 1,
    PersonalViewMode = 2,
    PersonalEditMode = 3,
    /// <summary>
    /// A doctor profile seen by a customer.
    /// </summary>
    DoctorProfileAsCustomer = CustomerViewMode
}
