// Stand-in back end: product info, pricing, promo codes, purchase paid from the user's credit, vouchers, transaction
// history, saved cards, wire transfer. Card, SMS carrier, Qitaf, Tabby and processor-page payments are billing
// services: they answer unpaid unless a test has set Store.BillingApproves through the test-only route below.
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.StandIn
{
    /// <summary>Test-only switch of the billing services; nothing in the app sends it.</summary>
    [Route("/test-only/billing", "POST")]
    public class TestBillingRequest
    {
        public bool Approve { get; set; }
    }

    public partial class Api
    {
        const string BillingDeclined = "This payment service is not available";

        void RegisterPayment()
        {
            On<TestBillingRequest>((req, call) => store.BillingApproves = req.Approve);

            On<ProductInfoRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var product = store.Product(req.ProductId) ?? throw new ApiError(404, "NotFound", "Product not found");
                return new ProductInfoResponse
                {
                    UserAuthId = user.Id,
                    ProductInfo = ToProductInfo(product, user, req.ProductSellerUserAuthId),
                    UserPaymentMethods = req.FetchBasicProductInfoOnly ? null : PaymentMethodsOf(user)
                };
            });

            On<FeaturePricingRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var product = store.Products.FirstOrDefault(p => p.IsSubscription) ?? throw new ApiError(404, "NotFound", "No membership product");
                var price = FinalPrice(product, user, null, false, out var country);
                return new FeaturePricingResponse
                {
                    FeaturesList = new List<FeatureList> { new FeatureList { Title = product.Title_en, LeftDescLabel = product.Description_en } },
                    FeaturesList2 = new List<FeatureList>(),
                    SubscriptionPriceAmount = price.ToString("0.##"),
                    SubscriptionPriceCurrency = country?.Currency_en,
                    SubscriptionPriceForDisplay = $"{price:0.##} {country?.Currency_en}",
                    // A doctor's consultation goes straight to checkout; a specialized one only without membership benefits.
                    BypassToCheckout = req.MarketingType == MarketingTypeEnum.FullConsultation || req.MarketingType == MarketingTypeEnum.FollowUpConsultation
                        || req.MarketingType == MarketingTypeEnum.SpecializedConsultation && user.Subscription?.IsActive(DateTime.UtcNow) != true
                };
            });

            On<ApplyPromoCodeRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var result = ValidatePromo(req.PromoCode, user, req.ProductId);
                if (!result.isValidPromoCode)
                    throw new ApiError(400, "InvalidPromoCode", result.ErrorMsg);
                // The order repriced with the code, as checkout shows it.
                var product = store.Product(req.ProductId ?? 0) ?? throw new ApiError(404, "NotFound", "Product not found");
                var listPrice = store.PriceOf(product, user.CountryId)?.Amount ?? 0;
                var total = FinalPrice(product, user, result, req.IgnoreProductPromotion, out var country);
                var vat = country?.VATPercentage ?? 0;
                return new ApplyPromoCodeResponse
                {
                    Result = result,
                    NewBalance = user.CreditBalance,
                    // Price and discount before VAT, as product info gives them; the discount a fraction (0.1 for 10 %).
                    Price = BeforeVat(listPrice, vat),
                    TotalPrice = total,
                    DiscountAmount = BeforeVat(listPrice - total, vat),
                    DiscountPercentage = listPrice == 0 ? 0 : (float)Math.Round((listPrice - total) / listPrice, 4),
                    VatPercentage = vat / 100,
                    VatValue = (float)Math.Round(total - total / (1 + vat / 100), 2)
                };
            });

            On<ProductPurchaseRequest>((req, call) => Purchase(req, call.RequireUser(store)));

            On<CreditCardListingRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                return new UserPaymentMethodListingResponse { Result = PaymentMethodsOf(user), SubscriptionPlan = ToSubscriptionDto(user) };
            });

            On<DeleteCreditCardRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                // Deleting a card only drops it from the user's in-memory list. No card processor
                // is told.
                var removed = user.Cards.RemoveAll(c => c.Id == req.CardId) > 0;
                return new DeleteCreditCardResponse { Result = removed, Message = removed ? "The card was deleted" : "Card not found" };
            });

            On<TransactionHistoryRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                // Code_en/_ar/_tr name the amount's currency (the app shows the amount with it).
                var country = store.Country(user.CountryId);
                return new TransactionHistoryResponse
                {
                    Result = store.Transactions.Where(t => t.UserId == user.Id).OrderByDescending(t => t.Created).Select(t => new TransactionHistoryDto
                    {
                        UserAuthId = t.UserId,
                        IntegratorShortId = "T" + t.Id,
                        Amount = t.Amount,
                        Code_en = country?.Currency_en,
                        Code_ar = country?.Currency_ar,
                        Code_tr = country?.Currency_en,
                        Currency = country?.CurrencyISOCode,
                        Result = t.Result,
                        CreatedDate = t.Created,
                        CardHolder = t.Card?.CardHolder,
                        CardBin = t.Card?.CardBin,
                        CardLast4Digits = t.Card?.Last4,
                        CardExpiryMonth = t.Card?.ExpiryMonth,
                        CardExpiryYear = t.Card?.ExpiryYear,
                        CardBrand = t.Card?.Brand
                    }).ToList()
                };
            });

            On<VoucherCodeRedemptionRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var voucher = store.Vouchers.FirstOrDefault(v => string.Equals(v.Code, req.VoucherCode?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (voucher == null)
                    return new VoucherCodeRedemptionResponse { Result = false, ErrorMsg = "Invalid voucher code" };
                if (voucher.RedeemedByUserId != null)
                    return new VoucherCodeRedemptionResponse { Result = false, ErrorMsg = "This voucher code was already used", VoucherId = voucher.Id };
                voucher.RedeemedByUserId = user.Id;
                user.CreditBalance += voucher.Amount;
                AddTransaction(user, voucher.Amount, $"Voucher {voucher.Code}", 0, null);
                var currency = store.Country(user.CountryId)?.Currency_en;
                return new VoucherCodeRedemptionResponse { Result = true, VoucherId = voucher.Id, SuccessMsg = $"{voucher.Amount:0.##} {currency} was added to your credit" };
            });

            On<WireTransferSenderInfoSaveRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (string.IsNullOrWhiteSpace(req.SenderFullName) || string.IsNullOrWhiteSpace(req.SenderBankName))
                    throw new ApiError(400, "ValidationException", "The sender's name and bank are required");
                if (req.ProductId != 0 && store.Product(req.ProductId) == null)
                    throw new ApiError(404, "NotFound", "Product not found");
                store.WireTransferSenders.Add(new WireTransferSender
                {
                    UserId = user.Id, ProductId = req.ProductId, SenderFullName = req.SenderFullName, SenderBankName = req.SenderBankName, Created = DateTime.UtcNow
                });
                return new WireTransferSenderInfoSaveResponse { Result = true };
            });

            On<SubscriptionCancellationRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var sub = user.Subscription;
                if (sub == null || sub.Status != "Active" || (req.SubscriptionId != 0 && req.SubscriptionId != sub.Id))
                    return new SubscriptionCancellationResponse
                    {
                        SubscriptionId = req.SubscriptionId, SubscriptionCancelled = false, ErrorMessage = "There is no active subscription to cancel",
                        LastSubscripitonStatus = ToSubscriptionDto(user)
                    };
                sub.Status = "Canceled";
                return new SubscriptionCancellationResponse { SubscriptionId = sub.Id, SubscriptionCancelled = true, LastSubscripitonStatus = ToSubscriptionDto(user) };
            });

            // Carrier billing and Qitaf: unpaid unless a test approved billing.
            On<DirectSMSPaymentInitRequest>((req, call) => Billing(call, new DirectSMSPaymentInitResponse(), r => r.TransactionId = Store.Token(),
                (r, m) => { r.SmsPaymentError = true; r.FriendlyErrorMessage = m; }));
            On<SMSPaymentSubscriptionInitRequest>((req, call) => Billing(call, new SMSPaymentSubscriptionInitResponse(), r => { r.TransactionId = Store.Token(); r.SubscriptionContractId = Store.Token(); },
                (r, m) => { r.SmsPaymentError = true; r.FriendlyErrorMessage = m; }));
            // Resending a PIN sends nothing here. The approve action sets no field, so an approved
            // answer is just the empty response.
            On<ResendVerificationPinRequest>((req, call) => Billing(call, new ResendVerificationPinResponse(), r => { },
                (r, m) => { r.SmsPaymentError = true; r.FriendlyErrorMessage = m; }));
            On<ZainSMSDirectPaymentInitRequest>((req, call) => Billing(call, new ZainSMSDirectPaymentInitResponse(), r => r.TransactionId = Store.Token(),
                (r, m) => { r.SmsPaymentError = true; r.FriendlyErrorMessage = m; }));
            On<ZainSMSPaymentSubscriptionInitWithPinRequest>((req, call) => Billing(call, new ZainSMSPaymentSubscriptionInitWithPinResponse(), r => r.Zaldazo_SubscriptionLogId = Store.Token(),
                (r, m) => { r.SmsPaymentError = true; r.FriendlyErrorMessage = m; }));
            On<QitafPointsInitRequest>((req, call) => Billing(call, new QitafPointsInitResponse(), r => r.ZaldazoPaymentTransactionId = store.NewId(),
                (r, m) => { r.SmsPaymentError = true; r.ResponseText = m; }));
        }

        /// <summary>
        /// None of the request's own fields reach this step. Phone numbers, PINs, operators and
        /// amounts are not read, and no message or charge goes out. The answer depends only on the
        /// store flag, and an approved call gets new identifiers that this file does not store.
        /// </summary>
        T Billing<T>(Call call, T response, Action<T> approve, Action<T, string> decline)
        {
            call.RequireUser(store);
            if (store.BillingApproves)
                approve(response);
            else
                decline(response, BillingDeclined);
            return response;
        }

        ProductPurchaseResponse Purchase(ProductPurchaseRequest req, User user)
        {
            var product = store.Product(req.ProductId) ?? throw new ApiError(404, "NotFound", "Product not found");
            PromoCodeValidationResult promo = null;
            if (req.PromoCodeApplied && !string.IsNullOrEmpty(req.PromoCode))
            {
                promo = ValidatePromo(req.PromoCode, user, product.Id);
                if (!promo.isValidPromoCode)
                    return Declined(promo.ErrorMsg, false);
            }
            if (product.IsSubscription && user.Subscription?.IsActive(DateTime.UtcNow) == true)
                return Declined("You already have an active membership", false);
            var total = FinalPrice(product, user, promo, req.IgnoreProductPromotion, out _);
            if (Math.Abs(total - req.TotalCalculatedPrice) > 0.01f)
                return Declined($"The price has changed to {total:0.##}; please review your order", false);

            Card card = null;
            var useCredit = req.UseZaldazoCredit;
            if (useCredit)
            {
                if (user.CreditBalance + 0.001f < total)
                    return Declined("Your credit is not enough for this purchase", true);
                user.CreditBalance -= total;
            }
            else
            {
                // Every other method is a billing service.
                card = req.UseCreditCard ? user.Cards.FirstOrDefault(c => c.Id == req.CreditCardId) : null;
                if (req.UseCreditCard && card == null)
                    return Declined("Card not found", true);
                // When billing is approved, the purchase succeeds here without charging any card,
                // carrier or processor page. A named card only tags the recorded transaction.
                if (!store.BillingApproves)
                {
                    AddTransaction(user, total, product.Title_en, product.Id, card, "Declined");
                    var declined = Declined(BillingDeclined, true);
                    declined.SmsPaymentError = req.UseSMSPayment;
                    return declined;
                }
            }

            if (promo != null)
                store.PromoCodes.First(p => p.Id == promo.PromotionId).RedeemedByUserIds.Add(user.Id);
            AddTransaction(user, useCredit ? -total : total, product.Title_en, product.Id, card);

            var response = new ProductPurchaseResponse { Result = true, isPurchaseRequestValid = true, OrderId = store.NewId(), ResponseStatus = new ResponseStatus() };
            response.OrderItemId = response.OrderId;
            if (product.IsSubscription)
            {
                var now = DateTime.UtcNow;
                user.Subscription = new Subscription
                {
                    Id = store.NewId(), ProductId = product.Id, Status = "Active", Started = now, NextBillingDate = now.AddMonths(1),
                    PaymentMethod = useCredit ? PaymentMethods.ZaldazoCredit.ToString() : req.PaymentMethod.ToString()
                };
                response.SubscriptionResult = ToSubscriptionDto(user);
            }
            var doctor = store.Doctor(req.SellerUserAuthId ?? 0);
            if (!product.IsSubscription && doctor != null)
                response.ConsultationProduct = ToDto(NewConsultation(user, doctor, 0, product.Id));
            return response;
        }

        static UserSubscriptionDto ToSubscriptionDto(User user)
        {
            var sub = user.Subscription;
            var active = sub?.IsActive(DateTime.UtcNow) == true;
            return new UserSubscriptionDto
            {
                UserAuthId = user.Id,
                isSubscriber = sub != null,
                SubscriptionId = sub?.Id ?? 0,
                SubscriptionStatus = sub?.Status,
                isSubscriptionActive = active,
                CanUseSubscriptionBenefits = active,
                PaymentMethod = sub?.PaymentMethod,
                SubscriptionDate = sub?.Started ?? default,
                LastBillingDate = sub?.Started ?? default,
                NextBillingDate = sub?.NextBillingDate ?? default
            };
        }

        static ProductPurchaseResponse Declined(string message, bool valid) => new ProductPurchaseResponse
        {
            Result = false, isPurchaseRequestValid = valid, UserMsg = message, ResponseStatus = new ResponseStatus("PaymentDeclined", message)
        };

        void AddTransaction(User user, float amount, string description, int productId, Card card, string result = "Succeeded") =>
            store.Transactions.Add(new Transaction
            {
                Id = store.NewId(), UserId = user.Id, Amount = amount, Description = description, ProductId = productId, Card = card, Result = result, Created = DateTime.UtcNow
            });

        /// <summary>An amount that includes VAT (the seed's prices do) without it, as product info and the promo answer give prices.</summary>
        static float BeforeVat(float amount, float vatPercentage) => (float)Math.Round(amount / (1 + vatPercentage / 100), 2);

        /// <summary>The price the buyer pays: the country price less the product promotion (unless ignored) and the promo code.</summary>
        float FinalPrice(Product product, User user, PromoCodeValidationResult promo, bool ignorePromotion, out Country country)
        {
            var price = store.PriceOf(product, user.CountryId) ?? throw new ApiError(400, "NoPrice", "The product has no price");
            country = store.Country(price.CountryId);
            var discount = ignorePromotion ? 0 : product.PromotionDiscountPercentage;
            if (promo?.isValidPromoCode == true)
                discount = Math.Max(discount, promo.PromotionDiscountPercentage);
            return (float)Math.Round(price.Amount * (100 - discount) / 100, 2);
        }

        PromoCodeValidationResult ValidatePromo(string code, User user, int? productId)
        {
            var promo = store.PromoCodes.FirstOrDefault(p => string.Equals(p.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase));
            var result = new PromoCodeValidationResult { PromoCode = code, BuyerUserAuthId = user.Id, ProductId = productId, PromotionType = PromotionType.Product };
            result.ErrorMsg = promo == null ? "Invalid promo code"
                : promo.ExpiresUtc < DateTime.UtcNow ? "This promo code has expired"
                : promo.ProductIds.Count > 0 && !promo.ProductIds.Contains(productId ?? 0) ? "This promo code does not apply to this product"
                : promo.RedeemedByUserIds.Contains(user.Id) ? "You have already used this promo code"
                : null;
            result.isValidPromoCode = result.ErrorMsg == null;
            if (promo != null)
            {
                result.PromotionId = promo.Id;
                result.PromotionRedeemCount = promo.RedeemedByUserIds.Count;
                if (result.isValidPromoCode)
                    result.PromotionDiscountPercentage = promo.DiscountPercentage;
            }
            return result;
        }

        ProductInfo ToProductInfo(Product product, User user, int? sellerId)
        {
            var price = store.PriceOf(product, user.CountryId);
            var final = FinalPrice(product, user, null, false, out var country);
            var productTypeOk = Enum.TryParse<ProductTypes>(product.Type, out var productType);
            return new ProductInfo
            {
                ProductId = product.Id,
                ProductCode = product.Code,
                ProductTitle = product.Title_en,
                ProductTitle_ar = product.Title_ar,
                ProductDescription = product.Description_en,
                ProductType = productTypeOk ? productType : ProductTypes.FullConsultation,
                isSubscriptionProudct = product.IsSubscription,
                ProductSellerId = sellerId ?? 0,
                // Before VAT (the seed's prices include it), which the app adds to the discounted price; the promotion a
                // fraction (0.5 for 50 %), which the app multiplies the price by.
                ProductPrice = BeforeVat(price?.Amount ?? 0, country?.VATPercentage ?? 0),
                ProductInPromotion = product.PromotionDiscountPercentage > 0,
                PromotionDiscountPercentage = product.PromotionDiscountPercentage / 100,
                PromotionTitle = product.PromotionTitle,
                ProductFinalPrice = final,
                InsuranceProvidersInfo = InsuranceOf(store.Doctor(sellerId ?? 0), product),
                TenantInfo = new TenantInfoDto
                {
                    ProductCountryID = price?.CountryId ?? 0,
                    BuyerCountryID = user.CountryId,
                    ProductCurrencyID = country?.CurrencyId ?? 0,
                    PresentationCurrencyID = country?.CurrencyId ?? 0,
                    PresentationCurrencyShortName = country?.Currency_en,
                    PresentationCurrencyLongName = country?.Currency_en,
                    PresentationCurrencyISOCode_en = country?.CurrencyISOCode,
                    ProductCountryISOCode = country?.ISOCode,
                    // A fraction (0.15 for 15 %): the app shows it times 100.
                    VATPercentage = country?.VATPercentage / 100,
                    VATValue = country == null ? null : (float)Math.Round(final - final / (1 + country.VATPercentage / 100), 2),
                    CurrencyCode_En = country?.Currency_en,
                    CurrencyCode_Ar = country?.Currency_ar,
                    SellerCountry = country?.Name_en
                }
            };
        }

        static MobileOperator ToOperator(SmsCarrier c) => new MobileOperator
        {
            CountryId = c.CountryId, CurrencyId = c.CurrencyId, OperatorCode = c.Code, OperatorName = c.Name, InternationalCountryDialCode = c.DialCode, OperatorFees = c.Fees
        };

        /// <summary>The insurers the seller accepts, after the "no insurance" row checkout starts on (row 0).</summary>
        InsuranceProvidersInfo InsuranceOf(Doctor doctor, Product product)
        {
            var accepted = store.InsuranceProviders.Where(i => doctor?.InsuranceProviderIds.Contains(i.Id) == true).ToList();
            if (accepted.Count == 0)
                return new InsuranceProvidersInfo { isInsuranceAccepted = false };
            var rows = new List<Zaldazo.Backend.Service.ServiceModel.InsuranceProvider> { new Zaldazo.Backend.Service.ServiceModel.InsuranceProvider { isNoInsuranceItem = true, isEnabled = true, Name_en = "No insurance", Name_ar = "بدون تأمين", Name_tr = "No insurance", ConsultationProductId = product.Id } };
            rows.AddRange(accepted.Select(i => new Zaldazo.Backend.Service.ServiceModel.InsuranceProvider
            {
                Id = i.Id, CountryId = i.CountryId, Code = "INS" + i.Id, Name_en = i.Name_en, Name_ar = i.Name_ar, Name_tr = i.Name_en, isEnabled = true, ConsultationProductId = product.Id
            }));
            return new InsuranceProvidersInfo { isInsuranceAccepted = true, AcceptedInsuranceProviders = rows };
        }

        UserPaymentMethods PaymentMethodsOf(User user)
        {
            var country = store.Country(user.CountryId);
            // The saved cards in the three places the app lists them: a Mada card as Mada, the others as the card and
            // the 3-D Secure card.
            var mada = user.Cards.FirstOrDefault(c => string.Equals(c.Brand, "MADA", StringComparison.OrdinalIgnoreCase));
            var others = user.Cards.Where(c => c != mada).ToList();
            var card = others.FirstOrDefault();
            CreditCardDto Details(Card c) => c == null ? null : new CreditCardDto
            {
                Id = c.Id, UserAuthId = user.Id, CardHolder = c.CardHolder, CardBin = c.CardBin, CardLast4Digits = c.Last4,
                CardExpiryMonth = c.ExpiryMonth, CardExpiryYear = c.ExpiryYear, CardBrand = c.Brand
            };
            return new UserPaymentMethods
            {
                ZaldazoCreditBalance = user.CreditBalance,
                ZaldazoBalance = new ZaldazoBalance
                {
                    isEnabled = true,
                    ZaldazoCreditBalance = user.CreditBalance,
                    ZaldazoBalanceInCurrencyId = country?.CurrencyId ?? 0,
                    ZaldazoBalanceInCurrencyShortName = country?.Currency_en
                },
                CreditCard = card == null ? null : new Zaldazo.Backend.Service.ServiceModel.CreditCard
                {
                    isEnabled = true,
                    CardDetails = Details(card)
                },
                MadaPaymentMethod = mada == null ? null : new MadaPaymentMethod { isEnabled = true, isPaymentMehodEnabled = true, CardDetails = Details(mada) },
                SMSPaymentMethod = store.SmsCarriers.Count == 0 ? null : new Zaldazo.Backend.Service.ServiceModel.PaymentGateway.SMSPayment.SMSPaymentMethod
                {
                    isEnabled = true,
                    SupportedCarriers = store.SmsCarriers.Where(c => c.CountryId == user.CountryId).Select(ToOperator).ToList()
                },
                // A new card is paid on the payment processor's page (a billing service).
                CreditCard3DSecurePaymentMethod = new CreditCard3DSecurePaymentMethod { isEnabled = true, isPaymentMehodEnabled = true, CardDetails = Details(others.ElementAtOrDefault(1)) },
                QitafPoints = store.Qitaf == null ? null : new QitafPoints { isEnabled = true, MobileOperator = ToOperator(store.Qitaf) },
                ZaldazoCreditTopUpPaymentMethod = store.CreditTopUp == null ? null : new CreditTopUpPaymentMethod
                {
                    isEnabled = true,
                    isPaymentMehodEnabled = true,
                    Title = store.CreditTopUp.Title,
                    WebUrl_en = store.CreditTopUp.WebUrl,
                    WebUrl_ar = store.CreditTopUp.WebUrl,
                    WebUrl_tr = store.CreditTopUp.WebUrl
                },
                WireTransferMethod = store.WireTransfer == null ? null : new WireTransferPaymentMethod
                {
                    isEnabled = true,
                    isPaymentMehodEnabled = true,
                    Title = store.WireTransfer.Title,
                    SubTitle = store.WireTransfer.SubTitle,
                    CompanyWireTransferInfoHTML = store.WireTransfer.InfoHtml
                }
            };
        }
    }
}
