/*
 * Adapts the shared doctor category list to one medical category page. Setting ViewModel feeds the
 * base class's CategoryId and CategoryTitle, and tenantId reads and writes SelectedCountryId. A
 * tapped item builds an explicit intent from a class name string, so the profile screen is chosen
 * at run time.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// One page of the doctor browser: the doctors of one medical category in the chosen tenant
    /// country. A tap opens the doctor profile screen named by DoctorProfileClassType (a Java
    /// class name).
    /// </summary>
    public class MedicalCategoryListFragmentBase : DoctorCategoryListFragmentBase
    {
        public int PageIndex { get; }
        public string CategoryDetailClassType { get; set; }
        public string DoctorProfileClassType { get; set; }

        MedicalCategoryDto viewModel;
        public MedicalCategoryDto ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                // A null model resets the category to id 0 with a null title. Otherwise the title
                // follows the app language, and English is used when neither Arabic nor Turkish is
                // active.
                CategoryId = value?.Id ?? 0;
                CategoryTitle = value == null ? null : Globalization.isArabic ? value.Title_ar : Globalization.isTurkish ? value.Title_tr : value.Title_en;
            }
        }

        public int tenantId
        {
            get { return SelectedCountryId; }
            set { SelectedCountryId = value; }
        }

        public MedicalCategoryListFragmentBase(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public override void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // A tap does nothing when no profile class is set or the position is outside
            // tableItems, for example position 5 in a list of 5 doctors.
            if (string.IsNullOrEmpty(DoctorProfileClassType) || position < 0 || position >= tableItems.Count)
                return;
            var doctor = tableItems[position];
            var intent = new Intent();
            intent.SetClassName(Context, DoctorProfileClassType);
            intent.PutExtra("DocId", doctor.Id);
            intent.PutExtra("DocName", Globalization.GetLocalizedDoctorName(doctor.FirstName, doctor.FirstName_ar, doctor.LastName, doctor.LastName_ar, doctor.Id, doctor.PrimarySpecialtyId, doctor.DesignateAsDoctor));
            StartActivity(intent);
        }
    }
}
