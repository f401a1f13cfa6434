/*
 * Moves all cards one capped step toward POS_NEW on each call, and hands over to DECK_ANIM_END_E
 * once the end timestamp is set and has passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DECK_ANIM_END_V : MonoBehaviour
{    
    public static void MAIN()
    {
        float D = 5f * GL.DT * Time.deltaTime;
              
        for (int i = 1; i <= GL.DC; i++)
        {
            GL.DECK[i].GO.transform.position = Vector3.MoveTowards(GL.DECK[i].GO.transform.position, GL.DECK[i].POS_NEW, D);
        }

        // A zero TS_DECK_ANIM_END means no end is scheduled, so this test cannot fire.
        if (GL.TS_DECK_ANIM_END > 0f && GL.TS_DECK_ANIM_END < GL.GAME_TS) { DECK_ANIM_END_E.MAIN(); }
    }


}
