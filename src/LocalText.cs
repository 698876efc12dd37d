using UnityEngine;
using UnityEngine.UI;


public class LocalText : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {

		// The text is chosen by system language each time the object is enabled.
		if (Application.systemLanguage == SystemLanguage.Russian) {

			GetComponent<Text> ().text = ("Вступи в группу в контакте, чтобы хакнуть уровни.");
		} else {
			GetComponent<Text> ().text = ("Alert! Social engineering required! Like the page on facebook to hack that level.");
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
