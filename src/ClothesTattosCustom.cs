/*
 * Lets the player cycle the fighter's tattoo overlay, cloth texture and a short/long blend shape,
 * saving each choice to PlayerPrefs and applying it to the player mesh at once. Start restores the
 * saved tattoo and cloth and defaults Cloth to Cloth1 when unset. It then builds ClothList from
 * the GambleScript cloth names whose PlayerPrefs flag equals 1. The cloth swap methods step
 * through that filtered list, so they depend on Start having run and on at least one flagged
 * cloth.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClothesTattosCustom : MonoBehaviour {
	public GameObject PlayerMesh;
	public int TattosCounter;
	public int ShortLengthInt;
	public List<string> AvaibleCloth= new List<string>();
	public List<string> ClothList= new List<string>();
	public Text ShortText;
	public int ClothCounter;

	
	// Use this for initialization
	void Start () {
		TattosCounter = PlayerPrefs.GetInt ("Tattoos");

		// Fills AvaibleCloth with MT1 through MT71.
		for (int i=0;i<71;i++){
			AvaibleCloth.Add("MT"+(i+1));
		}

		// Material 0 carries two overlay slots: _Overlay gets the MidCut0 texture, and _Overlay2
		// the tattoo numbered by the saved counter.
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay", Resources.Load("Cuts/MidCut0") as Texture);
		Texture TattooLoad = Resources.Load("Tattoos/Tattoo"+TattosCounter) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", TattooLoad);
		// GetString returns an empty string for a missing key, so a first run falls back to Cloth1
		// and stores it.
		if (PlayerPrefs.GetString("Cloth")==string.Empty){
			PlayerPrefs.SetString("Cloth","Cloth1");
		}
		Texture ClothLoad = Resources.Load("Cloth/"+PlayerPrefs.GetString("Cloth")) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex",ClothLoad);
		for (int i=0;i<GetComponent<GambleScript>().ClothList.Count;i++)
		{
			if (PlayerPrefs.GetInt(GetComponent<GambleScript>().ClothList[i])==1)
			{
				ClothList.Add(GetComponent<GambleScript>().ClothList[i]);
			}
		}
	}

	/// <summary>
	/// Tattoo indices wrap within 0–7: left from 0 gives 7, right from 7 gives 0.
	/// </summary>
	public void TattosSwapLeft (){
		TattosCounter--;
		if (TattosCounter<0){
			TattosCounter = 7;
		}
		PlayerPrefs.SetInt("Tattoos",TattosCounter);
		Texture TattooLoad = Resources.Load("Tattoos/Tattoo"+TattosCounter) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", TattooLoad);
		
	}
	public void TattosSwapRight (){
		TattosCounter++;
		if (TattosCounter>7){
			TattosCounter = 0;
		}
		PlayerPrefs.SetInt("Tattoos",TattosCounter);
		Texture TattooLoad = Resources.Load("Tattoos/Tattoo"+TattosCounter) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", TattooLoad);
		
	}
	/// <summary>
	/// The state follows the parity of the click count, not the saved ShortLength: odd counts give
	/// LONG with blend shape 8 at 100, even counts give SHORT at 0, so the first click after load
	/// always gives LONG.
	/// </summary>
	public void ShortSwapLeft(){

		ShortLengthInt++;
		if ((ShortLengthInt%2)!=0){  //jeder zweite Klick wird geschlossen
			PlayerPrefs.SetFloat("ShortLength",100);
		ShortText.text = "LONG";
		PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (8, 100);
			
		}
		else
		{
			PlayerPrefs.SetFloat("ShortLength",0);
		ShortText.text = "SHORT";
		PlayerMesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight (8, 0);
			
		}
	}
	/// <summary>
	/// Wraps from 0 to the last index. ClothCounter starts at 0, not at the saved cloth's position.
	/// With an empty ClothList the index becomes -1 and the list lookup throws.
	/// </summary>
	public void ClothSwapLeft (){
		ClothCounter--;
		if (ClothCounter<0){
			ClothCounter = ClothList.Count-1;
		}
		
		PlayerPrefs.SetString("Cloth",ClothList[ClothCounter]);
		Debug.Log(ClothCounter);
		Texture ClothLoad = Resources.Load("Cloth/"+PlayerPrefs.GetString("Cloth")) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex",ClothLoad);
		
	}
	/// <summary>
	/// Wraps past the last index back to 0; the chosen name is saved, then read back to build the
	/// Resources path.
	/// </summary>
	public void ClothSwapRight (){
		ClothCounter++;
		if (ClothCounter>ClothList.Count-1){
			ClothCounter=0;
		}
		
		PlayerPrefs.SetString("Cloth",ClothList[ClothCounter]);
		Debug.Log(ClothCounter);
		Texture ClothLoad = Resources.Load("Cloth/"+PlayerPrefs.GetString("Cloth")) as Texture;
		PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex",ClothLoad);
		
	}
}
