/*
 * Buttons open a store page through Application.OpenURL. Every method passes the same address, so
 * all five buttons lead to one page.
 */
using UnityEngine;


public class Links : MonoBehaviour 
{

	public void KBProLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de");
	}

	public void KBFreeLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de");
	}

	public void BoxingProLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de");
	}

	public void BoxingFreeLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de");
	}

	public void MuayThaiFreeLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightapp&hl=de");
	}

}
