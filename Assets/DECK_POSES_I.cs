/*
 * Copies named layout marker positions into the DECK_K and DECK_A slots, stacks every card object
 * at the DECK_1 marker under DECK_BLK_UI, and then lays the cards out. It reads data built by
 * DECK_DB_I, UI_I and GAME_VARS_I, so it must run after them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DECK_POSES_I : MonoBehaviour
{
    public static void MAIN()
    {
        GL.DECK_POSES = new Dictionary<string, GameObject>();

        string n;
         
        // GameObject.Find only returns active objects, so every marker must be active when this
        // runs.
        n = "DECK_1"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "DECK_2"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "A_1"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "A_2"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "A_3"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "A_4"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_1"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_2"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_3"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_4"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_5"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_6"; GL.DECK_POSES[n] = GameObject.Find(n);
        n = "K_7"; GL.DECK_POSES[n] = GameObject.Find(n);

        for (int i = 1; i <= 7; i++) { GL.DECK_K[i].POS = GL.DECK_POSES["K_" + i].transform.position; }
        for (int i = 1; i <= 4; i++) { GL.DECK_A[i].POS = GL.DECK_POSES["A_" + i].transform.position; }

        
        for (int i = 1; i <= GL.DC; i++)
        {
            GL.DECK_DB[i].GO.transform.SetParent(GL.DECK_BLK_UI.transform);
            // Only x and y come from the marker; z is each card's own Z field.
            GL.DECK_DB[i].GO.transform.position = new Vector3(GL.DECK_POSES["DECK_1"].transform.position.x, GL.DECK_POSES["DECK_1"].transform.position.y, GL.DECK_DB[i].Z );
        }

        for (int i = 1; i <= GL.DC; i++)
        {    GL.DECK[i].U = 1;    }

        // GAME_VARS_I leaves S_DECK_ANIM_STRT at 1 for a fresh deal and sets it to 0 after a
        // restore, which picks DECK.POSES().
        if (GL.S_DECK_ANIM_STRT == 1) { DECK.START_POSES(); } else { DECK.POSES();  }
    }
}
