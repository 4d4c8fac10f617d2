/*
 * Section item holding one recommendation of a doctor: the text and date, the recommender's
 * identity and demographics, and the doctor's and customer's names, pictures and ids.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
   public class TestimonialSectionItemDto : ISectionItemDto
    {
        public int Id { get; set; }
        public int RecommenderId { get; set; }
        public string RecommendationText { get; set; }
        public string RecommenderName { get; set; }
        /// <summary>
        /// Plain DateTime fields, so any left unset read as DateTime.MinValue.
        /// </summary>
        public DateTime RecommendationDate { get; set; } 
        public DateTime RecommenderBirthDate { get; set; } 
        public DateTime DoctorBirthDate { get; set; } 
        public string RecommenderGender { get; set; }
        public string DoctorGender { get; set; }


        public bool DesignateAsDoctor { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName_ar { get; set; }
        public string ProfilePic { get; set; }
        public string ProfilePicThumbnail { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime CustomerBirthdate { get; set; }

        public int CustomerId { get; set; }
        public int DocId { get; set; }
        public string DoctorName { get; set; }
        public string CustomerGender { get; set;  }
        /// <summary>
        /// CustomerName is stored separately from CustomerFirstName and CustomerLastName; nothing
        /// here derives one from the others.
        /// </summary>
        public string CustomerName { get; set;  }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
    }
}
