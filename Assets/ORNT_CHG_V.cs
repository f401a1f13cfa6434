/*
 * Applies the orientation setting to autorotation and records real device orientation changes. At
 * most once every half second of GAME_TS, it refits the camera size for landscape or portrait.
 */
using UnityEngine;

public class ORNT_CHG_V : MonoBehaviour {
	public static void EVNT()
    {
        float W = 0.0f, H = 0.0f, K = 0.0f;

        if (GL.STNGS_BLK_UI.S_ORIENTATION == 1) {
            Screen.autorotateToPortrait = true;
            Screen.autorotateToPortraitUpsideDown = true;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
        }
        else {
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
        }

        if (GL.STNGS_BLK_UI.S_ORIENTATION == 1) {
            switch (Input.deviceOrientation) {
                case DeviceOrientation.Unknown:
                case DeviceOrientation.FaceDown:
                case DeviceOrientation.FaceUp:
                    break;
                default:
                    // Unknown, face-up and face-down readings are skipped, so laying the device
                    // flat is not a change. S_ORNT_CHG is only ever set here, never cleared.
                    if (GL.ORNT_WHAT != Input.deviceOrientation) {
                        GL.ORNT_WHAT = Input.deviceOrientation;
                        GL.S_ORNT_CHG = 1;
                    }
                    break;
            }
        }

		if (GL.GAME_TS > GL.TS_ORNT_V) {
			if (GL.ORNT == "L") {
                // Width and height are swapped unless S_ORNT_WAS is 1.
                if (GL.S_ORNT_WAS == 1) {
                    W = Screen.width;
                    H = Screen.height;
                }
                else {
                    W = Screen.height;
                    H = Screen.width;
                }
                K = W / H;
                // A half-height of 1600/K/2 makes the view 1600 units wide at aspect K; for
                // example, 1920×1080 gives K≈1.78 and a size of 450.
                GL.CMR.orthographicSize = 1600/K/2;
			}
			else {
                if (GL.S_ORNT_WAS == 1) {
                    W = Screen.width;
                    H = Screen.height;
                }
                else {
                    W = Screen.height;
                    H = Screen.width;
                }
                // Screens taller than 1.77:1 put the bottom menu at y −720 and others at −740, and
                // portrait always uses a size of 800.
                if (H / W > 1.77) {
                    GL.MN_BTM_BLK_UI.GO.GetComponent<RectTransform>().position = new Vector3(0, -720, 0);
                }
                else {
                    GL.MN_BTM_BLK_UI.GO.GetComponent<RectTransform>().position = new Vector3(0, -740, 0);
                }
                GL.CMR.orthographicSize = 800;
			}
			GL.TS_ORNT_V = GL.GAME_TS+0.5f;
		}
	}
}
