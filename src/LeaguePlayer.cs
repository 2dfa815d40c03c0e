/*
 * Selects a league fighter and keeps the choice in PlayerPrefs. AvaibleCharacters holds the league
 * fighters, and SwipeInt walks through them. One extra slot at index Count stands for the player's
 * own character, which swiping reaches only when Champion is 1. A listed fighter runs its
 * StartCareerFight and then StoreCharactersFunc, which fills LeagueScript's YourFighter from the
 * Player1* prefs. The own-character slot saves 1000 and fills YourFighter through MyCharacterFunc
 * from the Player* prefs. Awake restores the saved pick, and LeagueStartedFirstTime commits it and
 * reloads the scene.
 */
using UnityEngine;


using System.Collections.Generic;

using System.Linq;
using UnityEngine.UI;


public class LeaguePlayer : MonoBehaviour {


/// <summary>
/// Current index into AvaibleCharacters. A value equal to Count selects the player's own character
/// instead of a list entry.
/// </summary>
public int SwipeInt;


/// <summary>
/// Set in Awake: 0 when Champion is 1, otherwise 1. Subtracted from Count, it gives the highest
/// index a swipe can reach, so a value of 1 shuts out the own-character slot.
/// </summary>
public int NoMyCharacterInt;


public Text Player1NameTxt;

public Text  Player1TotalStrengthText;

public Text Player1CountryTxt;

public Text Player1AgeTxt;

public GameObject PlayerBorder;


public GameObject Player1GO;


/// <summary>
/// Filled by StoreCharactersFunc, boosted when a permanent boost is saved, and used only to compute
/// the total-strength text.
/// </summary>
private float HealthPlayer1;
private float PowerPlayer1;
private float DefensePlayer1;
private float StaminaPlayer1;
private float SpeedPlayer1;





/// <summary>
/// Every entry must carry a CareerFighter component. Its Surname plus Name is the key saved as
/// LeaguePlayerName.
/// </summary>
public List <GameObject> AvaibleCharacters = new List<GameObject>();





void Awake ()
{




if (PlayerPrefs.GetInt ("Champion") == 1) 
{

NoMyCharacterInt = 0;

}

else 
{

NoMyCharacterInt = 1;
}







// With no league running and Champion set, an empty list pins the pick to the own character: 1000
// is saved and SwipeInt becomes 0, which equals Count.
if (PlayerPrefs.GetInt("LeageStarted", 0) == 0 && PlayerPrefs.GetInt("Champion") == 1)
{

if(AvaibleCharacters.Count == 0)
{

PlayerPrefs.SetInt("LeaguePlayer", 1000);

SwipeInt = AvaibleCharacters.Count;
}


}


if (PlayerPrefs.GetInt("LeageStarted", 0) == 1)
{
    // 1000 marks the player's own character; both swipe methods write it.
    if (PlayerPrefs.GetInt("LeaguePlayer") == 1000)
    {

        MyCharacterFunc();


    }
    else
    {

        // Finds the saved fighter by Surname + Name. If several entries match, the last one wins;
        // if none matches, SwipeInt keeps its current value.
        for (int i = 0; i < AvaibleCharacters.Count; i++)
        {

            if (AvaibleCharacters[i].GetComponent<CareerFighter>().Surname + AvaibleCharacters[i].GetComponent<CareerFighter>().Name == PlayerPrefs.GetString("LeaguePlayerName"))
            {

                SwipeInt = i;
            }

        }


        AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);

        StoreCharactersFunc();

    }
}


if (PlayerPrefs.GetInt("LeageStarted", 0) == 0 )
{

Debug.Log ("DAAAANGERRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR!!!!");


// Starting one past the last entry and swiping left then right lands on a default pick. With four
// fighters and Champion set, 4 goes left to 3 (fighter 3 stored), then right to 4, the own
// character. Without Champion, 4 goes left to 3, then right to 4, which is above 3 and wraps to
// fighter 0. Each swipe writes its pick to PlayerPrefs, so the second swipe's pick is the one
// kept.
SwipeInt = AvaibleCharacters.Count;
SwipeLeft ();
SwipeRight();


}

// Runs after the fighter setup above, so YourFighter is already filled when LeagueScript starts.
if (PlayerPrefs.GetInt("LeageStarted", 0) == 1) 
{

LeagueStarted();
GetComponent<LeagueScript>().StartLeagueScript();
}
}






public void LeagueStarted()
{



    PlayerBorder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);




Player1GO.transform.position = new Vector3(5f, -3.39f, -0.5f);
GetComponent<ShowGameObject>().Show();


}


public void LeagueStartedFirstTime()
{

PlayerPrefs.SetInt("ENDofLeague", 1);


PlayerBorder.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

Player1GO.transform.position = new Vector3(5f, -3.39f, -0.5f);

PlayerPrefs.SetInt("LeageStarted", 1);




PlayerPrefs.SetInt("LeagueGameStarted", 1);




                    GetComponent<LeagueScript>().GetCalcuations();
                    GetComponent<LeagueScript>().StartNewLeague();

    // Reloading the current scene reruns Awake. Awake now sees LeageStarted as 1, restores the
    // saved pick and calls LeagueStarted, which is why the flags and LeagueScript calls must come
    // first.
    Application.LoadLevel(Application.loadedLevelName);



}

public void SwipeLeft ()
{
SwipeInt = SwipeInt - 1;


// Wraps from the first entry to the last reachable slot. With four fighters that slot is 4, the
// own character, when Champion is set, and 3 otherwise.
if (SwipeInt < 0)
{

SwipeInt = AvaibleCharacters.Count -NoMyCharacterInt;

}


// Index Count is the own-character slot, not a list entry, so it goes to MyCharacterFunc instead
// of indexing the list.
if (SwipeInt != AvaibleCharacters.Count)
{

AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
StoreCharactersFunc();


// LeaguePlayer and PLAYOFFSPLAYER both store the index. LeaguePlayerName stores Surname + Name,
// the form Awake matches on.
PlayerPrefs.SetInt("LeaguePlayer", SwipeInt);
PlayerPrefs.SetString("LeaguePlayerName", AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Surname + AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Name);
PlayerPrefs.SetInt("PLAYOFFSPLAYER", SwipeInt);


}


else 

{

// 1000 marks the own character in both keys; Awake reads LeaguePlayer to route back to
// MyCharacterFunc.
PlayerPrefs.SetInt("PLAYOFFSPLAYER", 1000);
PlayerPrefs.SetInt("LeaguePlayer", 1000);

MyCharacterFunc();

}




}

public void SwipeRight ()
{


SwipeInt = SwipeInt + 1;




// Wraps past the last reachable slot back to 0. With four fighters and Champion set, 3 goes to 4
// (the own character) and 4 goes to 5, which wraps to 0. Without Champion, 3 already wraps to 0.
if (SwipeInt > AvaibleCharacters.Count -NoMyCharacterInt)
{

SwipeInt = 0;

}



if (SwipeInt != AvaibleCharacters.Count)
{
AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);

StoreCharactersFunc();


PlayerPrefs.SetInt("LeaguePlayer", SwipeInt);
PlayerPrefs.SetString("LeaguePlayerName", AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Surname + AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().Name);
PlayerPrefs.SetInt("PLAYOFFSPLAYER", SwipeInt);



}


else 

{

PlayerPrefs.SetInt("LeaguePlayer", 1000);
PlayerPrefs.SetInt("PLAYOFFSPLAYER", 1000);


MyCharacterFunc();

}



}


/// <summary>
/// Reads the Player1* prefs. Every caller here runs the chosen fighter's StartCareerFight just
/// before calling this.
/// </summary>
public void StoreCharactersFunc ()
{


    
// The boost is a percentage keyed by the fighter's surname. A value of 0, which is also the
// default, means no boost.
var PermanentBoost = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost", 0);

if (PermanentBoost != 0)
{
    HealthPlayer1 = PlayerPrefs.GetFloat("Player1Health");
    PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
    DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
    StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
    SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");

    // Each stat is scaled by (100 + boost) / 100: a boost of 20 turns Health 50 into 50 × 120 /
    // 100 = 60.
    HealthPlayer1 = (HealthPlayer1 * (100 + PermanentBoost)) / 100;
    PowerPlayer1 = (PowerPlayer1 * (100 + PermanentBoost)) / 100;
    DefensePlayer1 = (DefensePlayer1 * (100 + PermanentBoost)) / 100;
    StaminaPlayer1 = (StaminaPlayer1 * (100 + PermanentBoost)) / 100;
    SpeedPlayer1 = (SpeedPlayer1 * (100 + PermanentBoost)) / 100;
}
else
{
HealthPlayer1 =PlayerPrefs.GetFloat("Player1Health");
PowerPlayer1 = PlayerPrefs.GetFloat("Player1Power");
DefensePlayer1 = PlayerPrefs.GetFloat("Player1Defense");
StaminaPlayer1 = PlayerPrefs.GetFloat("Player1Stamina");
SpeedPlayer1 = PlayerPrefs.GetFloat("Player1Speed");
}


// The total uses the boosted stats and is shown as a whole number. The fighter below receives the
// unboosted prefs.
float TotalPowerFloat = HealthPlayer1 + PowerPlayer1 + DefensePlayer1 + StaminaPlayer1 + SpeedPlayer1;

Player1TotalStrengthText.text = TotalPowerFloat.ToString("0.");
Player1CountryTxt.text = PlayerPrefs.GetString("Player1CountryName");
Player1NameTxt.text = PlayerPrefs.GetString("Player1Name")+" "+PlayerPrefs.GetString("Player1Surname");
Player1AgeTxt.text = "Age: "+PlayerPrefs.GetString("Player1Age");





// Copies the stored stats and appearance onto LeagueScript's YourFighter, looking up the component
// again for each field.
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Health = PlayerPrefs.GetFloat("Player1Health");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Power = PlayerPrefs.GetFloat("Player1Power");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Defense = PlayerPrefs.GetFloat("Player1Defense");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Stamina = PlayerPrefs.GetFloat("Player1Stamina");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Speed = PlayerPrefs.GetFloat("Player1Speed");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().CountryName = PlayerPrefs.GetString("Player1CountryName");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Age = PlayerPrefs.GetString("Player1Age");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().ClothName = PlayerPrefs.GetString("Player1Cloth");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().SkinName = PlayerPrefs.GetString("Player1Skin");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Height = PlayerPrefs.GetFloat("Player1Height");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Fat = PlayerPrefs.GetFloat("Player1Fat");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Muscle = PlayerPrefs.GetFloat("Player1Muscle");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Slim = PlayerPrefs.GetFloat("Player1Slim");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairInt =PlayerPrefs.GetInt("Player1Hair");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairColorString = PlayerPrefs.GetString("Player1HairColor");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().BeardInt = PlayerPrefs.GetInt("Player1Beard");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().MeshInt = PlayerPrefs.GetInt("Player1MeshInt");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().LongShortF = PlayerPrefs.GetFloat("Player1ShortLength");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().DefinitionInt= PlayerPrefs.GetInt("Player1Definition");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Name= PlayerPrefs.GetString("Player1Name");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Surname= PlayerPrefs.GetString("Player1Surname");


// Surname first, the same order Awake compares against.
PlayerPrefs.SetString("LeaguePlayerName", PlayerPrefs.GetString("Player1Surname") + PlayerPrefs.GetString("Player1Name"));





GetComponent<CreatePrefabPlayer>().CreatePlayerFunc (101, true, PlayerPrefs.GetString("Player1Name"));




}

/// <summary>
/// Fills YourFighter the same way as StoreCharactersFunc, but from the player's own Player* keys.
/// Several keys are named differently (CountryName, PlayerSurName, PlayerBeardColor for the beard,
/// ShortLength), and no permanent boost enters the total.
/// </summary>
public void MyCharacterFunc ()
{

		
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Health = PlayerPrefs.GetFloat("PlayerHealth");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Power = PlayerPrefs.GetFloat("PlayerPower");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Defense = PlayerPrefs.GetFloat("PlayerDefense");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Stamina = PlayerPrefs.GetFloat("PlayerStamina");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Speed = PlayerPrefs.GetFloat("PlayerSpeed");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().CountryName = PlayerPrefs.GetString("CountryName");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Age = PlayerPrefs.GetString("PlayerAge");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().ClothName = PlayerPrefs.GetString("PlayerCloth");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().SkinName = PlayerPrefs.GetString("PlayerSkin");

GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Height = PlayerPrefs.GetFloat("PlayerHeight");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Fat = PlayerPrefs.GetFloat("PlayerFat");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Muscle = PlayerPrefs.GetFloat("PlayerMuscle");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Slim = PlayerPrefs.GetFloat("PlayerSlim");


GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairInt =PlayerPrefs.GetInt("PlayerHair");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().HairColorString = PlayerPrefs.GetString("PlayerHairColor");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().BeardInt = PlayerPrefs.GetInt("PlayerBeardColor");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().MeshInt = PlayerPrefs.GetInt("PlayerMeshInt");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().LongShortF = PlayerPrefs.GetFloat("ShortLength");



var Normals =PlayerPrefs.GetInt("Normals");

// A stored 0, which is also what a missing key returns, becomes 1, so DefinitionInt is never 0
// here.
if (Normals == 0)
{
Normals = 1;
}



GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().DefinitionInt= Normals;
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Name= PlayerPrefs.GetString("PlayerName");
GetComponent<LeagueScript>().YourFighter.GetComponent<CareerFighter>().Surname= PlayerPrefs.GetString("PlayerSurName");


// Keeps LeaguePlayerName in the same surname-first form as the list entries.
PlayerPrefs.SetString("LeaguePlayerName", PlayerPrefs.GetString("PlayerSurName") + PlayerPrefs.GetString("PlayerName"));


float PlayerHealth = PlayerPrefs.GetFloat("PlayerHealth");
float PlayerPower = PlayerPrefs.GetFloat("PlayerPower");
float PlayerDefense = PlayerPrefs.GetFloat("PlayerDefense");
float PlayerStamina = PlayerPrefs.GetFloat("PlayerStamina");
float PlayerSpeed = PlayerPrefs.GetFloat("PlayerSpeed");

Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
Player1NameTxt.text = PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName");
Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");

Player1TotalStrengthText.text = (PlayerHealth + PlayerPower + PlayerDefense + PlayerStamina + PlayerSpeed).ToString("0.");

     GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true, PlayerPrefs.GetString("PlayerName"));



}




}
