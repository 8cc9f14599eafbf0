using UnityEngine;

   
/// <summary>
/// Adds a saved coin count for each trigger collider tagged "hellome" and removes that coin.
/// </summary>
public class AddScore : MonoBehaviour {
    GUIText GUICoins;
    public int coins = 0;
    // Use this for initialization
    void Start () {
        //Load value stored in the playerPrefs container
        coins = PlayerPrefs.GetInt("Coins", coins);
  
        //Assign the gui text component to a var
        //Of course the gui text component must be attached to
        //A game object for this to work
        GUICoins = GameObject.Find("score").guiText;
  
        //Update our text to show whatever coins value we currently have
        GUICoins.text = "Coins " + coins;
    }
    
    // Update is called once per frame
    void Update () {
  
    }
  
    void OnTriggerEnter(Collider c){
        if(c.tag == "hellome"){
            //Update our vars then set the player prefs variables again
            coins = coins+1;
            // Saved on every pickup so the count survives a restart.
            PlayerPrefs.SetInt("Coins", coins);
  
            //Update the text when we collect a coin
            GUICoins.text = "Coins: " + coins;
            // Removing the coin stops the same collider counting twice.
            Destroy (c.gameObject);
        }
    }
}
