/*
 * Plays a hint as a two-leg trip of DAD. State 1 moves it toward DAD_HINT_POS_END and state 2 back
 * toward DAD_HINT_POS_STRT; reaching the start calls DAD_DSTR_E.MAIN. Any other S_HINT value does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HINT_ANIM_V : MonoBehaviour
{    
    public static void MAIN()
    {
        Vector3 POS = Vector3.zero;

        if (GL.S_HINT == 1)
        {
            POS = GL.DAD_HINT_POS_END;
            float D = 17f * GL.DT * Time.deltaTime * GL.HINT_SPD;
            GL.DAD.transform.position = Vector3.MoveTowards(GL.DAD.transform.position, POS, D);
        }
        else if (GL.S_HINT == 2)
        {
            POS = GL.DAD_HINT_POS_STRT;
            float D = 17f * GL.DT * Time.deltaTime * GL.HINT_SPD;
            GL.DAD.transform.position = Vector3.MoveTowards(GL.DAD.transform.position, POS, D);
        }

        // The arrival test runs in the same call as the move, so a leg can finish and switch state
        // within one call.
        if(GL.S_HINT == 1)
        {
            if (GL.DAD.transform.position == POS) { GL.S_HINT = 2; }
        }
        else if (GL.S_HINT == 2)
        {
            if (GL.DAD.transform.position == POS) { DAD_DSTR_E.MAIN();  }
        }
    }
}
