// Stand-in for OpenIAB in-app billing (not OpenIAB): every purchase is answered unpaid, unless a
// test's own call sets paid.
using System;

namespace OnePF
{
    public class Purchase
    {
        public string Sku;
    }

    public static class OpenIAB
    {
        /// <summary>Set only by a test.</summary>
        public static bool paid;

        public static void purchaseProduct(string sku)
        {
            if (paid)
                OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = sku });
            else
                OpenIABEventManager.purchaseFailedEvent(sku + " was not paid");
        }
    }

    public static class OpenIABEventManager
    {
        public static Action<Purchase> purchaseSucceededEvent = delegate { };
        public static Action<string> purchaseFailedEvent = delegate { };
    }
}
