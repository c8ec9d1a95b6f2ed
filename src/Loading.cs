using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Loading : MonoBehaviour {

public Text TipsText;
public Text signInButtonText;
public Text authStatus;
public GameObject LoadingPanel,TapButton,DownLoadinBar,SplashImage,PrivacyPanel,OkButton;
public Toggle CheckBox;
public bool IsConnectedToGoogleServices { get; set;}

/// <summary>
/// Runs once the scene starts: shows the splash, resets "Tutorial" to 0 on every launch and starts
/// the loading sequence.
/// </summary>
void Start() {
QualitySettings.blendWeights=BlendWeights.OneBone;
// With vSync off, the targetFrameRate that Update sets is the setting that governs frame pacing.
QualitySettings.vSyncCount = 0;
PrivacyPanel.SetActive(false);
	SplashImage.SetActive(true);
TapButton.SetActive(false);
PlayerPrefs.SetInt("Tutorial",0);
StartCoroutine (LoadingGame());
}

/// <summary>
/// Shows a tip, holds the splash for 2 seconds, then shows either the privacy notice or the loading
/// panel. The tap button follows the loading panel 2 seconds later.
/// </summary>
IEnumerator LoadingGame()
{
ShowTips ();
DownLoadinBar.SetActive(false);
LoadingPanel.SetActive(false);
	yield return new WaitForSeconds (2f);
	SplashImage.SetActive(false);
	// "PP" is set to 1 only when the notice is accepted with OK, so it shows again on every
	// launch until then.
	if (PlayerPrefs.GetInt ("PP") != 1) {
		PrivacyPanel.SetActive (true);
	} else {
		PrivacyPanel.SetActive (false);
		LoadingPanel.SetActive (true);
		yield return new WaitForSeconds (2f);
		TapButton.SetActive (true);
	}
}
public void LoadGameFromButton()
{
StartCoroutine (LoadGame ());
}

/// <summary>
/// Runs the same panel-then-tap sequence as the accepted branch of LoadingGame, after recording
/// acceptance.
/// </summary>
IEnumerator LoadGame()
{
	PrivacyPanel.SetActive(false);
	PlayerPrefs.SetInt ("PP", 1);
	LoadingPanel.SetActive(true);
	yield return new WaitForSeconds (2f);
	TapButton.SetActive(true);
}

public void ShowTips(){
	// The integer overload of Random.Range excludes its upper bound, so i is 0 to 4.
	int i= Random.Range(0,5);
	// Turning the object off and on again re-runs OnEnable on its components.
	TipsText.gameObject.SetActive (false);
	TipsText.gameObject.SetActive (true);
	if (i==0||i==5) {
		TipsText.text="Most of the time when View gets far away, then you need to increase your Speed";
	}
	else if (i==1) {
		TipsText.text="Drive slow and carefully when view is close to the bike";
	}
	else if (i==2) {
		TipsText.text="When you are in air then try to land on both wheels or on the back wheel of your bike";
	}
	else if (i==3) {
		TipsText.text="If there is no obstacle in the way, then you need to increase your Speed";
	}
	else if (i==4) {
		TipsText.text="Avoid Falling on front wheel from air";
	}
}

public void LoadGameOnTap()
{
	TapButton.SetActive(false);
	DownLoadinBar.SetActive(true);
	// Loads the scene at build index 1.
	Application.LoadLevel(1);	
}

void Update()
{
	// Checked every frame, so OK can be pressed only while the checkbox is ticked.
	if (CheckBox.isOn==false) {
		OkButton.GetComponent<Button> ().interactable = false;
	}
if (CheckBox.isOn==true) {
		OkButton.GetComponent<Button> ().interactable = true;
	}
	// Unity's default of -1 is below 50, so the first frame sets it to 50.
	if (Application.targetFrameRate < 50) {
		Application.targetFrameRate = 50;
	}
}
public void PrivacyLink()
{
	Application.OpenURL ("https://studio.example/privacy-policy/");
}
}
