// Stand-in back end: consultations (create, list, state, rating) and notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.StandIn
{
    public partial class Api
    {
        static readonly string[] EndStates = { "Rejected", "reject", "cancel", "complete", "Terminated", "TimedOut", "Lapsed", "SessionRejected", "SessionRejectedByProvider", "ConsultationTimeIsOver", "UserClosedSession" };

        // The Arabic consultation type labels, as the app's type filter reads them.
        static readonly Dictionary<string, string> TypeLabelsAr = new Dictionary<string, string>
        {
            ["Specialized"] = "متخصصة", ["Instant"] = "فورية", ["Wellness"] = "برامج العناية بالصحة", ["Others"] = "أخرى"
        };

        /// <summary>A consultation is closed once its last state is a closing, ending or rejecting one.</summary>
        static bool IsClosed(string state) => state != null && (state.Contains("Closed") || state.Contains("Ended") || EndStates.Contains(state));

        /// <summary>The user's consultations (all, or a bundle's) as a browser section in the layout given, filtered by state and type (All and WellnessAndSInstant: every type).</summary>
        SectionsDataResponse MyConsultations(User user, int patientId, ConsultationStateFilter stateFilter, ConsultationTypeFilter typeFilter, int? bundleId, ItemLayoutType layout)
        {
            var mine = store.Consultations.Where(c => c.CustomerId == user.Id && (patientId == 0 || patientId == user.Id) && (bundleId == null || c.BundleId == bundleId))
                .Where(c => stateFilter switch
                {
                    ConsultationStateFilter.New => c.LastState == "New",
                    ConsultationStateFilter.Open => !IsClosed(c.LastState) && c.LastState != "New",
                    ConsultationStateFilter.NewAndOpen => !IsClosed(c.LastState),
                    ConsultationStateFilter.Closed => IsClosed(c.LastState),
                    _ => true
                })
                .Where(c => typeFilter is ConsultationTypeFilter.All or ConsultationTypeFilter.WellnessAndSInstant
                    || Enum.TryParse<ConsultationTypeFilter>(c.Type ?? "Others", out var type) && type == typeFilter)
                .OrderByDescending(c => c.Modified).ToList();
            return new SectionsDataResponse
            {
                Results = new List<BrowserSectionDto>
                {
                    new BrowserSectionDto
                    {
                        Id = bundleId ?? user.Id, Title_En = bundleId == null ? "My consultations" : "Bundle consultations", Title_Ar = bundleId == null ? "استشاراتي" : "استشارات الباقة",
                        LayoutType = layout, TotalCount = mine.Count,
                        Items = mine.Select((c, n) =>
                        {
                            var doctor = store.Doctor(c.DoctorId);
                            return new BrowserSectionItemDto
                            {
                                Id = c.Id, PrimaryEntityId = c.DoctorId, SecondaryId = c.Id, Order = n,
                                Title_En = doctor == null ? null : $"Dr. {doctor.FirstName} {doctor.LastName}",
                                Title_Ar = doctor == null ? null : $"د. {doctor.FirstName_ar} {doctor.LastName_ar}",
                                Subtitle_En = c.LastState, Info_En = c.Created.ToString("yyyy-MM-dd"), DocUserName = doctor?.UserName,
                                // The details screen lists these under sticky headers by type (AdditionalInfo3), in the app's labels.
                                AdditionalInfo2_En = c.Created.ToString("yyyy-MM-dd"), AdditionalInfo2_Ar = c.Created.ToString("yyyy-MM-dd"),
                                AdditionalInfo3_En = c.Type ?? "Others", AdditionalInfo3_Ar = TypeLabelsAr.GetValueOrDefault(c.Type ?? "Others"),
                                AdditionalInfo4_En = c.LastState, AdditionalInfo4_Ar = c.LastState,
                                ClickActionType = EnumOr("InAppNavigatable", ClickActionType.InAppNavigationType),
                                // A row opens its consultation's chat (SecondaryId).
                                InAppNavigationLink = InAppNavigationType.MessagingConsultation
                            };
                        }).ToList()
                    }
                }
            };
        }

        void RegisterConsultations()
        {
            On<ConsultationSession>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (!int.TryParse(req.SubscriberDocId, out var docId) || store.Doctor(docId) is not Doctor doctor)
                    throw new ApiError(404, "NotFound", "Doctor not found");
                if (!doctor.AcceptsNewConsults)
                    throw new ApiError(400, "DoctorNotAcceptingConsultations", "The doctor is not accepting new consultations");
                int.TryParse(req.SessionType, out var sessionType);
                var consultation = NewConsultation(user, doctor, sessionType, doctor.ConsultationProductId);
                return new ConsultationSessionResponse { Result = ToDto(consultation) };
            });

            On<ConsultationSessionFinder>((req, call) =>
            {
                var user = call.RequireUser(store);
                var mine = store.Consultations.Where(c => c.CustomerId == user.Id)
                    .Where(c => req.ConsultationId == 0 || c.Id == req.ConsultationId)
                    .Where(c => string.IsNullOrEmpty(req.SubscriberDocId) || c.DoctorId.ToString() == req.SubscriberDocId)
                    .Where(c => string.IsNullOrEmpty(req.Status) || string.Equals(req.Status, "All", StringComparison.OrdinalIgnoreCase)
                        || (string.Equals(req.Status, "Open", StringComparison.OrdinalIgnoreCase) && !IsClosed(c.LastState) && c.LastState != "New")
                        || (string.Equals(req.Status, "Closed", StringComparison.OrdinalIgnoreCase) && IsClosed(c.LastState))
                        || string.Equals(req.Status, c.LastState, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(c => c.Modified);
                return new ConsultationSessionsResponse { Result = mine.Select(ToDto).ToList() };
            });

            On<ConsultationSessionState>((req, call) =>
            {
                var c = OwnConsultation(call, req.Id);
                return new ConsultationSessionStateResponse
                {
                    Result = new ConsultationSessionStateDto
                    {
                        Id = c.Id.ToString(),
                        LastState = c.LastState,
                        CompletionPercentage = c.CompletionPercentage,
                        DidRate = c.DidRate,
                        Rating = c.Rating,
                        Review = c.Review,
                        RejectionReason = c.RejectionReason,
                        Created = c.Created,
                        PreviousStates = c.PreviousStates.Select(p => new ConsultationPreviousStatesDto { ConsultationId = c.Id, LastState = p.State, Created = p.Date, Modified = p.Date }).ToList(),
                        UserExtendAllowed = new ConsultationUserExtendInfo { IsAllowed = !IsClosed(c.LastState) },
                        IsLegalPatientInfoRejectedByUser = c.LegalPatientInfoRejected,
                        ShouldRenderRequestLegalPatientInfoMessage = c.LegalPatientInfoRequested && !c.LegalPatientInfoRejected
                    }
                };
            });

            On<ConsultationSessionUpdate>((req, call) =>
            {
                var c = OwnConsultation(call, req.Id);
                if (!string.IsNullOrEmpty(req.Rating))
                {
                    // The user app rates in words (its rating form's three choices); stars 1 to 5 are taken too.
                    var stars = req.Rating switch { "Good" => 5, "Ok" => 3, "Bad" => 1, _ => int.TryParse(req.Rating, out var n) ? n : 0 };
                    if (stars < 1 || stars > 5)
                        throw new ApiError(400, "InvalidRating", "The rating must be Good, Ok, Bad or 1 to 5");
                    var doctor = store.Doctor(c.DoctorId);
                    if (doctor != null && c.DidRate != true)
                    {
                        doctor.Rating = (doctor.Rating * doctor.ReviewCount + stars) / (doctor.ReviewCount + 1);
                        doctor.ReviewCount++;
                    }
                    c.Rating = req.Rating;
                    c.Review = req.Review;
                    c.DidRate = true;
                }
                else if (req.DidRate.HasValue)
                    c.DidRate = req.DidRate;
                if (!string.IsNullOrEmpty(req.LastState) && req.LastState != c.LastState)
                {
                    c.PreviousStates.Add((c.LastState, c.Modified));
                    c.LastState = req.LastState;
                }
                c.CompletionPercentage = Math.Max(c.CompletionPercentage, Math.Clamp(req.CompletionPercentage, 0, 100));
                c.RejectionReason = req.RejectionReason ?? c.RejectionReason;
                c.Modified = DateTime.UtcNow;
                return new ConsultationSessionUpdateResponse();
            });

            // The patient's consultations as a browser section, filtered by state and type.
            On<ConsultationData>((req, call) => MyConsultations(call.RequireUser(store), req.PatientId, req.StateFilter, req.TypeFilter, null, ItemLayoutType.CompactInfoCard2));

            // A bundle's (BundleBenefitsTrackingId) consultations of the patient.
            On<BundleConsultationData>((req, call) => MyConsultations(call.RequireUser(store), req.PatientId, req.StateFilter, ConsultationTypeFilter.All, req.BundleBenefitsTrackingId, ItemLayoutType.CompactInfo));

            // A call in an open consultation of the caller's: the OpenTok session is the consultation's, the call new.
            On<VideoCallRequest>((req, call) => NewCall(call, req.ConsultationId, req.CallerUserId, out var key, out var session, out var token, out var guid, out var callId)
                ? new VideoCallResponse { Allowed = true, OpenTokKey = key, OpenTokPublicKey = key, OpenTokSessionId = session, OpenTokSessionIdToken = token, GUID = guid, CallId = callId }
                : new VideoCallResponse { Allowed = false, ErrorMessage = "The consultation is closed" });

            On<VoiceCallOpenTokRequest>((req, call) => NewCall(call, req.ConsultationId, req.CallerUserId, out var key, out var session, out var token, out var guid, out var callId)
                ? new VoiceCallOpenTokResponse { Allowed = true, OpenTokKey = key, OpenTokPublicKey = key, OpenTokSessionId = session, OpenTokSessionIdToken = token, GUID = guid, CallId = callId }
                : new VoiceCallOpenTokResponse { Allowed = false, ErrorMessage = "The consultation is closed" });

            On<SubmitFeedbackRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (string.IsNullOrWhiteSpace(req.Details) && string.IsNullOrWhiteSpace(req.Title))
                    throw new ApiError(400, "ValidationException", "The feedback is empty");
                if (req.ConsultationId != 0)
                    OwnConsultation(call, req.ConsultationId);
                store.Feedback.Add(new Feedback { UserId = user.Id, ConsultationId = req.ConsultationId, DoctorId = req.DocId, Type = req.FeedbackType, Title = req.Title, Details = req.Details, Created = DateTime.UtcNow });
                return new SubmitFeedbackResponse();
            });

            On<RejectLegalPatienInfoRequest>((req, call) =>
            {
                var c = OwnConsultation(call, req.ConsultationId);
                c.LegalPatientInfoRejected = true;
                c.Modified = DateTime.UtcNow;
                return new RejectLegalPatienInfoResponse { Result = true };
            });

            On<SendNotificationRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (req.StoreInDB)
                    store.Notifications.Add(new Notification
                    {
                        ReceiverId = req.ReceiverId, SenderId = user.Id, Message = req.DbMsg, EntityType = req.EntityType, EntityId = req.EntityId, Date = DateTime.UtcNow
                    });
                if (req.SendPush)
                    log.LogPush(req.ReceiverId, req.PushMsg);
                return new SendNotificationResponse();
            });

            On<GetUserNotificationRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var mine = store.Notifications.Where(n => n.ReceiverId == user.Id).OrderByDescending(n => n.Date)
                    .Select(n => new UserNotificationDto
                    {
                        Message = n.Message, SenderId = n.SenderId, ReceiverId = n.ReceiverId, NotificationDate = n.Date, EntityType = n.EntityType, EntityId = n.EntityId, Read = n.Read
                    });
                return new GetUserNotificationResponse { Results = (req.MaxResults > 0 ? mine.Take(req.MaxResults) : mine).ToList() };
            });

            On<UpdateUserNotificationStatusRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                foreach (var n in store.Notifications.Where(n => n.ReceiverId == user.Id))
                    n.Read = req.Read != 0;
                return new UpdateUserNotificationStatusResponse();
            });
        }

        Consultation NewConsultation(User user, Doctor doctor, int sessionType, int productId)
        {
            var now = DateTime.UtcNow;
            var consultation = new Consultation
            {
                Id = store.NewId(), DoctorId = doctor.Id, CustomerId = user.Id, SessionType = sessionType, ProductId = productId, Type = store.Product(productId)?.ConsultationType, Created = now, Modified = now
            };
            store.Consultations.Add(consultation);
            store.Notifications.Add(new Notification
            {
                ReceiverId = user.Id, SenderId = doctor.Id, Date = now, EntityType = "chat", EntityId = consultation.Id.ToString(),
                Message = $"Your consultation with Dr. {doctor.FirstName} {doctor.LastName} has started"
            });
            return consultation;
        }

        bool NewCall(Call call, string consultationId, string callerUserId, out string key, out string session, out string token, out string guid, out string callId)
        {
            int.TryParse(consultationId, out var id);
            var c = OwnConsultation(call, id);
            if (!string.IsNullOrEmpty(callerUserId) && callerUserId != c.CustomerId.ToString())
                throw new ApiError(403, "Forbidden", "The caller is not the consultation's patient");
            key = session = token = guid = callId = null;
            if (IsClosed(c.LastState))
                return false;
            var n = store.NewId();
            key = "standin-key";
            session = $"session_consultation_{c.Id}";
            token = $"token_{c.CustomerId}_{n}";
            guid = Guid.NewGuid().ToString();
            callId = n.ToString();
            return true;
        }

        Consultation OwnConsultation(Call call, int id)
        {
            var user = call.RequireUser(store);
            return store.Consultations.FirstOrDefault(c => c.Id == id && c.CustomerId == user.Id)
                ?? throw new ApiError(404, "NotFound", "Consultation not found");
        }

        ConsultationSessionDto ToDto(Consultation c)
        {
            var doctor = store.Doctor(c.DoctorId);
            var user = store.Users.FirstOrDefault(u => u.Id == c.CustomerId);
            var specialty = doctor == null ? null : store.Specialty(doctor.SpecialtyId);
            return new ConsultationSessionDto
            {
                ConsultationId = c.Id,
                SubscriberDocId = c.DoctorId,
                SubscriberCustomerId = c.CustomerId,
                SessionType = c.SessionType,
                ChannelName = $"consultation_{c.Id}",
                isActive = !IsClosed(c.LastState),
                Created = c.Created,
                ConsultationModified = c.Modified,
                LastState = c.LastState,
                CustomerFirstName = user?.FirstName,
                CustomerLastName = user?.LastName,
                CustomerUserName = user?.UserName,
                DoctorFirstName = doctor?.FirstName,
                DoctorLastName = doctor?.LastName,
                DoctorFirstName_ar = doctor?.FirstName_ar,
                DoctorLastName_ar = doctor?.LastName_ar,
                DoctorUserName = doctor?.UserName,
                DoctorGender = doctor?.Gender,
                PrimarySpecialtyId = doctor?.SpecialtyId ?? 0,
                SpecialtyTitle_en = specialty?.Title_en,
                SpecialtyTitle_ar = specialty?.Title_ar,
                ConsultationProdutId = c.ProductId,
                FollowupProductId = doctor?.FollowupProductId ?? 0,
                // A free follow-up follows an ended consultation that is no follow-up itself, until one is bought with the doctor.
                IsFollowUpEnabled = doctor?.FollowupProductId > 0 && c.ProductId != doctor.FollowupProductId && IsClosed(c.LastState) && c.LastState.Contains("Ended")
                    && !store.Consultations.Any(x => x.CustomerId == c.CustomerId && x.DoctorId == c.DoctorId && x.ProductId == doctor.FollowupProductId && x.Created > c.Created),
                AvailabilityAcceptsNewConsults = doctor?.AcceptsNewConsults ?? false,
                DesignateAsDoctor = true,
                TotalConsultationsCount = store.Consultations.Count(x => x.CustomerId == c.CustomerId && x.DoctorId == c.DoctorId),
                OpenConsultationsCount = store.Consultations.Count(x => x.CustomerId == c.CustomerId && x.DoctorId == c.DoctorId && !IsClosed(x.LastState)),
                RatingStars = doctor?.Rating ?? 0,
                DoctorReviewCount = doctor?.ReviewCount ?? 0
            };
        }
    }

    static class LogExtensions
    {
        public static void LogPush(this Microsoft.Extensions.Logging.ILogger log, int receiverId, string message) =>
            Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(log, "Push to user {ReceiverId}: {Message}", receiverId, message);
    }
}
