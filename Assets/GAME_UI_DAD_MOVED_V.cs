using UnityEngine;

public class GAME_UI_DAD_MOVED_V : MonoBehaviour {
    public static void MAIN()
    {
        // The proxy follows the touch, offset by DAD_Y so the card stays visible above the finger.
        if (GL.DAD_STS == 1) {
            GL.DAD.GetComponent<RectTransform>().localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,  Camera.main.ScreenToWorldPoint(Input.mousePosition).y + GL.DAD_Y);
        }
        else if (GL.DADS_STS == 1) {
            for (int i = 0; i< GL.DADS.Count;i++) {
                // Each run card is drawn one CY step below the previous one; the first sits at the
                // DAD_Y offset, as AR_SORT_UP laid the run out at touch-down.
                GL.DADS[i].GO.GetComponent<RectTransform>().localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y + GL.DAD_Y - (i * GL.CY));
            }
        }
    }
}
