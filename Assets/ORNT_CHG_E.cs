/*
 * Rebuilds the layout for the current device orientation. LandscapeLeft and LandscapeRight set
 * GL.ORNT to "L"; any other reading, including face-up or unknown, counts as portrait "P". Each
 * branch swaps the orientation roots and backgrounds, sets the card step GL.CY, rebuilds the
 * bottom menu, moves fixed widgets, sizes the camera and recreates the banner ad. The shared code
 * after that loads the background and marking, calls DECK_POSES_I.MAIN, scales panels and cards,
 * and clears GL.S_ORNT_CHG.
 */
using UnityEngine;

public class ORNT_CHG_E : MonoBehaviour
{
    public static void MAIN()
    {
        float X = 0;
        float Y = 0;
        float K = 0;

        if (Input.deviceOrientation ==  DeviceOrientation.LandscapeLeft || Input.deviceOrientation ==  DeviceOrientation.LandscapeRight)
            {
             GL.ORNT = "L";
             GL.ORNT_P.SetActive(false);
             GL.ORNT_L.SetActive(true);

             GL.ORNT_BG_P.SetActive(false);
             GL.ORNT_BG_L.SetActive(true);

             // GL.CY is the vertical step between stacked column cards, which HINT_E.CHECK also
             // uses for hint targets; landscape uses 25 against portrait's 52.
             GL.CY = 25;

             // A new menu object replaces the old one, and U is set to 1 so it gets refreshed.
             GL.MN_BTM_BLK_UI = new CLS_MN_BTM_BLK_UI();
             GL.MN_BTM_BLK_UI.U = 1;

             GL.ACOL_BTN.GetComponent<RectTransform>().position = GL.ACOL_BTN_POS_L;

             GL.STM_TR.position = new Vector3(0, 460, 0);
             
             // Only the first call (GL.S_ORNT_WAS 0) reads width and height as given; every later
             // call swaps them.
             if (GL.S_ORNT_WAS == 0) { X = Screen.width; Y = Screen.height; }
               else { X = Screen.height; Y = Screen.width; }
              GL.S_ORNT_WAS = 1;  

             // Orthographic size is half the view height, which keeps the visible width at 1600.
             // For example, 2400×1080 gives K≈2.22 and a size of about 360.
             K = X / Y;
             GL.CMR.orthographicSize = (1600 / K) / 2;

             // A banner flagged as active is destroyed and its flag zeroed before the new one is
             // built, so the new banner is loaded below.
             if (GL.S_AD_BNR > 0) {GL.AD_BNR.Destroy(); GL.S_AD_BNR = 0; }
             GL.AD_REQ = new GoogleMobileAds.Api.AdRequest.Builder().Build();
             GL.AD_BNR = new GoogleMobileAds.Api.BannerView(GL.ID_AD_BNR, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.BottomLeft);
             if (GL.S_AD_BNR == 0) 
             {
              GL.AD_BNR.LoadAd(GL.AD_REQ);
              GL.S_AD_BNR = 1;
             }
             GL.TS_AD_BNR = GL.GAME_TS + 5;
            }
            else
            {
             GL.ORNT = "P";
             GL.ORNT_P.SetActive(true);
             GL.ORNT_L.SetActive(false);

             GL.ORNT_BG_P.SetActive(true);
             GL.ORNT_BG_L.SetActive(false);

             GL.CY = 52;

             GL.MN_BTM_BLK_UI = new CLS_MN_BTM_BLK_UI();
             GL.MN_BTM_BLK_UI.U = 1;

             GL.ACOL_BTN.GetComponent<RectTransform>().position = GL.ACOL_BTN_POS_P + new Vector3(0, 40, 0);

             GL.STM_TR.position = new Vector3(0, 795, 0);
             
             if (GL.S_ORNT_WAS == 0) { X = Screen.width; Y = Screen.height; }
               else { X = Screen.height; Y = Screen.width; }
              GL.S_ORNT_WAS = 1;  

              // Portrait uses a fixed size of 800, a view 1600 units tall whatever the aspect
              // ratio.
              GL.CMR.orthographicSize = 800;

             if (GL.S_AD_BNR > 0) {GL.AD_BNR.Destroy(); GL.S_AD_BNR = 0; }
             GL.AD_REQ = new GoogleMobileAds.Api.AdRequest.Builder().Build();
             // Portrait puts the banner at bottom centre, while landscape anchors it bottom-left.
             GL.AD_BNR = new GoogleMobileAds.Api.BannerView(GL.ID_AD_BNR, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
             if (GL.S_AD_BNR == 0) 
             {
              GL.AD_BNR.LoadAd(GL.AD_REQ);
              GL.S_AD_BNR = 1;
             }
             GL.TS_AD_BNR = GL.GAME_TS + 5;
            
           }

    // Objects are found under the active root, for example "ORNT_BG_BLK_UI/L/BG", and the
    // background sprite is loaded from GAME/IMG/L/BG_ plus the theme id.
    GL.BG = GameObject.Find("ORNT_BG_BLK_UI/" + GL.ORNT + "/BG");
    GL.BG.GetComponent<UnityEngine.UI.Image>().sprite =  Resources.Load<Sprite>("GAME/IMG/"  + GL.ORNT + "/BG_" + GL.THEME_BG_ID);

    GL.MARKING_BLK_UI = GameObject.Find("ORNT_BG_BLK_UI/" + GL.ORNT + "/MARKING_BLK_UI");
    // Left-handed mode mirrors the marking with an X scale of -1; an S_LHANDED value other than 0
    // or 1 leaves the scale unchanged.
    if (GL.THEMS_BLK_UI.S_LHANDED == 1)
     { GL.MARKING_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1); }
     else
     if (GL.THEMS_BLK_UI.S_LHANDED == 0)
     { GL.MARKING_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1); }

    // Card slot positions are recomputed only after GL.CY and the marking have been set for the
    // new orientation.
    DECK_POSES_I.MAIN();

    //BTNS POSES AND SIZES
    float DEV = 1;
    float DEV_WIN = 1;
    // Panels shrink to 0.56 in landscape, with the win panel at 0.65, and keep a scale of 1 in
    // portrait.
    if (GL.ORNT == "L")  { DEV = 0.56f; DEV_WIN = 0.65f;}

    GL.STNGS_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.THEMS_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);

    GL.NEWG_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.LBRD_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.NET_ERR_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, DEV, 1);
    GL.WIN_BLK_UI.GO.GetComponent<RectTransform>().localScale = new Vector3(DEV_WIN, DEV_WIN, 1);

    if (GL.ORNT == "L")
     {
        GL.STNGS_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;

        GL.NEWG_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.LBRD_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.NET_ERR_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        // Only the win panel in landscape sits 30 units below centre; every other panel goes back
        // to the origin.
        GL.WIN_BLK_UI.GO.GetComponent<RectTransform>().localPosition = new Vector3(0, -30, 0);
     }
     else
      {
        GL.STNGS_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_CARD_BACKS_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_CARD_FACES_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.THEMS_BLK_UI.THEMS_BG_BLK_UI.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.NEWG_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.LBRD_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.NET_ERR_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        GL.WIN_BLK_UI.GO.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }

    float Y_DEV = 0.9f;

    // Cards scale to 1 by 0.98 in landscape and 0.86 by 0.9 in portrait.
    if (GL.ORNT == "L")
     {
        DEV = 1.00f; Y_DEV = 0.98f;
     }
     else
     {   
       if (GL.ORNT == "P")
        {
         DEV = 0.86f;
        }
      Y_DEV = 0.9f; 
    }

    // Cards are indexed from 1 to GL.DC, so slot 0 is never scaled.
    for (int i = 1; i <= GL.DC; i++)
    {
     GL.DECK[i].GO.GetComponent<RectTransform>().localScale = new Vector3(DEV, Y_DEV, 1);
    }


    // Clearing GL.S_ORNT_CHG marks the orientation change as handled.
    GL.S_ORNT_CHG = 0;

    } //MAIN
}
