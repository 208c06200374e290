/*
 * DO starts sliding in the first two panels, and the third only if it is assigned.
 */
using UnityEngine;

public class forceshift : MonoBehaviour
{
    public LevelUpSlideIn lusi1;
    public LevelUpSlideIn lusi2;
    public LevelUpSlideIn lusi3;

    public void DO()
    {
        lusi1.slideIn = true;
        lusi2.slideIn = true;
        if (lusi3 != null)
            lusi3.slideIn = true;
    }
}
