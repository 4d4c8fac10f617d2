namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Explicit codes with 12 unused. These numbers do not match PaymentMethods, for example
    /// CreditCard is 6 here but 2 there, so map between the two enums by name and never cast.
    /// </summary>
    public enum PaymentProviderCodeEnum
    {
        // Hard coded. no lookup change allowed
        None = 0,

        // Look up, Added. no changes needed
        TPaySTC = 1, //Added 
        TPayZain = 2, //Added
        TPayMobily = 3, //Added
        ZainKSA = 4, //SMS
        WireTransfer = 5, //Added  //Mapped from consult payment.WireTransfer,

        // First time added to backend only. no changes needed.
        CreditCard = 6, //Added //Also added in consult payment. CreditCard,

        // First time added to backend only. no changes needed.
        ZaldazoCredit = 7, //Added 
        Qitaf = 8,
        TPayOrange = 9, //Added
        TPayVodafone = 10, //Added
        TPayWataniah = 11,

        //First time added to backend only. no changes needed.
        Mada = 13,
        CreditCard3DSecure = 14,
        STCPay = 15,
        ApplePay = 16,
        BalanceRecharge = 17, //Its added As A Service To Save Payment Method Of The User!
        CreditTopUp = 18,
        AlDawaaGateway = 19,
        Tabby = 20,
        NBE,
        ZAIN,
        z,
        SellValuTechServices_QitafPoints,
        SellValuTechServices_STCPay
    }
}
