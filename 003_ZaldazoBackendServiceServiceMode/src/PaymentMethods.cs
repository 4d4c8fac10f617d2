namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values are explicit and out of declaration order; gaps such as 6 to 10 are unused.
    /// </summary>
    public enum PaymentMethods
    {
        // Hard coded. no lookup change allowed
        None = 0,

        // First time added to backend only. no changes needed.
        ZaldazoCredit = 4, //Added 

        //Migrated from consult payment.
        CreditCard = 2,
        SMS = 1,
        WireTransfer = 3,

        QitafPoints = 5,
        Mada = 11,
        CreditCard3DSecure = 12,
        STCPay = 13,
        ApplePay = 14,
        BalanceRecharge = 15, //Its added An As A Service To Save Payment Method Of The User 
        CreditTopUp = 16,
        ExternalPaymentGateway = 17,
        Tabby = 18,
        TradeCard,
        none = None
    }
}
