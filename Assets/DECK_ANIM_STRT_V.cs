/*
 * Moves only the 28 highest GL.DECK keys, at three times the rate of the other card animations.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DECK_ANIM_STRT_V : MonoBehaviour
{    
    public static void MAIN()
    {
        float D = 15f * GL.DT * Time.deltaTime;
               
        for (int i = GL.DC; i > GL.DC - 28; i--)
        {
            GL.DECK[i].GO.transform.position = Vector3.MoveTowards(GL.DECK[i].GO.transform.position, GL.DECK[i].POS_NEW, D);
        }

        // The animation ends by timestamp, not by arrival; GAME_VARS_I sets this deadline to
        // GAME_TS + 2, and a zero value disables it.
        if (GL.TS_DECK_ANIM_STRT > 0f && GL.TS_DECK_ANIM_STRT < GL.GAME_TS)
        { HSTR.SAVE(); GL.S_DECK_ANIM_STRT = 0; }
    }


}
