/*
 * Each frame, checks whether this object has passed a fixed x position set for the current scene.
 * If it has, it stores 1 under the next level's key in PlayerPrefs, saves it, and loads the
 * levelMenu scene.
 */
using UnityEngine;

public class finishScript : MonoBehaviour {
		private string levelname;

		// Use this for initialization
		void Start () {
				levelname = Application.loadedLevelName;
		}
		
		// Update is called once per frame
		void Update () {
				// Example: in level1, an x of 166.2 passes the threshold, sets sahne2 to 1 and
				// returns to levelMenu.
				if (levelname == "level1") {
						if (transform.position.x > 166.15) {
								PlayerPrefs.SetInt ("sahne2", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
				if (levelname == "level2") {
						// Only level2 uses >=, so an x of exactly 261.39 already counts as
						// finished.
						if (transform.position.x >= 261.39f) {
								PlayerPrefs.SetInt ("sahne3", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
				if (levelname == "level4") {
						if (transform.position.x > 261.31f) {
								PlayerPrefs.SetInt ("sahne5", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
				if (levelname == "level5") {
						if(transform.position.x > 261.31f) {
								PlayerPrefs.SetInt ("sahne6", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
				if (levelname == "level6") {
						if(transform.position.x > 261.31f) {
								PlayerPrefs.SetInt ("sahne7", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
				if (levelname == "level3") {
						if(transform.position.x > 261.31f) {
								PlayerPrefs.SetInt("sahne4", 1);
								PlayerPrefs.Save ();
								Application.LoadLevel("levelMenu");
						}
				}
		}
}
