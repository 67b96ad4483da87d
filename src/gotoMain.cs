using UnityEngine;

public class gotoMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void loadmunu(){
        Application.LoadLevel("Mainmune");
    }
}
