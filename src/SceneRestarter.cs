/*
 * Reloads the active scene by build index after unpausing audio and restoring normal time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneRestarter : MonoBehaviour {
    
	void start(){
	}
    public void restart()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
    }
}
