/*
 * Wraps the settings panel: the constructor caches the panel's labels, switch images and dropdowns
 * from fixed scene paths, then hides the panel, and two static methods act on the shared instance
 * held in GL.STNGS_BLK_UI. Three int flags drive them: U asks UPDATE to rewrite the labels from
 * the current GL.LNG strings and save settings, V asks VIEW to redraw, and S tells VIEW whether to
 * show or hide the panel. UPDATE raises V after relabelling, so a later VIEW call puts the change
 * on screen. VIEW lowers V again, so each redraw runs once per request.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_STNGS_BLK_UI
{
    /// <summary>
    /// Visibility request read by VIEW: 1 shows the panel, 0 hides it, and any other value leaves
    /// it as it is.
    /// </summary>
    public int S;
    /// <summary>
    /// Relabel request: UPDATE acts only while this is 1 and GL.GAME_STS is above 0, and it resets
    /// this to 0.
    /// </summary>
    public int U;
    /// <summary>
    /// Redraw request: VIEW does nothing unless this is 1, and it sets this back to 0 when done.
    /// </summary>
    public int V;

    public GameObject GO;

    public Text TITLE_TXT;
    public Text DRAW3_TXT;
    public Image SWITCH_DRAW3_IMG;
    /// <summary>
    /// Switch states like this one are kept as 0 or 1; VIEW shows SWITCH_OFF for 0 and SWITCH_ON
    /// for 1, and leaves the sprite unchanged for any other value.
    /// </summary>
    public int S_DRAW3;

    public Text SCORE_TXT;
    public string SCORE_WHAT;
    public string SCORE_WHAT_NEW;
    public Dropdown SCORE_DD;

    public Text TIME_AND_MOVES_TXT;
    public Image SWITCH_TIME_AND_MOVES_IMG;
    public int S_TIME_AND_MOVES;

    public Text TITLE_2_TXT;
    public Text ORIENTATION_TXT;
    public Image SWITCH_ORIENTATION_IMG;
    public int S_ORIENTATION;

    public Text AMOVE_TXT;
    public Image SWITCH_AMOVE_IMG;
    public int S_AMOVE;

    public Text SND_TXT;
    public Image SWITCH_SND_IMG;
    public int S_SND;

    public Text MSC_TXT;
    public Image SWITCH_MSC_IMG;
    public int S_MSC;

    public Text TRACK_TXT;
    public Dropdown TRACK_DD;
    public string TRACK_WHAT;

    public Text LNG_TXT;
    public Dropdown LNG_DD;

    public Text RATE_US_BTN_TXT;
    public Text SHARE_BTN_TXT;

    public int S_SV;

    /// <summary>
    /// GameObject.Find returns only active objects, so this must run while STNGS_BLK_UI is active;
    /// each lookup relies on the exact child path, and a renamed or missing child makes Find return
    /// null, so the chained GetComponent throws.
    /// </summary>
    public CLS_STNGS_BLK_UI()
    {
        GO = GameObject.Find("STNGS_BLK_UI");
        TITLE_TXT = GameObject.Find("STNGS_BLK_UI/TITLE_TXT").GetComponent<Text>();
        DRAW3_TXT = GameObject.Find("STNGS_BLK_UI/DRAW3_TXT").GetComponent<Text>();
        SWITCH_DRAW3_IMG = GameObject.Find("STNGS_BLK_UI/DRAW3_TXT/SWITCH_IMG").GetComponent<Image>();
        S_DRAW3 = 0;
        SCORE_TXT = GameObject.Find("STNGS_BLK_UI/SCORE_TXT").GetComponent<Text>();
        SCORE_DD = GameObject.Find("STNGS_BLK_UI/SCORE_TXT/SCORE_DD").GetComponent<Dropdown>();
        TIME_AND_MOVES_TXT = GameObject.Find("STNGS_BLK_UI/TIME_AND_MOVES_TXT").GetComponent<Text>();
        SWITCH_TIME_AND_MOVES_IMG = GameObject.Find("STNGS_BLK_UI/TIME_AND_MOVES_TXT/SWITCH_IMG").GetComponent<Image>();
        S_TIME_AND_MOVES = 0;


        ORIENTATION_TXT = GameObject.Find("STNGS_BLK_UI/ORIENTATION_TXT").GetComponent<Text>();
        SWITCH_ORIENTATION_IMG = GameObject.Find("STNGS_BLK_UI/ORIENTATION_TXT/SWITCH_IMG").GetComponent<Image>();
        S_ORIENTATION = 0;


        TITLE_2_TXT = GameObject.Find("STNGS_BLK_UI/TITLE_2_TXT").GetComponent<Text>();
        AMOVE_TXT = GameObject.Find("STNGS_BLK_UI/AMOVE_TXT").GetComponent<Text>();
        SWITCH_AMOVE_IMG = GameObject.Find("STNGS_BLK_UI/AMOVE_TXT/SWITCH_IMG").GetComponent<Image>();
        S_AMOVE = 0;
        SND_TXT = GameObject.Find("STNGS_BLK_UI/SND_TXT").GetComponent<Text>();
        SWITCH_SND_IMG = GameObject.Find("STNGS_BLK_UI/SND_TXT/SWITCH_IMG").GetComponent<Image>();
        S_SND = 0;
        MSC_TXT = GameObject.Find("STNGS_BLK_UI/MSC_TXT").GetComponent<Text>();
        SWITCH_MSC_IMG = GameObject.Find("STNGS_BLK_UI/MSC_TXT/SWITCH_IMG").GetComponent<Image>();
        S_MSC = 0;
        TRACK_TXT = GameObject.Find("STNGS_BLK_UI/TRACK_TXT").GetComponent<Text>();
        TRACK_DD = GameObject.Find("STNGS_BLK_UI/TRACK_TXT/TRACK_DD").GetComponent<Dropdown>();
        LNG_TXT = GameObject.Find("STNGS_BLK_UI/LNG_TXT").GetComponent<Text>();
        LNG_DD = GameObject.Find("STNGS_BLK_UI/LNG_TXT/LNG_DD").GetComponent<Dropdown>();
        RATE_US_BTN_TXT = GameObject.Find("STNGS_BLK_UI/RATE_US_BTN/Text").GetComponent<Text>();
        SHARE_BTN_TXT = GameObject.Find("STNGS_BLK_UI/SHARE_BTN/Text").GetComponent<Text>();

        // Hidden only after every child has been found, because Find would not see them under an
        // inactive parent.
        GO.SetActive(false);
    }

    /// <summary>
    /// Rewrites every label from the current GL.LNG strings, for example after a language change,
    /// then asks VIEW to redraw and saves settings through SV.SAVE_STNGS on each pass that finds U
    /// at 1.
    /// </summary>
    public static void UPDATE()
    {
        if (GL.GAME_STS > 0)
        {
            if (GL.STNGS_BLK_UI.U == 1)
            {
                // Cleared first so the relabel and the save run once per request rather than on
                // every call.
                GL.STNGS_BLK_UI.U = 0;

                GL.STNGS_BLK_UI.TITLE_TXT.text = GL.LNG.GAME_MODE;
                GL.STNGS_BLK_UI.DRAW3_TXT.text = GL.LNG.DRAW3;
                GL.STNGS_BLK_UI.SCORE_TXT.text = GL.LNG.SCORE;
                GL.STNGS_BLK_UI.TIME_AND_MOVES_TXT.text = GL.LNG.TIME_AND_MOVES;
                GL.STNGS_BLK_UI.TITLE_2_TXT.text = GL.LNG.PREFERENCES;
                GL.STNGS_BLK_UI.ORIENTATION_TXT.text = GL.LNG.ORIENTATION;
                GL.STNGS_BLK_UI.AMOVE_TXT.text = GL.LNG.AUTOMOVE;
                GL.STNGS_BLK_UI.SND_TXT.text = GL.LNG.SOUND;
                GL.STNGS_BLK_UI.MSC_TXT.text = GL.LNG.MUSIC;
                GL.STNGS_BLK_UI.TRACK_TXT.text = GL.LNG.TRACK;
                GL.STNGS_BLK_UI.LNG_TXT.text = GL.LNG.LANGUAGE;
                GL.STNGS_BLK_UI.RATE_US_BTN_TXT.text = GL.LNG.RATE_US;
                GL.STNGS_BLK_UI.SHARE_BTN_TXT.text = GL.LNG.SHARE;

                // Raises V so the next VIEW call also refreshes the switches and dropdowns.
                GL.STNGS_BLK_UI.V = 1;
                SV.SAVE_STNGS();
            }
        }
    }

    /// <summary>
    /// Applies S to the panel, mirrors its visibility on the shared GL.SHDW shadow, and syncs
    /// switch sprites and dropdown selections with the stored values.
    /// </summary>
    public static void VIEW()
    {
        if (GL.STNGS_BLK_UI.V == 1)
        {
            if (GL.STNGS_BLK_UI.S == 1)
            {
                GL.STNGS_BLK_UI.GO.SetActive(true);

            }
            else if (GL.STNGS_BLK_UI.S == 0)
            {
                GL.STNGS_BLK_UI.GO.SetActive(false);
            }

            // activeInHierarchy also depends on the panel's parents, so the shadow follows what is
            // actually visible, not only S.
            if(GL.STNGS_BLK_UI.GO.activeInHierarchy)
            {
                GL.SHDW.SetActive(true);
            }
            else if(!GL.STNGS_BLK_UI.GO.activeInHierarchy)
            {
                GL.SHDW.SetActive(false);
            }



            if (GL.STNGS_BLK_UI.S_DRAW3 == 1)
            {
                // Sprites are loaded from Resources on every redraw; both paths must exist under a
                // Resources folder, or Resources.Load returns null and the switch shows no sprite.
                GL.STNGS_BLK_UI.SWITCH_DRAW3_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_DRAW3 == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_DRAW3_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            // Maps the score mode string to dropdown entries: empty gives 0, CLASSIC gives 1,
            // VEGAS gives 2. A null or any other string keeps the current selection, because null
            // does not equal string.Empty.
            if (GL.STNGS_BLK_UI.SCORE_WHAT_NEW == string.Empty)
            {
                // Setting Dropdown.value raises onValueChanged when the index actually changes, so
                // any listeners on these dropdowns run during a redraw.
                GL.STNGS_BLK_UI.SCORE_DD.value = 0;
            }
            else if (GL.STNGS_BLK_UI.SCORE_WHAT_NEW == "CLASSIC")
            {
                GL.STNGS_BLK_UI.SCORE_DD.value = 1;
            }
            else if (GL.STNGS_BLK_UI.SCORE_WHAT_NEW == "VEGAS")
            {
                GL.STNGS_BLK_UI.SCORE_DD.value = 2;
            }


            if (GL.STNGS_BLK_UI.S_TIME_AND_MOVES == 1)
            {
                GL.STNGS_BLK_UI.SWITCH_TIME_AND_MOVES_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_TIME_AND_MOVES == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_TIME_AND_MOVES_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            if (GL.STNGS_BLK_UI.S_ORIENTATION == 1)
            {
                GL.STNGS_BLK_UI.SWITCH_ORIENTATION_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_ORIENTATION == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_ORIENTATION_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            if (GL.STNGS_BLK_UI.S_SND == 1)
            {
                GL.STNGS_BLK_UI.SWITCH_SND_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_SND == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_SND_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            if (GL.STNGS_BLK_UI.S_MSC == 1)
            {
                GL.STNGS_BLK_UI.SWITCH_MSC_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_MSC == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_MSC_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            if (GL.STNGS_BLK_UI.S_AMOVE == 1)
            {
                GL.STNGS_BLK_UI.SWITCH_AMOVE_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_ON");
            }
            else if (GL.STNGS_BLK_UI.S_AMOVE == 0)
            {
                GL.STNGS_BLK_UI.SWITCH_AMOVE_IMG.GetComponent<Image>().sprite = Resources.Load<Sprite>("ALL/IMG/SWITCH_OFF");
            }

            // Language code EN selects entry 0 and RU selects entry 1; any other code leaves
            // LNG_DD unchanged.
            if (GL.LNG.WHAT == "EN")
            {
                GL.STNGS_BLK_UI.LNG_DD.value = 0;
            }
            else if (GL.LNG.WHAT == "RU")
            {
                GL.STNGS_BLK_UI.LNG_DD.value = 1;
            }

            // Cleared last, so the redraw does not repeat until UPDATE or other code raises V
            // again.
            GL.STNGS_BLK_UI.V = 0;
        }
    }
}
