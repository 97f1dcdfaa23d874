/*
 * Runs a helicopter and mission selection screen whose choices are gated by purchases made through
 * Unibill. Start checks that the purchase inventory resource exists, subscribes to the billing
 * events, initialises the biller, fills the item catalog and caches the scene objects Fly,
 * Fly_unactive and Tutorial. The billing callbacks set static flags (initialized, restoring,
 * purchase_error) that other scripts can read, and coroutines clear some of them after a delay.
 * Until game_started is set, each OnGUI pass reads Fly_control.chopper or Mission1.mission, checks
 * purchase counts at fixed catalog indices, and turns those three objects on or off to allow or
 * block play, drawing a buy button when the chosen aircraft is not owned. Start must run before
 * Update and OnGUI, because both index the items array that Start fills.
 */
using System.Collections;
using UnityEngine;
using Unibill;
using System.IO;
using Unibill.Impl;
using Unibill.Demo;

/// <summary>
/// Puts the component under Unibill/UnibillDemo in the Add Component menu. Unity calls Start once,
/// Update once per frame and OnGUI once per GUI event, so OnGUI can run several times in one frame
/// and repeat its purchase lookups each time.
/// </summary>
[AddComponentMenu("Unibill/UnibillDemo")]
public class UnibillDemo : MonoBehaviour {

	/// <summary>
	/// Created in initCombobox; OnGUI reads its selected index on every pass outside missions.
	/// </summary>
	private ComboBox box;
	/// <summary>
	/// Holds one label per catalog item, in the same order as items. initCombobox sizes it, and
	/// Update rewrites every entry in place each frame, so its length stays that of the catalog
	/// read at startup.
	/// </summary>
	private GUIContent[] comboBoxList;
	/// <summary>
	/// Built once in initCombobox from the font field, with white text, a hover background and 4
	/// pixels of padding on every side.
	/// </summary>
	private GUIStyle listStyle;
	/// <summary>
	/// Overwritten from box at the start of each non-mission OnGUI pass.
	/// </summary>
	private int selectedItemIndex;
	/// <summary>
	/// Snapshot of Unibiller.AllPurchasableItems taken in initCombobox. OnGUI uses fixed positions
	/// up to index 17, so the catalog must keep its order and hold at least 18 items or those
	/// lookups throw IndexOutOfRangeException.
	/// </summary>
	private PurchasableItem[] items; 

	/// <summary>
	/// Copied into listStyle by initCombobox, so it must be set before Start runs to have any
	/// effect.
	/// </summary>
	public Font 	font;
	/// <summary>
	/// Start overwrites this and the next two fields with GameObject.Find results, so values
	/// assigned in the inspector are replaced at startup.
	/// </summary>
	public GameObject Fly_gameObject;
	public GameObject Fly_unactive_gameObject;
	public GameObject Tutorial_gameObject;
	/// <summary>
	/// Buy button style used by most aircraft blocks in OnGUI; buyButton below is used only for
	/// chopper values 5 and 12.
	/// </summary>
	public GUIStyle buyButton;
	public GUIStyle buy_2_Button;
	public GUIStyle restoreButton;
	/// <summary>
	/// The description textures below are drawn at the right of the screen for the chosen aircraft
	/// when show_description is true, whether or not the aircraft is owned.
	/// </summary>
	public Texture2D oh6_description;
	public Texture2D uh1_description;
	public Texture2D ah64_description;
	public Texture2D mi8_description;
	public Texture2D uh60_description;
	public Texture2D mi24_description;
	public Texture2D ka50_description;
	public Texture2D cobra_description;
	public Texture2D chinook_description;
	public Texture2D ch53_description;
	public Texture2D kiowa_description;
	public Texture2D tiger_description;
	public Texture2D stealthhawk_description;
	public Texture2D v22_description;
	public Texture2D lock_bg;
	public Texture2D restore_loading;
	
	/// <summary>
	/// Static, so the value is shared by every instance and readable from other scripts. While
	/// true, OnGUI does nothing.
	/// </summary>
	public static bool game_started;
	/// <summary>
	/// Set by onBillerReady. A purchase click made while this is still false also raises
	/// purchase_error.
	/// </summary>
	public static bool initialized;
	/// <summary>
	/// Cleared by onTransactionsRestored and by the Wait coroutine.
	/// </summary>
	public static bool restoring;
	/// <summary>
	/// Raised by onFailed or by a purchase click made before the biller is ready, and cleared 5
	/// seconds later by Wait_error.
	/// </summary>
	public static bool purchase_error;
	public static bool show_description = false;
	/// <summary>
	/// Set in Start from the loaded scene name; chooses which half of OnGUI runs.
	/// </summary>
	public static bool missions;
	/// <summary>
	/// Recomputed by whichever chopper block in OnGUI matches. When Fly_control.chopper matches no
	/// block, the previous value is kept and still drives the location checks.
	/// </summary>
	private bool chopper_available;

	/// <summary>
	/// Subscribes to the events before calling Initialise, so the handlers are already in place
	/// whenever the biller raises them.
	/// </summary>
	void Start() {
	
		// Without the inventory resource the component deactivates its GameObject and returns
		// before subscribing, so no handler, no Initialise and no catalog exist afterwards; Update
		// and OnGUI do not run on an inactive object.
		if(Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		Unibiller.onBillerReady += this.onBillerReady;
		Unibiller.onTransactionsRestored += this.onTransactionsRestored;
		Unibiller.onPurchaseCancelled += onCancelled;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		Unibiller.onPurchaseDeferred += onDeferred;
		// Download events only write to the log and do not change any state this class reads.
		Unibiller.onDownloadProgressedEvent += (item, progress) => Debug.Log(item + " " + progress + "");
		Unibiller.onDownloadFailedEvent += (item, error) => Debug.LogError (error);
		// On a completed download, logs every file name in the given folder and prints the text of
		// each file whose name ends in "txt" and whose size is under 10000 bytes; a 12000-byte
		// notes.txt is named in the log but its text is not printed.
		Unibiller.onDownloadCompletedEventString += (item, dir) =>  {
			Debug.Log ("Completed download: " + item);
			foreach(FileInfo file in new DirectoryInfo(dir).GetFiles()) {
				Debug.Log(file.Name);
				if(file.Name.EndsWith("txt") && file.Length < 10000) {
					Debug.Log (Util.ReadAllText(file.FullName));
				}
			}
		};
		// Passes null to Initialise. Readiness is reported later through onBillerReady, not by
		// this call.
		Unibiller.Initialise(null);
		
		// Must run before the first Update or OnGUI, since both index items and comboBoxList.
		initCombobox();
		
		// GameObject.Find only returns active objects. Fly_unactive must be active in the scene at
		// load, or the next line dereferences null and Start stops with a NullReferenceException.
		Fly_gameObject = GameObject.Find("Fly");
		Fly_unactive_gameObject = GameObject.Find("Fly_unactive");
		// Hides the locked-state object until OnGUI decides otherwise; chopper 0 is chosen next,
		// which OnGUI treats as always available.
		Fly_unactive_gameObject.active = false;
		Fly_control.chopper = 0;
		Tutorial_gameObject = GameObject.Find("Tutorial");
		
		// missions is true only for scenes named exactly "missions" or "missions_LO"; any other
		// scene name gives the chopper-selection path in OnGUI.
		if(Application.loadedLevelName != "missions" && Application.loadedLevelName != "missions_LO") {
			missions = false;
		} else {
			missions = true;
		}
	}
	
	/// <summary>
	/// Sets initialized whatever state is passed in, so a reported failure still counts as ready
	/// here.
	/// </summary>
	private void onBillerReady(UnibillState state) {
        Debug.Log("onBillerReady:" + state);
		initialized = true;
    }
	
	/// <summary>
	/// Clears restoring whether or not success is true.
	/// </summary>
	private void onTransactionsRestored (bool success)
    {
		Debug.Log ("Transactions restored.");
		restoring = false;
	}
	
	/// <summary>
	/// Starts a coroutine that clears restoring after 0.1 seconds.
	/// </summary>
	void executeWait()
	{
	StartCoroutine(Wait(0.1f));}
	
	/// <summary>
	/// Waits the given number of seconds of scaled game time, then clears restoring; if
	/// Time.timeScale is 0 the wait does not end.
	/// </summary>
	IEnumerator Wait(float seconds)
	{
	yield return new WaitForSeconds(seconds);
	restoring = false;   
	}
	
	/// <summary>
	/// Each call starts its own coroutine, so after two failures 3 seconds apart the flag is
	/// cleared 5 seconds after the first one, only 2 seconds after the second.
	/// </summary>
	void executeWait_error()
	{
	StartCoroutine(Wait_error(5f));}
	
	/// <summary>
	/// Waits the given seconds of scaled time, then clears purchase_error.
	/// </summary>
	IEnumerator Wait_error(float seconds)
	{
	yield return new WaitForSeconds(seconds);
	purchase_error = false;   
	}
	
	/// <summary>
	/// Only logs. OnGUI polls GetPurchaseCount on every pass, so a completed purchase unlocks its
	/// aircraft without this handler changing any state.
	/// </summary>
	private void onPurchased (PurchaseEvent e) {
		Debug.Log("Purchase OK: " + e.PurchasedItem.Id);
		Debug.Log ("Receipt: " + e.Receipt);
		Debug.Log (string.Format ("{0} has now been purchased {1} times.", e.PurchasedItem.name, Unibiller.GetPurchaseCount (e.PurchasedItem)));
	}
	
	private void onCancelled(PurchasableItem item) {
		Debug.Log ("Purchase cancelled: " + item.Id);
	}
	
	private void onDeferred(PurchasableItem item) {
		Debug.Log ("Purchase deferred blud: " + item.Id);
	}
	
	/// <summary>
	/// Raises purchase_error and starts the 5 second timer that clears it.
	/// </summary>
	private void onFailed(PurchasableItem item) {
		Debug.Log("Purchase failed: " + item.Id);
		purchase_error = true;
		executeWait_error();
	}

	/// <summary>
	/// Labels start as "title - price" from each item's localized fields; Update replaces them each
	/// frame with a three-part label.
	/// </summary>
	private void initCombobox() {
		box = new ComboBox();
		
		items = Unibiller.AllPurchasableItems;
		
		comboBoxList = new GUIContent[items.Length];
		for(int i = 0; i < items.Length; i++) {
			comboBoxList[i] = new GUIContent(string.Format("{0} - {1}", items[i].localizedTitle, items[i].localizedPriceString));
		}
		
		listStyle = new GUIStyle();
		listStyle.font = font;
		listStyle.normal.textColor = Color.white; 
		// Sets both the hover and on-hover backgrounds to the same new 2 by 2 texture.
		listStyle.onHover.background = listStyle.hover.background = new Texture2D(2, 2);
		listStyle.padding.left = listStyle.padding.right = listStyle.padding.top = listStyle.padding.bottom = 4;
	}
	
	/// <summary>
	/// Rebuilds every label as "name - title - price" each frame, so localized titles and prices
	/// that change after startup appear on the next frame. Reads comboBoxList and items together,
	/// so both must have the length set in initCombobox.
	/// </summary>
	public void Update() {
			for(int i = 0; i < items.Length; i++) {
				comboBoxList[i] = new GUIContent(string.Format("{0} - {1} - {2}", items[i].name, items[i].localizedTitle, items[i].localizedPriceString));
			}
	}
	
	/// <summary>
	/// When game_started is false, either handles the selection screen (missions false) or the
	/// mission screen (missions true). On the selection screen, at most one chopper block runs per
	/// pass because Fly_control.chopper is only read here; a locked aircraft gets a buy button and
	/// hides Fly and Tutorial. On the mission screen, no buttons are drawn; only the three objects
	/// are toggled from purchase counts.
	/// </summary>
	private void OnGUI() {
	if(!game_started)
		{
			if (!missions)
			{
				// Stored on every pass; the per-aircraft blocks below go by Fly_control.chopper,
				// not by this index.
				selectedItemIndex = box.GetSelectedItemIndex();
				// Value 0 needs no purchase. It is the only chopper block that checks Fly_unactive
				// for null before using it.
				if(Fly_control.chopper == 0)
				{
					chopper_available = true;
					if(Fly_unactive_gameObject != null)
					Fly_unactive_gameObject.active = false;
					Fly_gameObject.active = true;
					Tutorial_gameObject.active = true;
				// Rect example on a 1136 by 640 screen: x = 908.8, y = 320, and width and height
				// are 1136/7 in integer division, which is 162, so the texture is drawn as a
				// 162-pixel square.
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), cobra_description,ScaleMode.StretchToFill, true, 10f);
				}
				
					// Value 1 needs no purchase either; it sets the same visible state as value 0.
					if(Fly_control.chopper == 1)
				{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), mi8_description, ScaleMode.StretchToFill, true, 10f);
				}
				
					// Value 2 draws ah64_description and is gated on the catalog item at index 2.
					if(Fly_control.chopper == 2)
				{	
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), ah64_description, ScaleMode.StretchToFill, true, 10f);
					
					// A purchase count of 0 means not owned: play is blocked and a buy button is
					// drawn. Any count above 0 takes the else branch below.
					if(Unibiller.GetPurchaseCount(items[2]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					
				// Screen widths of exactly 1136, 960 and 2732 get a button of width/10 by
				// width/14; all others get width/7 by width/10. At 1136 by 640 the button is 113.6
				// by about 81.1 at (30.7, 416); at a width of 2048 it is about 292.6 by 204.8.
				if((Screen.width == 1136) || (Screen.width == 960))
				{
				// GUI.Button returns true only for the event in which the click is released, so
				// the purchase is requested once per click.
				if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
				{
				// Make the purchase.
					Unibiller.initiatePurchase(items[2], string.Empty);
					// The purchase request is sent even when the biller is not ready; in that case
					// purchase_error is also raised for 5 seconds.
					if(!initialized)
					{
					purchase_error = true;
					executeWait_error();
					}
					// Plays on every click whatever the purchase outcome; the object needs an
					// AudioSource or this throws.
					audio.Play();
				}
				}
				else 
				if(Screen.width == 2732)
				{
				if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
				{
				// Make the purchase.
					Unibiller.initiatePurchase(items[2], string.Empty);
					if(!initialized)
					{
					purchase_error = true;
					executeWait_error();
					}
					audio.Play();
				}
				}
				else
				if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
				{
				// Make the purchase.
					Unibiller.initiatePurchase(items[2], string.Empty);
					if(!initialized)
					{
					purchase_error = true;
					executeWait_error();
					}
					audio.Play();
				}
					
					} else
					{
					// Owned: shows Fly and Tutorial and hides the locked-state object.
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 3 draws kiowa_description and is gated on catalog index 14; the rest
					// follows the same steps as value 2.
					if(Fly_control.chopper == 3)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), kiowa_description, ScaleMode.StretchToFill, true, 10f);
						if(Unibiller.GetPurchaseCount(items[14]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[14], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[14], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[14], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
						} else
						{
						chopper_available = true;
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
						}
				}
				
					// Value 4 draws tiger_description and is gated on catalog index 15.
					if(Fly_control.chopper == 4)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), tiger_description, ScaleMode.StretchToFill, true, 10f);
						if(Unibiller.GetPurchaseCount(items[15]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[15], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[15], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[15], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
						} else
						{
						chopper_available = true;
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
						}
				}
				
					// Value 5 draws oh6_description and is gated on catalog index 4, and uses the
					// buyButton style instead of buy_2_Button.
					if(Fly_control.chopper == 5)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), oh6_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[4]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[4], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[4], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[4], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 6 draws uh1_description and is gated on catalog index 3.
					if(Fly_control.chopper == 6)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), uh1_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[3]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[3], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[3], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[3], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 11 draws mi24_description and is gated on catalog index 7. The blocks
					// are independent ifs on one value, so their order in the code does not change
					// which one runs.
					if(Fly_control.chopper == 11)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), mi24_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[7]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[7], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[7], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[7], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 7 needs no purchase and always sets the available state.
					if(Fly_control.chopper == 7)
				{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), ka50_description, ScaleMode.StretchToFill, true, 10f);
				}
				
					// Value 8 draws uh60_description and is gated on catalog index 10.
					if(Fly_control.chopper == 8)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), uh60_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[10]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[10], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[10], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[10], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 9 draws chinook_description and is gated on catalog index 11.
					if(Fly_control.chopper == 9)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), chinook_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[11]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[11], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[11], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[11], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
					// Value 10 draws ch53_description and is gated on catalog index 13.
					if(Fly_control.chopper == 10)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), ch53_description, ScaleMode.StretchToFill, true, 10f);
					if(Unibiller.GetPurchaseCount(items[13]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[13], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[13], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[13], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
					
					// Value 12 draws stealthhawk_description, is gated on catalog index 16 and
					// uses the buyButton style.
					if(Fly_control.chopper == 12)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), stealthhawk_description, ScaleMode.StretchToFill, true, 10f);
						if(Unibiller.GetPurchaseCount(items[16]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[16], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[16], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buyButton)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[16], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
					
					// Value 13 draws v22_description and is gated on catalog index 17, the highest
					// index this method reads.
					if(Fly_control.chopper == 13)
				{
				if(show_description)
				GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.5f, Screen.width/7, Screen.width/7), v22_description, ScaleMode.StretchToFill, true, 10f);
						if(Unibiller.GetPurchaseCount(items[17]) == 0)
					{
						chopper_available = false;
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					if((Screen.width == 1136) || (Screen.width == 960))
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[17], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else 
					if(Screen.width == 2732)
					{
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/10f, Screen.width/14f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[17], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					}
					else
					if(GUI.Button(new Rect(Screen.width * 0.027f, Screen.height * 0.65f, Screen.width/7f, Screen.width/10f), string.Empty, buy_2_Button)) 
					{
					// Make the purchase.
						Unibiller.initiatePurchase(items[17], string.Empty);
						if(!initialized)
						{
						purchase_error = true;
						executeWait_error();
						}
					audio.Play();
					}
					
					} else
					{
					chopper_available = true;
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
					}
				}
				
				// These run after all chopper blocks. For locations 0 to 4 they show Fly and hide
				// Fly_unactive again only when the chosen aircraft passed its purchase check above.
				// Tutorial stays as the chopper block set it.
				if(chopper_available && Fly_control.location == 0)
				{
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
				}
				
				if(chopper_available && Fly_control.location == 1)
				{
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
				}
				
				if(chopper_available && Fly_control.location == 2)
				{
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
				}
				
				if(chopper_available && Fly_control.location == 3)
				{
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
				}
				
				// Only one of these five checks can match in a pass, and each sets the same two
				// objects; for any other location the state from the chopper block stands.
				if(chopper_available && Fly_control.location == 4)
				{
					Fly_gameObject.active = true;
					Fly_unactive_gameObject.active = false;
				}
			}
			else
			{
				// Mission values 111, 114 and 122 need no purchase and check Fly_unactive for null
				// before hiding it. Values handled nowhere below leave all three objects as they
				// already were.
				if(Mission1.mission == 111)
				{
					Fly_gameObject.active = true;
					if(Fly_unactive_gameObject != null)
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
				}
				
				if(Mission1.mission == 114)
				{
					Fly_gameObject.active = true;
					if(Fly_unactive_gameObject != null)
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;					
				}
				
				if(Mission1.mission == 122)
				{
					Fly_gameObject.active = true;
					if(Fly_unactive_gameObject != null)
					Fly_unactive_gameObject.active = false;
					Tutorial_gameObject.active = true;
				}
				
				
			// Each mission block below that checks one count allows play only when that catalog
			// item is owned; for 13 the item is at index 2.
			if(Mission1.mission == 13)
			{
				if(Unibiller.GetPurchaseCount(items[2]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}

			// Two-item missions lock when either count is 0, so both items must be owned. Example
			// for 14: owning index 6 but not index 4 gives a count of 0 on the right and keeps
			// play blocked.
			if(Mission1.mission == 14)
			{
				if((Unibiller.GetPurchaseCount(items[6]) == 0) || (Unibiller.GetPurchaseCount(items[4]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
				
			if(Mission1.mission == 15)
			{
				if(Unibiller.GetPurchaseCount(items[3]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}	
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 16)
			{
				if(Unibiller.GetPurchaseCount(items[6]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 17)
			{
				if(Unibiller.GetPurchaseCount(items[7]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			// Mission 18 is always playable and, unlike 111, 114 and 122, does not check
			// Fly_unactive for null.
			if(Mission1.mission == 18)
			{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
			}
				
			if(Mission1.mission == 19)
			{
				if(Unibiller.GetPurchaseCount(items[9]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			// Mission 110 needs both catalog indices 7 and 9 to be owned.
			if(Mission1.mission == 110)
			{
				if((Unibiller.GetPurchaseCount(items[7]) == 0) || (Unibiller.GetPurchaseCount(items[9]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 112)
			{
				if((Unibiller.GetPurchaseCount(items[4]) == 0) || (Unibiller.GetPurchaseCount(items[9]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}	

			if(Mission1.mission == 113)
			{
				if((Unibiller.GetPurchaseCount(items[2]) == 0) || (Unibiller.GetPurchaseCount(items[6]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}

			// Missions 115 and 118 use the same pair, indices 12 and 11, and so lock and unlock
			// together.
			if(Mission1.mission == 115)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[11]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 116)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[2]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}	
			
			if(Mission1.mission == 117)
			{
				if(Unibiller.GetPurchaseCount(items[11]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 118)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[11]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 119)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[13]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			// Missions 119 and 120 both need indices 12 and 13.
			if(Mission1.mission == 120)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[13]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
		
			if(Mission1.mission == 121)
			{
				if((Unibiller.GetPurchaseCount(items[12]) == 0) || (Unibiller.GetPurchaseCount(items[3]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 123)
			{
				if((Unibiller.GetPurchaseCount(items[14]) == 0) || (Unibiller.GetPurchaseCount(items[9]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 124)
			{
				if((Unibiller.GetPurchaseCount(items[14]) == 0) || (Unibiller.GetPurchaseCount(items[12]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 125)
			{
				if((Unibiller.GetPurchaseCount(items[15]) == 0) || (Unibiller.GetPurchaseCount(items[12]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			// Missions 125 and 126 both need indices 15 and 12.
			if(Mission1.mission == 126)
			{
				if((Unibiller.GetPurchaseCount(items[15]) == 0) || (Unibiller.GetPurchaseCount(items[12]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 127)
			{
				if((Unibiller.GetPurchaseCount(items[16]) == 0) || (Unibiller.GetPurchaseCount(items[6]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}	

			if(Mission1.mission == 128)
			{
				if((Unibiller.GetPurchaseCount(items[16]) == 0) || (Unibiller.GetPurchaseCount(items[9]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}

			// Mission 129 needs only index 17; 130 and 131 each pair index 17 with a second item.
			if(Mission1.mission == 129)
			{
				if(Unibiller.GetPurchaseCount(items[17]) == 0)
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}

			if(Mission1.mission == 130)
			{
				if((Unibiller.GetPurchaseCount(items[17]) == 0) || (Unibiller.GetPurchaseCount(items[9]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			if(Mission1.mission == 131)
			{
				if((Unibiller.GetPurchaseCount(items[17]) == 0) || (Unibiller.GetPurchaseCount(items[12]) == 0))
					{
						Fly_gameObject.active = false;
						Fly_unactive_gameObject.active = true;
						Tutorial_gameObject.active = false;
					}
					else
					{
						Fly_gameObject.active = true;
						Fly_unactive_gameObject.active = false;
						Tutorial_gameObject.active = true;
					}
			}
			
			// Mission 132 is always locked, whatever has been bought.
			if(Mission1.mission == 132)
			{
				Fly_gameObject.active = false;
				Fly_unactive_gameObject.active = true;
				Tutorial_gameObject.active = false;
			}
			}
		}
		
	}
}
