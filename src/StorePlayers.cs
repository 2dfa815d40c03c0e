/*
 * Works out which characters are owned from PlayerPrefs flags and passes them to a LeaguePlayer on
 * the same object, enabling it once its list is filled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StorePlayers : MonoBehaviour
{
	public  List<Sprite> StorePlayerImages= new List<Sprite>();
	public  List<string> StoreCharacters= new List<string>(); 
	public  List<GameObject> AllStoreCharacters = new List<GameObject>();
	public  List<GameObject> AvaibleCharacters = new List<GameObject>(); 
	public List<string> CompleteRealNames = new List<string>();
	void Awake() 
	{
		// StoreCharacters and AllStoreCharacters are matched by index; an owned name has the int 1
		// under name+"Store", and a key never saved reads as 0.
		for (int i = 0; i < StoreCharacters.Count; i++) {
			if(PlayerPrefs.GetInt(StoreCharacters[i]+"Store")==1)
			{
			AvaibleCharacters.Add(AllStoreCharacters[i]);
			}
		}
		if(this.GetComponent<LeaguePlayer>())
		{
			for (int i = 0; i < AvaibleCharacters.Count; i++) {
				this.GetComponent<LeaguePlayer>().AvaibleCharacters.Add(AvaibleCharacters[i]);
				
			}
			this.GetComponent<LeaguePlayer>().enabled=true;
		}
	}    
	/// <summary>
	/// Rebuilds only this object's list; a LeaguePlayer list filled in Awake is not changed.
	/// </summary>
	public void CalcAgain()
	{
		AvaibleCharacters.Clear();
		for (int i = 0; i < StoreCharacters.Count; i++) {
			if(PlayerPrefs.GetInt(StoreCharacters[i]+"Store")==1)
			{
			AvaibleCharacters.Add(AllStoreCharacters[i]);
			}
		}
	}
}
