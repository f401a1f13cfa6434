/*
 * Builds the fixed card table. It allocates the 1-based card, DECK_K and DECK_A dictionaries,
 * fills keys 1 to 52 of GL.DECK_DB in rank-major order with label, suit, colour, numeric rank and
 * ID, and then creates one scene object per entry with its sprite. GL.DECK is only allocated here;
 * its entries are filled elsewhere, for example by the restore loop in GAME_VARS_I. Each call
 * replaces the dictionaries, so entries from an earlier call are dropped from these maps.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DECK_DB_I : MonoBehaviour
{
    public static void MAIN()
    {
        // Both card maps get keys 1 to GL.DC. The hand-filled block below reads keys 1 to 52
        // through the indexer, so GL.DC must be at least 52 or it throws KeyNotFoundException.
        GL.DECK_DB = new Dictionary<int, CLS_DECK>();
        for (int i = 1; i <= GL.DC; i++) { GL.DECK_DB[i] = new CLS_DECK(); }
        GL.DECK = new Dictionary<int, CLS_DECK>();
        for (int i = 1; i <= GL.DC; i++) { GL.DECK[i] = new CLS_DECK(); }
        GL.DECK_K = new Dictionary<int, CLS_DECK_K>();
        // DECK_POSES_I later copies the K_1 to K_7 and A_1 to A_4 marker positions into these
        // seven and four entries.
        for (int i = 1; i <= 7; i++) { GL.DECK_K[i] = new CLS_DECK_K(); }
        GL.DECK_A = new Dictionary<int, CLS_DECK_A>();
        for (int i = 1; i <= 4; i++) { GL.DECK_A[i] = new CLS_DECK_A(); }
        GL.DECKS_H = new List<CLS_DECKS_H>();

        // n is the numeric rank stored in N. It starts at 2 and rises once per group of four, so
        // the groups get 2 through 14.
        int n = 2;     
        // j serves as both dictionary key and ID, so ID always equals the key. GAME_VARS_I relies
        // on this when it looks cards up with GL.DECK_DB[ID].
        int j = 1;

        // Every group writes suits in the order B, C, V, K, with colour R for B and C and colour B
        // for V and K. So key j has N = 2 + (j - 1) / 4 and suit position (j - 1) % 4. For key 41
        // that gives N 12 and suit B, the first D card.
        GL.DECK_DB[j].WHAT = "2"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "2"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "2"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "2"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        // n++ must follow every group; skipping one would shift N for all later groups while WHAT
        // stayed the same.
        n++;

        GL.DECK_DB[j].WHAT = "3"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "3"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "3"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "3"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "4"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "4"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "4"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "4"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "5"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "5"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "5"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "5"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "6"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "6"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "6"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "6"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "7"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "7"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "7"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "7"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "8"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "8"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "8"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "8"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "9"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "9"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "9"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "9"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        // WHAT is a string label and "10" is its only two-character value, so code that orders or
        // compares ranks needs N, not WHAT.
        GL.DECK_DB[j].WHAT = "10"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "10"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "10"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "10"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        // From here WHAT is a letter: V, D, K and A get N 11 to 14. V and K also occur as SUIT
        // values, so key 39 has WHAT "V" and SUIT "V"; the two fields must not be mixed up.
        GL.DECK_DB[j].WHAT = "V"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "V"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "V"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "V"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "D"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "D"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "D"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "D"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "K"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "K"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "K"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "K"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        GL.DECK_DB[j].WHAT = "A"; GL.DECK_DB[j].SUIT = "B"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "A"; GL.DECK_DB[j].SUIT = "C"; GL.DECK_DB[j].COLOR = "R"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "A"; GL.DECK_DB[j].SUIT = "V"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        GL.DECK_DB[j].WHAT = "A"; GL.DECK_DB[j].SUIT = "K"; GL.DECK_DB[j].COLOR = "B"; GL.DECK_DB[j].N = n; GL.DECK_DB[j].ID = j;  j++;
        n++;

        // Objects are created only for GL.DECK_DB; GL.DECK entries take their GO by reference from
        // it, as the restore loop in GAME_VARS_I does.
        for (int i = 1; i <= GL.DC; i++) 
        {
            // Each object starts at the origin with no parent. DECK_POSES_I later parents it under
            // DECK_BLK_UI and moves it to the DECK_1 marker.
            GL.DECK_DB[i].GO = Instantiate(Resources.Load("GAME/CARD"), Vector3.zero, Quaternion.identity) as GameObject;
            GL.DECK_DB[i].GO.name = "CARD[" + i + "]";
            // The sprite is picked by key alone from set 1, so the image files must be numbered in
            // the same rank-major, suit-ordered sequence as the table.
            GL.DECK_DB[i].GO.GetComponent<Image>().sprite = Resources.Load<Sprite>("GAME/IMG/DECKS/1/" + i);
        }
    }
}
