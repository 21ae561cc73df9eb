using UnityEngine;

namespace EasyMobile
{
	/// <summary>
	/// Types of IAP products supported by the plugin.
	/// </summary>
	public enum IAPProductType 
	{
        /// <summary>
        /// Implicit values from 0: Consumable 0, NonConsumable 1, Subscription 2.
        /// </summary>
        Consumable,         //!< Consumable product type.
        NonConsumable,      //!< Non-consumable product type.
        Subscription        //!< Subscription product type.
	}
}
