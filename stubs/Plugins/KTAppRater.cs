// Stand-in for the KTAppRater plug-in (the app store's "rate this app" prompt), not its code: there is no
// store to rate in, so the prompt and the store link are only recorded in the log, as the engine stand-in records a movie.
using UnityEngine;

public class KTAppRater : MonoBehaviour
{
	public void ShowRaterPopupJS() { Debug.Log("ShowRaterPopup"); }
	public void OpenRateURLJS() { Debug.Log("OpenRateURL"); }
}
