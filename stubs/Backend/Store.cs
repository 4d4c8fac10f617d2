// Stand-in back end: the in-memory store, loaded from seed.json and changed by the handlers; with a data folder
// set, kept in <folder>/store.json after each call and read from there at the next start (seed.json only when none).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ServiceStack;

namespace Zaldazo.Backend.StandIn
{
    public class Store
    {
        public int DefaultCountryId { get; set; }
        public List<Country> Countries { get; set; } = new List<Country>();
        public List<Specialty> Specialties { get; set; } = new List<Specialty>();
        public List<Clinic> Clinics { get; set; } = new List<Clinic>();
        public List<Doctor> Doctors { get; set; } = new List<Doctor>();
        public List<Product> Products { get; set; } = new List<Product>();
        public List<PromoCode> PromoCodes { get; set; } = new List<PromoCode>();
        public List<Voucher> Vouchers { get; set; } = new List<Voucher>();
        public List<InsuranceProvider> InsuranceProviders { get; set; } = new List<InsuranceProvider>();
        public List<User> Users { get; set; } = new List<User>();
        public WireTransferInfo WireTransfer { get; set; }
        /// <summary>Carrier billing operators (SMS payment) and the Qitaf points operator the payment methods list.</summary>
        public List<SmsCarrier> SmsCarriers { get; set; } = new List<SmsCarrier>();
        public SmsCarrier Qitaf { get; set; }
        public CreditTopUpInfo CreditTopUp { get; set; }
        public List<Consultation> Consultations { get; set; } = new List<Consultation>();
        public List<Notification> Notifications { get; set; } = new List<Notification>();
        /// <summary>The home feed's sections beside the doctors' (Api.Browse.cs).</summary>
        public List<FeedSection> FeedSections { get; set; } = new List<FeedSection>();
        /// <summary>The contact centre of the instant consultation and the requests sent to it (Api.ContactCenter.cs).</summary>
        public ContactCenter ContactCenter { get; set; }
        public List<ContactCenterRequest> ContactCenterRequests { get; set; } = new List<ContactCenterRequest>();

        // Run-time state (fields, so they are not read from the seed).
        public Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public Dictionary<string, PendingCode> Codes = new Dictionary<string, PendingCode>();
        public List<Transaction> Transactions = new List<Transaction>();
        public List<WireTransferSender> WireTransferSenders = new List<WireTransferSender>();
        public List<Feedback> Feedback = new List<Feedback>();
        /// <summary>Card, SMS carrier, Qitaf, Tabby and processor-page billing: unpaid unless a test sets it (never kept in the data file).</summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public bool BillingApproves;
        int nextId = 1000;
        /// <summary>The last id given, kept in the data file so that a restarted server gives new ones.</summary>
        public int LastId { get => nextId; set => nextId = Math.Max(nextId, value); }

        /// <summary>Where the store is kept between starts (null: in memory only, from the seed each start).</summary>
        [System.Runtime.Serialization.IgnoreDataMember, System.Text.Json.Serialization.JsonIgnore]
        public string DataFile;

        public static Store Load(string path) => File.ReadAllText(path).FromJson<Store>();

        /// <summary>
        /// The store a server starts with: what the last one kept in <paramref name="dataFolder"/>/store.json, else the
        /// seed (and from then on kept there); without a data folder, the seed alone.
        /// </summary>
        public static Store Open(string seedPath, string dataFolder)
        {
            if (string.IsNullOrEmpty(dataFolder)) return Load(seedPath);
            Directory.CreateDirectory(dataFolder);
            var file = Path.Combine(dataFolder, "store.json");
            Store store;
            if (File.Exists(file))
            {
                store = System.Text.Json.JsonSerializer.Deserialize<Store>(File.ReadAllText(file), DataFileJson);
                // A session is one object under its three keys (EndSession removes them together).
                foreach (var group in store.Sessions.GroupBy(kv => kv.Value.Id).ToList())
                    foreach (var kv in group) store.Sessions[kv.Key] = group.First().Value;
            }
            else store = Load(seedPath);
            store.DataFile = file;
            store.Save();
            return store;
        }

        // The data file holds the run-time state (fields) too.
        static readonly System.Text.Json.JsonSerializerOptions DataFileJson = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };

        /// <summary>Writes the store to its data file, if it has one (the caller holds the store's lock).</summary>
        public void Save()
        {
            if (DataFile == null) return;
            File.WriteAllText(DataFile + ".tmp", System.Text.Json.JsonSerializer.Serialize(this, DataFileJson));
            File.Move(DataFile + ".tmp", DataFile, true);
        }

        public int NewId() => ++nextId;

        public Country Country(int id) => Countries.FirstOrDefault(c => c.Id == id);
        public Specialty Specialty(int id) => Specialties.FirstOrDefault(s => s.Id == id);
        public Doctor Doctor(int id) => Doctors.FirstOrDefault(d => d.Id == id);
        public Product Product(int id) => Products.FirstOrDefault(p => p.Id == id);

        public static string Digits(string mobile) => new string((mobile ?? "").Where(char.IsDigit).ToArray()).TrimStart('0');

        public User UserByMobile(string mobile) =>
            Users.FirstOrDefault(u => !u.Deleted && Digits(u.MobileNumber) == Digits(mobile) && Digits(mobile).Length > 0);

        /// <summary>The price of a product for a buyer's country, else its first price.</summary>
        public ProductPrice PriceOf(Product product, int countryId) =>
            product.Prices.FirstOrDefault(p => p.CountryId == countryId) ?? product.Prices.FirstOrDefault();

        public Session NewSession(User user)
        {
            var session = new Session { Id = Token(), PermId = Token(), BearerToken = Token(), UserId = user.Id, Created = DateTime.UtcNow };
            Sessions[session.Id] = Sessions[session.PermId] = Sessions[session.BearerToken] = session;
            return session;
        }

        public void EndSession(Session session)
        {
            foreach (var key in Sessions.Where(kv => kv.Value == session).Select(kv => kv.Key).ToList())
                Sessions.Remove(key);
        }

        public static string Token() => Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(18)).Replace('+', '-').Replace('/', '_');
    }

    public class Country
    {
        public int Id { get; set; }
        public string Name_en { get; set; }
        public string Name_ar { get; set; }
        public string ISOCode { get; set; }
        public string InternationalDialCode { get; set; }
        public string CultureName { get; set; }
        public int CurrencyId { get; set; }
        public string Currency_en { get; set; }
        public string Currency_ar { get; set; }
        public string CurrencyISOCode { get; set; }
        public float VATPercentage { get; set; }
        public bool AnyTimeServiceEnabled { get; set; }
    }

    public class Specialty
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Title_en { get; set; }
        public string Title_ar { get; set; }
    }

    public class Clinic
    {
        public int Id { get; set; }
        public string Name_en { get; set; }
        public string Name_ar { get; set; }
        public int CountryId { get; set; }
        public string City { get; set; }
    }

    public class Doctor
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FirstName_ar { get; set; }
        public string LastName_ar { get; set; }
        public string Gender { get; set; }
        public int CountryId { get; set; }
        public int SpecialtyId { get; set; }
        public int ClinicId { get; set; }
        public string Designation { get; set; }
        public string Bio_en { get; set; }
        public string Bio_ar { get; set; }
        public List<string> Languages { get; set; } = new List<string>();
        public List<string> Tags { get; set; } = new List<string>();
        public float Rating { get; set; }
        public int ReviewCount { get; set; }
        public int YearsOfExperience { get; set; }
        public bool Online { get; set; }
        public bool AcceptsNewConsults { get; set; }
        public int ConsultationProductId { get; set; }
        public int FollowupProductId { get; set; }
        public List<int> InsuranceProviderIds { get; set; } = new List<int>();
        public List<AvailabilitySlot> Availability { get; set; } = new List<AvailabilitySlot>();
    }

    public class AvailabilitySlot
    {
        public DayOfWeek Day { get; set; }
        public string From { get; set; }
        public string To { get; set; }
    }

    public class Product
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Title_en { get; set; }
        public string Title_ar { get; set; }
        public string Description_en { get; set; }
        public string Type { get; set; }
        /// <summary>The type (as Consultation.Type) of a consultation bought with this product; unset: Others.</summary>
        public string ConsultationType { get; set; }
        public bool IsSubscription { get; set; }
        public string PromotionTitle { get; set; }
        public float PromotionDiscountPercentage { get; set; }
        public List<ProductPrice> Prices { get; set; } = new List<ProductPrice>();
    }

    public class ProductPrice
    {
        public int CountryId { get; set; }
        public float Amount { get; set; }
    }

    public class PromoCode
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public float DiscountPercentage { get; set; }
        public List<int> ProductIds { get; set; } = new List<int>();
        public DateTime? ExpiresUtc { get; set; }
        public List<int> RedeemedByUserIds { get; set; } = new List<int>();
    }

    public class Voucher
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public float Amount { get; set; }
        public int? RedeemedByUserId { get; set; }
    }

    public class InsuranceProvider
    {
        public int Id { get; set; }
        public string Name_en { get; set; }
        public string Name_ar { get; set; }
        public int CountryId { get; set; }
    }

    public class User
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string MobileNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public DateTime? Birthdate { get; set; }
        public int CountryId { get; set; }
        public string City { get; set; }
        public int OrganizationId { get; set; }
        public float CreditBalance { get; set; }
        public string QitafMobileNumber { get; set; }
        public bool AnyTimeServiceEnabled { get; set; }
        /// <summary>Whether this user signs in with a texted one-time code; false: by password only (no code is sent).</summary>
        public bool OtpEnabled { get; set; } = true;
        public Subscription Subscription { get; set; }
        public bool Deleted { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Modified { get; set; }
        public List<Card> Cards { get; set; } = new List<Card>();
        public List<int> FavouriteDoctorIds { get; set; } = new List<int>();
        public string FullName => $"{FirstName} {LastName}".Trim();
    }

    public class Card
    {
        public int Id { get; set; }
        public string CardHolder { get; set; }
        public string CardBin { get; set; }
        public string Last4 { get; set; }
        public string ExpiryMonth { get; set; }
        public string ExpiryYear { get; set; }
        public string Brand { get; set; }
    }

    public class SmsCarrier
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int CountryId { get; set; }
        public int CurrencyId { get; set; }
        public string DialCode { get; set; }
        public float Fees { get; set; }
    }

    public class CreditTopUpInfo
    {
        public string Title { get; set; }
        public string WebUrl { get; set; }
    }

    public class WireTransferInfo
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string InfoHtml { get; set; }
    }

    public class Session
    {
        public string Id;
        public string PermId;
        public string BearerToken;
        public int UserId;
        public DateTime Created;
    }

    public class PendingCode
    {
        public string RequestId;
        public string Mobile;
        public string IsoCode;
        public string Code;
        public DateTime Expires;
        public bool Verified;
        public string Email;
    }

    public class Consultation
    {
        public int Id { get; set; }
        public int DoctorId { get; set; }
        public int CustomerId { get; set; }
        public int SessionType { get; set; }
        public int ProductId { get; set; }
        /// <summary>The bundle (its benefits tracking id) the consultation was taken from; 0: none.</summary>
        public int BundleId { get; set; }
        /// <summary>The type the app's consultation type filter names (Specialized, Instant, Wellness, Others); unset: Others.</summary>
        public string Type { get; set; }
        public string LastState { get; set; } = "New";
        public int CompletionPercentage { get; set; }
        public bool? DidRate { get; set; }
        public string Rating { get; set; }
        public string Review { get; set; }
        public string RejectionReason { get; set; }
        /// <summary>The doctor asked for the patient's legal info (name, birth date, ID) for this consultation.</summary>
        public bool LegalPatientInfoRequested { get; set; }
        public bool LegalPatientInfoRejected { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public List<(string State, DateTime Date)> PreviousStates = new List<(string, DateTime)>();
    }

    public class Transaction
    {
        public int Id;
        public int UserId;
        public float Amount;
        public string Description;
        public string Result;
        public int ProductId;
        public DateTime Created;
        public Card Card;
    }

    public class Notification
    {
        public int ReceiverId { get; set; }
        public int SenderId { get; set; }
        public string Message { get; set; }
        public string EntityType { get; set; }
        public string EntityId { get; set; }
        public DateTime Date { get; set; }
        public bool Read { get; set; }
    }

    public class WireTransferSender
    {
        public int UserId;
        public int ProductId;
        public string SenderFullName;
        public string SenderBankName;
        public DateTime Created;
    }

    public class Feedback
    {
        public int UserId;
        public int ConsultationId;
        public int DoctorId;
        public string Type;
        public string Title;
        public string Details;
        public DateTime Created;
    }

    public class Subscription
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string Status { get; set; }
        public string PaymentMethod { get; set; }
        public DateTime Started { get; set; }
        public DateTime NextBillingDate { get; set; }

        /// <summary>Paid time lasts to the next billing date, also after a cancellation.</summary>
        public bool IsActive(DateTime now) => NextBillingDate > now && (Status == "Active" || Status == "Canceled");
    }
}
