/*
 * Sets up the billing library and passes its events on to the UnibillConnector on the
 * GLOBAL-tagged object. Awake subscribes four handlers, initialises Unibiller and the Amazon
 * banner ads, and OnDestroy removes the same four handlers. When the library reports it is ready,
 * items are sorted into named fields by display name; UnibillConnector.Start and UnlockAllButton
 * read those fields. Every forwarded callback looks the connector up again at the moment it runs.
 */
using System;
using Unibill;
using UnityEngine;

public class UnibillItemHolder : MonoBehaviour
{
	/// <summary>
	/// Holds the first instance whose Awake runs; later instances do not replace it.
	/// </summary>
	public static UnibillItemHolder _unibillHolder;
	private UnibillConnector connector;



	public PurchasableItem[] items;
	public PurchasableItem SmallCoinPack;
	public PurchasableItem MediumCoinPack;
	public PurchasableItem LargeCoinPack;
	public PurchasableItem MassiveCoinPack;
	public PurchasableItem UnlockAll;
	public bool hasInit;


	public System.Threading.CancellationTokenSource CTS;
	public void Awake()
	{
		if (_unibillHolder == null)
		{
			_unibillHolder = this;
		}
		Debug.Log("Starting Unibill");


		// Without this inventory resource, Awake returns before subscribing or initialising, so
		// none of the handlers below ever run.
		if (Resources.Load("unibillInventory.json" ) == null)
		{
			Debug.LogError("You must define your purchasable inventory within the inventory editor!"  );
			return;
		}
		try
		{

			CTS = new System.Threading.CancellationTokenSource();


			// Keeps this instance from subscribing the handlers and initialising more than once.
			if(!hasInit)
			{
				Unibiller.onBillerReady += onBillerReady;
				Unibiller.onTransactionsRestored += onTransactionsRestored;
				Unibiller.onPurchaseFailed += onFailed;
				Unibiller.onPurchaseComplete += OnPurchased;
				
				Unibiller.Initialise(null);

				EasyAmazonAdsManager.Init("YOUR_AMAZON_APP_KEY", AmazonBannerSize.Auto, AmazonBannerPlacement.BottomCenter, true, true);


				hasInit=true;
				Debug.Log("hasInit = "+hasInit);
			}
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}


	}

	private bool hasRestored;
	/// <summary>
	/// hasRestored makes this notify the connector only once per instance. The notice is sent
	/// whether or not the library has reported ready.
	/// </summary>
	public void Start()
	{
		CTS = new System.Threading.CancellationTokenSource();

		if (GameObject.FindGameObjectWithTag("GLOBAL") != null && !hasRestored)
		{
			connector = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
			hasRestored=true;
			
			connector = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
			if (connector != null)
			{
				connector.onBillerReady(this);

			}
		}
		else
		{
		}
	}

	void OnDestroy()
	{
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseFailed -= onFailed;
		Unibiller.onPurchaseComplete -= OnPurchased;
	}

	/// <summary>
	/// On CRITICAL_ERROR, items is still replaced but the named fields are left as they were.
	/// </summary>
	void onBillerReady(UnibillState state)
	{
		Debug.Log("onBillerReady:" + state);
		items = Unibiller.AllPurchasableItems;
		if(state!=UnibillState.CRITICAL_ERROR)
		{
			Debug.Log("Available items:");
			for (int i = 0; i < items.Length; i++)
			{
				Debug.Log(items[i].name);
				// Names must match exactly. Names that don't match are ignored, and if two items
				// share a name the later one wins.
				switch (items[i].name)
				{
					case "Small Coin Pack":
						{
							Debug.Log("SmallCoinFound");
							SmallCoinPack = items[i];
							break;
						}
					case "Medium Coin Pack": MediumCoinPack = items[i]; break;
					case "Large Coin Pack": LargeCoinPack = items[i]; break;
					case "Massive Coin Pack": MassiveCoinPack = items[i]; break;
					case "Unlock All": UnlockAll = items[i]; break;


				}

			}
			
		}
	}


	/// <summary>
	/// A failed restore is ignored without logging.
	/// </summary>
	void onTransactionsRestored(bool success)
	{

		if (success)
		{
			Debug.Log("Transactions restored.");
			items = Unibiller.AllPurchasableItems;

			if(GameObject.FindGameObjectWithTag("GLOBAL") != null)
			{
				connector=GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
				if(connector!=null)
					connector.onTransactionsRestored(success,this);
			}
		}
	}


	void OnPurchased(PurchasableItem item)
	{
		Debug.Log("OnPurchased called.");
		connector = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
		if (connector != null)
		{
			Debug.Log("PURCHASE SUCCESSFUL");
			
			connector.onPurchased(item);
		}

	}
	/// <summary>
	/// Resets timeScale even if no connector is found.
	/// </summary>
	void onCancelled(PurchasableItem item)
	{
		Time.timeScale = 1f;
		connector = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
		if (connector != null)
		{
			Debug.Log("PURCHASE CANCELLED");
			connector.onCancelled(item);
		}

	}

	/// <summary>
	/// timeScale is reset before the lookup, so the game resumes even without a connector.
	/// </summary>
	void onFailed(PurchaseFailedEvent failedEvent)
	{
		
		PurchasableItem item=failedEvent.PurchasedItem;
		Debug.Log("PURCHASE ERRORS");
		Time.timeScale = 1f;
		
		connector = GameObject.FindGameObjectWithTag("GLOBAL").GetComponent<UnibillConnector>();
		Debug.Log("FAILED");
		if (connector != null)
		{
			if (Unibiller.Errors.Length > 0)
			{
				for (int i = 0; i < Unibiller.Errors.Length; i++)
				{
						Debug.Log(Unibiller.Errors[i].ToString());
				}
			}
			
			connector.onFailed(item);
		}



	}
}
