using System.Collections.Generic;
using Xunit;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.Helpers;

namespace Zaldazo.Tests.Foundation
{
    // Rules of 004's CommonHelpers that the app's screens rest on.
    public class CommonHelpersTests
    {
        // The consultation list is filtered by the radio label the user ticks, in the app language;
        // the Arabic "Others" label must ask the server for the same filter as the English one.
        [Fact]
        public void Consultation_type_label_in_arabic_selects_the_others_filter_and_unknown_falls_back()
        {
            Assert.Equal(ConsultationTypeFilter.Others, CommonHelpers.ConvertToConsultationTypeEnum("أخرى"));
            Assert.Equal(CommonHelpers.ConvertToConsultationTypeEnum("Others"), CommonHelpers.ConvertToConsultationTypeEnum("أخرى"));
            Assert.Equal(ConsultationTypeFilter.WellnessAndSInstant, CommonHelpers.ConvertToConsultationTypeEnum("no such label"));
        }

        // Browser cards are shown in the app language; the app passes AppSupportedLanguage.Arabic
        // (Globalization.CurrentAppLanguage) and must get the Arabic texts of the server's item.
        [Fact]
        public void Browser_card_for_an_arabic_user_takes_the_arabic_texts()
        {
            var items = new List<BrowserSectionItemDto>
            {
                new BrowserSectionItemDto { Id = 7, Title_En = "Dermatology", Title_Ar = "الجلدية", Title_Tr = "Dermatoloji" }
            };

            var cards = CommonHelpers.MapToClientSectionItemViewModels(items, ItemLayoutType.BigPictureCard, AppSupportedLanguage.Arabic);

            var card = Assert.Single(cards);
            Assert.Equal(7, card.Id);
            Assert.Equal("الجلدية", card.TitleText);
        }

        // A reviewer's name on a doctor's profile is shown masked: first letters of the first and
        // last names only.
        [Fact]
        public void Reviewer_name_is_masked_to_first_letters_of_first_and_last_name()
        {
            Assert.Equal("A** O***", CommonHelpers.GetMaskedName("Ali Bin Omar"));
        }
    }
}
