/*
 * Shows a one-time coach message at scene start for career stages 0, 6, 7, 34, 35, 62, 63, 69 and
 * 70. Each stage has its own flag, CoachCareer0 through CoachCareer8. While that flag is 0, the
 * method opens the coach border, fills the title and text, picks the GoodCoach or StrongCoach
 * sprite and sets the flag to 1, so that message never shows again for the save. For stages not
 * listed, or whose flag is already set, the border is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoachCareer : MonoBehaviour {
	
	public GameObject CoachBorder;
	public GameObject CoachWinImage;
	public GameObject CoachLooseImage;
	public Sprite GoodCoach;
	public Sprite StrongCoach;
	
	public Text CoachTextTitle;
	public Text CoachText;
	public string[] Tips;
	public string[] LooseTexts;
	public string[] WinTexts;
	
	
	void Start (){
		// A missing CareerStage key reads as 0, so a fresh save matches the welcome message.
		int CareerStage = PlayerPrefs.GetInt("CareerStage");
		
		// The checks are separate ifs, but each tests a different stage value, so at most one
		// message fires per start.
		if (CareerStage ==0&&PlayerPrefs.GetInt("CoachCareer0")==0){
			CoachBorder.SetActive(true);
			// The name comes from PlayerName; an unset key gives an empty string, which leaves
			// only the surrounding punctuation.
			CoachTextTitle.text= "Welcome! "+PlayerPrefs.GetString("PlayerName")+" ! ";
			CoachText.text	   = "Let us see first if you are able to get it up to the Amateurs! I arranged some Qualifying Fights for you";
			// StrongCoach is used for stages 0, 6, 34, 62 and 69, GoodCoach for stages 7, 35, 63
			// and 70.
			CoachWinImage.GetComponent<Image>().sprite = StrongCoach;
			PlayerPrefs.SetInt("CoachCareer0",1);
			
		}
		if (CareerStage ==6&&PlayerPrefs.GetInt("CoachCareer1")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "You Rock!";
			CoachText.text	   = "You did great "+PlayerPrefs.GetString("PlayerName")+" so far, this is your chance now, to get to Amateurs. Good Luck!";
			CoachWinImage.GetComponent<Image>().sprite = StrongCoach;
			PlayerPrefs.SetInt("CoachCareer1",1);
			
		}
		if (CareerStage ==7&&PlayerPrefs.GetInt("CoachCareer2")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Awesome Fight!";
			CoachText.text	   = "You really destroyed your opponent in this fight! Welcome to Amateur. Be more carefull now, your opponents are getting stronger.";
			CoachWinImage.GetComponent<Image>().sprite = GoodCoach;
			PlayerPrefs.SetInt("CoachCareer2",1);
			
		}
		if (CareerStage ==34&&PlayerPrefs.GetInt("CoachCareer3")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Beware!";
			CoachText.text	   = "Now is your chance to make an enterance on the big scene. Use it whisely";
			CoachWinImage.GetComponent<Image>().sprite = StrongCoach;
			PlayerPrefs.SetInt("CoachCareer3",1);
			
		}
		if (CareerStage ==35&&PlayerPrefs.GetInt("CoachCareer4")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Amazing Fight!";
			CoachText.text	   = "Great match! All eyes where on you now. Welcome to Pros.";
			CoachWinImage.GetComponent<Image>().sprite = GoodCoach;
			PlayerPrefs.SetInt("CoachCareer4",1);
			
		}
		if (CareerStage ==62&&PlayerPrefs.GetInt("CoachCareer5")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Future Challanger!";
			CoachText.text	   = "This is your Titleshot chance, if you win this, you will have the opportinity to attack the title.";
			CoachWinImage.GetComponent<Image>().sprite = StrongCoach;
			PlayerPrefs.SetInt("CoachCareer5",1);
			
		}
		if (CareerStage ==63&&PlayerPrefs.GetInt("CoachCareer6")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Congratulation Challanger!";
			CoachText.text	   = "You have put a great fight and earned your chance to attack the title! Good Luck! You will be fighting pros and legends";
			CoachWinImage.GetComponent<Image>().sprite = GoodCoach;
			PlayerPrefs.SetInt("CoachCareer6",1);
			
			
			
		}
		if (CareerStage ==69&&PlayerPrefs.GetInt("CoachCareer7")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Future Champ!";
			CoachText.text	   = "OK. We are now really getting somewhere. Use this chance because, you do not get it often. Be carefull you are fighting the World Champion!";
			CoachWinImage.GetComponent<Image>().sprite = StrongCoach;
			PlayerPrefs.SetInt("CoachCareer7",1);
			
		}
		// Stage 70 is the highest stage handled; any later stage shows no coach message.
		if (CareerStage ==70&&PlayerPrefs.GetInt("CoachCareer8")==0){
			CoachBorder.SetActive(true);
			CoachTextTitle.text= "Hell of a fight!";
			CoachText.text	   = "Congratulation Champ! I hope that i helped you! You now proved, that you have guts, to beat champions and legends.";
			CoachWinImage.GetComponent<Image>().sprite = GoodCoach;
			PlayerPrefs.SetInt("CoachCareer8",1);
			
		}
		
		
	}
	
}
