/*
 * Runs the main menu by switching panel GameObjects on and off from UI button callbacks, saving
 * control and music choices in PlayerPrefs, and loading a level scene asynchronously. Start caches
 * the camera's AudioSource. Update then uses it every frame, together with the saved unlock count
 * and music flags, to hide lock icons, mute or unmute, and keep the loading panel up once a level
 * is chosen. Each level-open method sets a scene index and the load flag before starting the
 * loading coroutine, which reads that index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	public GameObject JoystickPanel;
public GameObject TouchPanel;
public GameObject MusicOffIcon;
public GameObject MusicOnIcon;
public GameObject lock1;
public GameObject lock2;
public GameObject lock3;
public GameObject lock4;
public GameObject playplay;
public GameObject playplay1;
public GameObject playplay2;
public GameObject playplay3;
	public GameObject main;
public GameObject quit;
public GameObject set;
	public GameObject hi;
	public GameObject levels;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject loadingpanel;
public GameObject camera;
	private AudioSource musicSource;
	int on;
	int off;
	int savedLevels;
	public Animation anim;
	int sceneIndex;
	int titcontrol;
	int joysscontrol;
	bool load;
	int musicon;
	int musicoff;
	int musicSetting;
	int controlSetting;
// Use this for initialization
	
void Start () {
		// Update uses musicSource every frame, so the camera must carry an AudioSource.
		musicSource = camera.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		on = PlayerPrefs.GetInt ("on");
		off = PlayerPrefs.GetInt ("off");
		// Matched by exact value: 4 unlocks one button, 5 unlocks two, 3 unlocks three and 2
		// unlocks four. Any other value, including the default 0 when the key was never saved,
		// changes no lock.
		savedLevels = PlayerPrefs.GetInt ("levels");
		if (savedLevels == 4) {
			lock1.SetActive (false);
			playplay.SetActive (true);
		}
		if (savedLevels == 5) {
			lock2.SetActive (false);
			playplay1.SetActive (true);
			lock1.SetActive (false);
			playplay.SetActive (true);

		}
		if (savedLevels == 3) {
			lock3.SetActive (false);
			playplay2.SetActive (true);
			lock2.SetActive (false);
			playplay1.SetActive (true);
			lock1.SetActive (false);
			playplay.SetActive (true);

		}
		if (savedLevels == 2) {
			lock4.SetActive (false);
			playplay3.SetActive (true);
			lock3.SetActive (false);
			playplay2.SetActive (true);
			lock2.SetActive (false);
			playplay1.SetActive (true);
			lock1.SetActive (false);
			playplay.SetActive (true);

		}
		// Both keys read 0 when never saved, which leaves mute as it is. If both were 1, off wins
		// because it is applied last.
		if (on == 1) {
			musicSource.mute = false;
		}
		if (off == 1) {
			musicSource.mute = true;
		}
		// load is never cleared, so the loading panel stays up until the new scene replaces this
		// one.
		if (load) {
			loadingpanel.SetActive (true);
			main.SetActive (false);
			set.SetActive (false);
			quit.SetActive (false);
		}
	}
	public void play(){
		main.SetActive (false);
		levels.SetActive (true);
		level1.SetActive (true);
	}
	public void high(){
		main.SetActive (false);
		hi.SetActive (true);
	}
	public void settings(){
		main.SetActive (false);
		set.SetActive (true);
		AdsManager.Instance.ShowUnityAdmobHeyzap ();
		Debug.Log ("ads");
		// A value other than 0 or 1 leaves both control panels as they were.
		controlSetting=PlayerPrefs.GetInt("titt");
		musicSetting=PlayerPrefs.GetInt("on");
		if (controlSetting == 1) {
			JoystickPanel.SetActive (true);
			TouchPanel.SetActive (false);
		}
		if (controlSetting == 0) {
			JoystickPanel.SetActive (false);
			TouchPanel.SetActive (true);
		}
		if (musicSetting == 1) {
			MusicOffIcon.SetActive (false);
			MusicOnIcon.SetActive (true);
		}
		if (musicSetting == 0) {
			MusicOffIcon.SetActive (true);
			MusicOnIcon.SetActive (false);
		}
	}
	public void Quit(){
		main.SetActive (false);
		quit.SetActive (true);
		AdsManager.Instance.ShowUnityAdmobHeyzap ();
	}
	public void quityes(){
		Application.Quit ();
	}
	public void quitno(){
		main.SetActive (true);
		quit.SetActive (false);
	}
	public void nextlevel2(){
		level2.SetActive (true);
		level1.SetActive (false);

	}
	public void nextlevel3(){
		level3.SetActive (true);
		level2.SetActive (false);
	}
	public void nextlevel4(){
		level4.SetActive (true);
		level3.SetActive (false);
	}
	public void nextlevel5(){
		level4.SetActive (false);
		level5.SetActive (true);
	}
	public void prevlevel1(){
		level2.SetActive (false);
		level1.SetActive (true);
	}
	public void prevlevel2(){
		level3.SetActive (false);
		level2.SetActive (true);
	}
	public void prevlevel3(){
		level4.SetActive (false);
		level3.SetActive (true);
	}
	public void prevlevel4(){
		level5.SetActive (false);
		level4.SetActive (true);
	}
	public void back(){
		main.SetActive (true);
		set.SetActive (false);
		quit.SetActive (false);
		levels.SetActive (false);
		hi.SetActive (false);
	}
	public void level1open(){
		// Normal time is restored because the coroutine's WaitForSeconds counts scaled time and
		// would never finish at a time scale of 0.
		Time.timeScale = 1;
		// Levels 1 to 5 map to build indices 2 to 6.
		sceneIndex = 2;
		load = true;
		StartCoroutine (LoadNewScene ());
	}
	public void level2open(){
		Time.timeScale = 1;
		sceneIndex = 3;
		load = true;
		StartCoroutine (LoadNewScene ());

	}
	public void level3open(){
		Time.timeScale = 1;
		sceneIndex = 4;
		load = true;
		StartCoroutine (LoadNewScene ());
	}
	public void level4open(){
		Time.timeScale = 1;
		sceneIndex = 5;
		load = true;
		StartCoroutine (LoadNewScene ());
	}
	public void level5open(){
		Time.timeScale = 1;
		sceneIndex = 6;
		load = true;
		StartCoroutine (LoadNewScene ());
	}
	IEnumerator LoadNewScene()
	{
		// The load starts after 3 seconds of scaled time, while Update keeps the loading panel
		// shown.
		yield return new WaitForSeconds(3);
		AsyncOperation async = SceneManager.LoadSceneAsync(sceneIndex);
		// Yields one frame at a time until loading completes.
		while (!async.isDone) {
			yield return null;
		}

	}
	public void tit(){
		titcontrol = 1;
		joysscontrol = 0;
		TouchPanel.SetActive (false);
		JoystickPanel.SetActive (true);
		// titt and joysj are always written as an opposite pair, and settings reads titt to choose
		// which panel to show.
		PlayerPrefs.SetInt ("titt", titcontrol);
		PlayerPrefs.SetInt ("joysj", joysscontrol);
	}
	public void joyss(){
		joysscontrol = 1;
		titcontrol = 0;
		TouchPanel.SetActive (true);
		JoystickPanel.SetActive (false);
		PlayerPrefs.SetInt ("joysj", joysscontrol);
		PlayerPrefs.SetInt ("titt", titcontrol);
	}
	public void musicon1(){
		musicon = 1;
		musicoff = 0;
		MusicOffIcon.SetActive (false);
		MusicOnIcon.SetActive (true);
		// on and off are kept opposite, so only one of Update's two mute checks applies.
		PlayerPrefs.SetInt ("on", musicon);
		PlayerPrefs.SetInt ("off", musicoff);
	}
	public void musicoff1(){
		musicon = 0;
		musicoff = 1;
		MusicOffIcon.SetActive (true);
		MusicOnIcon.SetActive (false);
		PlayerPrefs.SetInt ("on", musicon);
		PlayerPrefs.SetInt ("off", musicoff);
	}
}
