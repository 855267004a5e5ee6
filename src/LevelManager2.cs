using UnityEngine;

public class LevelManager2 : MonoBehaviour {

        private string theCollider1;

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}


        void OnTriggerEnter2D(Collider2D theCollider){
            // Matches the exact object name, so a renamed player object never returns to the main
            // menu.
            if(theCollider.name == "NinjaPlayer") {
                Debug.Log("here we goo");
                Application.LoadLevel("MainMenu");
            }


        }
}
