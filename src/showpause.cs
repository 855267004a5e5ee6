using UnityEngine;

public class showpause : MonoBehaviour {

		public GameObject pausImage;

		// Use this for initialization
		void Start () {
			pausImage.SetActive (false);

		}
		
		// Update is called once per frame
		void Update () {
			// Follows the time scale rather than isPaused, so a pause from any script shows the
			// image.
			if (Time.timeScale == 0) {
				pausImage.SetActive (true);
			}
			else {
			pausImage.SetActive (false);
			}

		}
	}
