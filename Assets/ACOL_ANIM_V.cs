/*
 * Slides every card toward the DECK_A slot matching its suit. Once a call finds all of them in
 * place, it sets S_ACOL to 2 and runs WIN_E.MAIN. Each call moves a card by at most one capped
 * step, so arrival takes repeated calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ACOL_ANIM_V : MonoBehaviour
{    
    public static void MAIN()
    {
        int ARRIVED_CNT = 0;

        for (int i = 1; i <= GL.DC; i++)
        {
            // Suits B, C, V and K map to slots 1 to 4; a card with any other suit keeps its
            // earlier POS_NEW.
            if (GL.DECK[i].SUIT == "B") { GL.DECK[i].POS_NEW = GL.DECK_A[1].POS; }
            else if (GL.DECK[i].SUIT == "C") { GL.DECK[i].POS_NEW = GL.DECK_A[2].POS; }
            else if (GL.DECK[i].SUIT == "V") { GL.DECK[i].POS_NEW = GL.DECK_A[3].POS; }
            else if (GL.DECK[i].SUIT == "K") { GL.DECK[i].POS_NEW = GL.DECK_A[4].POS; }

            float D = 5f * GL.DT * Time.deltaTime;

            GL.DECK[i].GO.transform.position = Vector3.MoveTowards(GL.DECK[i].GO.transform.position, GL.DECK[i].POS_NEW, D);

            if (GL.DECK[i].GO.transform.position == GL.DECK[i].POS_NEW) { ARRIVED_CNT++; }
        }

        if (ARRIVED_CNT == GL.DC) { GL.S_ACOL = 2; WIN_E.MAIN(); }
    }    
}
