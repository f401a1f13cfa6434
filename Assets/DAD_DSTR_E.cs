/*
 * Ends a drag or hint: hides the floating image, shows the dragged card again, then clears drag
 * and hint state.
 */
using UnityEngine;

public class DAD_DSTR_E : MonoBehaviour
{
public static void MAIN()
{
   GL.DAD.GetComponent<UnityEngine.UI.Image>().enabled = false;
   // This must run before GL.DAD_N is zeroed, because it uses DAD_N to find the card.
   GL.DECK[GL.DAD_N].GO.GetComponent<UnityEngine.UI.Image>().enabled = true;

   GL.DAD_N =0;
   GL.DAD_DN = 0; 
   GL.DAD_STS = 0;

   GL.DAD_HINT_WHAT = string.Empty;
   GL.S_HINT = 0;
}
}
