/*
 * Forwards attribute button presses to AttributesScript on AttributesGO: each "Pressed" handler
 * calls that stat's Plus method and each "Disabled" handler its Minus method. The stats covered
 * are health, stamina, power, speed and defence. Every handler then loads ButtonClickSound into
 * this object's AudioSource and plays it. The object therefore needs an AudioSource component.
 * Because Play restarts the clip, quick repeated presses cut the previous click short.
 */
using UnityEngine;

public class SendButtonState : MonoBehaviour
{	
	public GameObject AttributesGO;
	public AudioClip ButtonClickSound;

	public void SendHealthPressed()
	{
		// Health buttons map to the PlayerLife methods on AttributesScript.
		AttributesGO.GetComponent<AttributesScript>().PlayerLifePlus();

		// The clip is assigned before each Play, so the source always plays the click even if
		// something else changed its clip.
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendHealthDisabled()
	{
		// The Minus counterpart of the health button, followed by the same click sound.
		AttributesGO.GetComponent<AttributesScript>().PlayerLifeMinus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
	public void SendStaminaPressed()
	{				
		AttributesGO.GetComponent<AttributesScript>().PlayerStaminaPlus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendStaminaDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerStaminaMinus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendPowerPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerPowerPlus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendPowerDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerPowerMinus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendSpeedPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerSpeedPlus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendSpeedDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerSpeedMinus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendDefensePressed()
	{
		// AttributesScript spells these methods "Defence" while the handlers use "Defense".
		AttributesGO.GetComponent<AttributesScript>().PlayerDefencePlus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void SendDefenseDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerDefenceMinus();
		gameObject.GetComponent<AudioSource>().clip = ButtonClickSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

}
