/*
 * Declares an Apple Pay contract with two availability checks, a payment call for an order and an
 * event carrying ApplePayEventArgs.
 */
using System;
using SolleVia.Mobile.Data.Model;
using TalteNor.Interfaces;

namespace TalteNor
{
    public interface IApplePay
    {
        event EventHandler<ApplePayEventArgs> OnApplePayEvent;

        bool CanPay();

        bool CanPayNet();

        void MakeApplePay(OpenOrder order);
    }
}
