/*
 * Ways an order can be paid; PayAtStore is 0 and so the default.
 */
namespace TalteNor.ViewModel;

public enum PaymentMethods
{
    PayAtStore,
    PayPall, 
    ApplePay, 
    AndoirdPay
}
