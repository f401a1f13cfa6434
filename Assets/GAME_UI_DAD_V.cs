/*
 * Routes the first touch each frame: moving drags the card proxy, ending drops it, and input is
 * skipped during the deal animation.
 */
using UnityEngine;

public class GAME_UI_DAD_V : MonoBehaviour {
    public static void MAIN()
    {
		// Input is ignored while the deal animation runs.
		if (GL.S_DECK_ANIM_STRT == 0) {
            if (Input.touchCount > 0) {
                TouchPhase State = Input.GetTouch(0).phase;
                if (State == TouchPhase.Moved && GL.AUTO_MOVE_STS == 0) {
                    GAME_UI_DAD_MOVED_V.MAIN();
                }
                else if (State == TouchPhase.Ended || GL.AUTO_MOVE_STS == 1) {
                    // A pending auto-move drops here on any touch phase, not only Ended.
                    GAME_UI_DAD_ENDED_V.MAIN();
                }
            }
        }
    }
}
