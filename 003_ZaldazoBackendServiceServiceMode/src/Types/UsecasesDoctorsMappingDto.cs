/*
 * Defines three flat shapes around use cases. UsecasesDoctorsMappingDto links one UsecaseId to one
 * DocId with an optional order. UsecasesDoctorsDto joins a use case's own columns with that link's
 * columns under a Usecases_doctor prefix. FrequentComplaintsMedicalCategoriesModel joins a use
 * case with its medical-category link and category titles. None holds logic, so pairing the
 * prefixed columns with the right row is left to whatever fills them.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{

    public class UsecasesDoctorsMappingDto

    {

        public int Id { get; set; }
        public int UsecaseId  { get; set; }
        public int DocId  { get; set; }
        /// <summary>
        /// Order is nullable, so an unordered link reads null rather than 0, and any sort by it has
        /// to decide where nulls go.
        /// </summary>
        public int? Order { get; set; }
        public DateTime Created  { get; set; }
        public DateTime? Modified  { get; set; }

        
    }

    public class UsecasesDoctorsDto
    {

        public int UsecaseId { get; set; }
        public string UsecaseTitle_ar { get; set; }
        public string UsecaseTitle_en { get; set; }
        public string UsecaseTitle_tr { get; set; }
        public string UsecaseVariations_en { get; set; }
        public string UsecaseVariations_ar { get; set; }
        public string UsecaseVariations_tr { get; set; }
        public string UsecaseScientificName_en { get; set; }
        public string UsecaseScientificName_ar { get; set; }
        public string UsecaseScientificName_tr { get; set; }

        public bool? UsecaseIsApproved  { get; set; }
        public DateTime? UsecaseApprovalDate  { get; set; }
        public bool? UsecaseIsEnabled  { get; set; }
        public int? UsecaseApproverId  { get; set; }
        public int? UsecaseParentUseCaseId  { get; set; }
        public int? UsecaseArticleId  { get; set; }
        public int? UsecasePrimarySpecialtyId  { get; set; }
        public int? UsecaseTypeId  { get; set; }
        public int UsecaseReferenceCount { get; set; }
        public int? UsecaseAuthorId  { get; set; }
        public bool UsecaseSystemDefined { get; set; }
        public DateTime UsecaseCreated  { get; set; }
        public DateTime? UsecaseModified  { get; set; }



        /// <summary>
        /// These six mirror the properties of UsecasesDoctorsMappingDto, name for name after the
        /// prefix. That way a joined row carries both the use case and the link without clashing on
        /// Id or Created.
        /// </summary>
        public int Usecases_doctorId  { get; set; }
        public int Usecases_doctorUsecaseId  { get; set; }
        public int Usecases_doctorDocId  { get; set; }
        public int? Usecases_doctorOrder  { get; set; }
        public DateTime Usecases_doctorCreated { get; set; }
        public DateTime? Usecases_doctorModified  { get; set; }
    }

    public class FrequentComplaintsMedicalCategoriesModel
    {  // for usecases_categories
        public int Usecases_categoryId  { get; set; }
        public int Usecases_categoryUsecaseId  { get; set; }
        public int Usecases_categoryMedicalCategoryId  { get; set; }
        /// <summary>
        /// Unlike UsecasesDoctorsMappingDto.Order, this order is a non-nullable int and reads 0
        /// when unset.
        /// </summary>
        public int Usecases_categoryOrder  { get; set; }
        public bool Visible  { get; set; }


        // for usecaseModel
        public int UsecaseId { get; set; }
        public string UsecaseTitle_Ar { get; set; }
        public string UsecaseTitle_En { get; set; }
        public string UsecaseTitle_Tr { get; set; }
        public string Variations_ar  { get; set; }
        public string Variations_en  { get; set; }
        public string Variations_tr { get; set; }
        public string ScientificName_en { get; set; }
        public string ScientificName_ar  { get; set; }
        public string ScientificName_tr  { get; set; }
        /// <summary>
        /// ParentUseCaseId, ArticleId and TypeId are strings here, while UsecasesDoctorsDto
        /// declares its Usecase-prefixed counterparts as int?, so copying between the two requires
        /// parsing.
        /// </summary>
        public string ParentUseCaseId  { get; set; }
        public string ArticleId { get; set; }
        public string TypeId { get; set; }
        public int ReferenceCount { get; set; }
        public int AuthorId { get; set; }
        public bool SystemDefined  { get; set; }

        //medicalcategory
        public string MedicalcategoryTitle_en { get; set; }
        public string MedicalcategoryTitle_ar  { get; set; }
        public string MedicalcategoryTitle_tr { get; set; }
    }
}
