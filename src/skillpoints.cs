/*
 * Holds the shared pool of skill points, shown on this object's Text as "Skillpoints: n", and
 * drives the tooltip and the icon highlight. IconClicked turns the clicked icon green and keeps
 * its earlier color so the next click can restore it; the tooltip methods enable and fill the
 * tooltip texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class skillpoints : MonoBehaviour
{
    public int Skillpoints;
    public GameObject tooltip;
    public GameObject tooltiptext;
    public GameObject tooltipupline;
    public GameObject NewIconClicked;
    public GameObject OldIconClicked;
    Color OldColor;
    // Use this for initialization
    void Start ()
    {
        
    }

    public void IconClicked(GameObject GoClicked)
    {
        
        if (NewIconClicked)
        {
            OldIconClicked = NewIconClicked;
            // OldColor still holds the color saved when the previous icon was picked, so it is
            // restored here before being overwritten below; on the first click there is no
            // previous icon.
            OldIconClicked.GetComponent<Image>().color = OldColor;
        }
        NewIconClicked = GoClicked;
        OldColor = GoClicked.GetComponent<Image>().color;
        GoClicked.GetComponent<Image>().color = Color.green;
    }
    public void skillbuttonclicked(string tooltiptextbutton)
    {
        tooltip.GetComponent<Image>().enabled = true;
        tooltiptext.GetComponent<Text>().enabled = true;
        tooltiptext.GetComponent<Text>().text = (tooltiptextbutton);
        gameObject.GetComponent<Text>().text = "Skillpoints: " + ((Skillpoints).ToString());
    }

    public void skillbuttonclicked2(string tooltiplinetext)
    {
        tooltipupline.GetComponent<Text>().enabled = true;
        tooltipupline.GetComponent<Text>().text = (tooltiplinetext);
    }

    public void RefreshSkillpoints(int buttoncounter)
    {
        
        // A positive count removes points and a negative one returns them.
        Skillpoints = Skillpoints - buttoncounter;
        gameObject.GetComponent<Text>().text = "Skillpoints: " + ((Skillpoints).ToString());
    }

    // Update is called once per frame
    void Update()
    {

    }


}
