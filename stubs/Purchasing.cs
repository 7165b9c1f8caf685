// Stand-in of the billing service for running the scripts here: the IAP button that the scene
// wires to the store's purchase complete and purchase failed actions. Its store answers unpaid;
// only a test's own call sets paid.
using System;

namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class IAPButton : MonoBehaviour
    {
        public static bool paid;

        public string productId;
        public Action<Product> onPurchaseComplete;
        public Action onPurchaseFailed;

        public void Purchase()
        {
            if (paid)
            {
                onPurchaseComplete(new Product { definition = new ProductDefinition { id = productId } });
            }
            else
            {
                onPurchaseFailed();
            }
        }
    }
}
