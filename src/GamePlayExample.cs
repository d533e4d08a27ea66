/*
 * Forwards store button presses to GameBillingManagerExample: Start runs its init, and each public
 * handler passes one fixed product ID string to purchase. Some IDs differ from the handler names.
 */
using UnityEngine;

/// <summary>
/// Binds store buttons to in-app purchases.
/// Each public method buys one product through GameBillingManagerExample,
/// which is initialized when the component starts.
/// </summary>

public class GamePlayExample : MonoBehaviour
{
		public DefaultPreviewButton[]	initBoundButtons;

		private void Start ()
		{
				// Billing is initialized once here rather than in each purchase handler.
				GameBillingManagerExample.init ();
		}

		public void removeads ()
		{
				GameBillingManagerExample.purchase ("removeads");
		}

		public void unlockguns ()
		{
				GameBillingManagerExample.purchase ("unlockguns");
		}
		public void unlocklevels  ()
		{
				// The product ID sent is unlockalllevels, not the method name.
				GameBillingManagerExample.purchase ("unlockalllevels");

		}

		public void unlocklevelsandguns  ()
		{

				// Sends the single combined guns-and-levels product ID.
				GameBillingManagerExample.purchase ("unlockallgunsandlevels");


		}
		 public void discountguns()
		{
			  
			GameBillingManagerExample.purchase ("discountguns");
		}
		public void discountLevels()
		{
			  
			GameBillingManagerExample.purchase ("discountlevels");

		}
		 public void morediscountguns()
		{
			  
			 
		GameBillingManagerExample.purchase ("morediscountguns");

		}public void morediscountLevels()
		{
			  
		 
			  
		GameBillingManagerExample.purchase ("morediscountlevels");
		}
		public void GetCoins_()
		{
			  
		 
			  
		GameBillingManagerExample.purchase ("coinspurchase");
		}
}
