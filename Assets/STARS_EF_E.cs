/*
 * Destroys the previous star effect, then spawns the STARS prefab at POS, so GL.STARS_EF holds one
 * effect at a time.
 */
using UnityEngine;

public class STARS_EF_E : MonoBehaviour
{
    public static void ADD(Vector3 POS)
    {
    Destroy(GL.STARS_EF);
    GL.STARS_EF = Instantiate(Resources.Load("ALL/PFB/STARS/STARS", typeof(GameObject))) as GameObject;
    GL.STARS_EF.transform.position = POS;
    }
}
