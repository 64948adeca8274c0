/*
 * Switches the second reel between its sharp and blurred look. Each frame it reads ObjectSpin from
 * the MainGameFunctionality component on the GameCode object. While that value is above 3, it
 * shows the 22 blurred SL_Roll01 strips and hides the 11 sharp symbols; otherwise it does the
 * reverse. BlurReel_Two moves these same blurred strips under the same threshold, so the blur is
 * only visible while it scrolls. All lookups happen once in Start, and Update only toggles active
 * state.
 */
using UnityEngine;

public class Ad_ReelTwo : MonoBehaviour
{
    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Normal_Reel2_GO = new GameObject[11];
    private GameObject[] Blur_Reel2_GO = new GameObject[22];

    void Start()
    {
        // GameObject.Find returns only active objects, so GameCode and every reel object named
        // below must be active when Start runs, or the SetActive calls in Update will hit a null
        // entry.
        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        Normal_Reel2_GO[0] = GameObject.Find("SL_Roll01_A");
        Normal_Reel2_GO[1] = GameObject.Find("SL_Roll01_B");
        Normal_Reel2_GO[2] = GameObject.Find("SL_Roll01_C");
        Normal_Reel2_GO[3] = GameObject.Find("SL_Roll01_D");
        Normal_Reel2_GO[4] = GameObject.Find("SL_Roll01_E");
        Normal_Reel2_GO[5] = GameObject.Find("SL_Roll01_F");
        Normal_Reel2_GO[6] = GameObject.Find("SL_Roll01_G");
        Normal_Reel2_GO[7] = GameObject.Find("SL_Roll01_H");
        Normal_Reel2_GO[8] = GameObject.Find("SL_Roll01_I");
        Normal_Reel2_GO[9] = GameObject.Find("SL_Roll01_M10");
        Normal_Reel2_GO[10] = GameObject.Find("SL_Roll01_M20");

        Blur_Reel2_GO[0] = GameObject.Find("SL_Roll01_A001");
        Blur_Reel2_GO[1] = GameObject.Find("SL_Roll01_A002");
        Blur_Reel2_GO[2] = GameObject.Find("SL_Roll01_A003");
        Blur_Reel2_GO[3] = GameObject.Find("SL_Roll01_A004");
        Blur_Reel2_GO[4] = GameObject.Find("SL_Roll01_B001");
        Blur_Reel2_GO[5] = GameObject.Find("SL_Roll01_B002");
        Blur_Reel2_GO[6] = GameObject.Find("SL_Roll01_C001");
        Blur_Reel2_GO[7] = GameObject.Find("SL_Roll01_C002");
        Blur_Reel2_GO[8] = GameObject.Find("SL_Roll01_D001");
        Blur_Reel2_GO[9] = GameObject.Find("SL_Roll01_D002");
        Blur_Reel2_GO[10] = GameObject.Find("SL_Roll01_E001");
        // The E002 strip goes into slot 21, out of sequence, so all slots 0 to 21 are filled
        // before Update loops over all 22.
        Blur_Reel2_GO[21] = GameObject.Find("SL_Roll01_E002");
        Blur_Reel2_GO[11] = GameObject.Find("SL_Roll01_F001");
        Blur_Reel2_GO[12] = GameObject.Find("SL_Roll01_J001");
        Blur_Reel2_GO[13] = GameObject.Find("SL_Roll01_J002");
        Blur_Reel2_GO[14] = GameObject.Find("SL_Roll01_M023");
        Blur_Reel2_GO[15] = GameObject.Find("SL_Roll01_M024");
        Blur_Reel2_GO[16] = GameObject.Find("SL_Roll01_M025");
        Blur_Reel2_GO[17] = GameObject.Find("SL_Roll01_M026");
        Blur_Reel2_GO[18] = GameObject.Find("SL_Roll01_W001");
        Blur_Reel2_GO[19] = GameObject.Find("SL_Roll01_W002");
        Blur_Reel2_GO[20] = GameObject.Find("SL_Roll01_W003");
    }

    // Update is called once per frame
    void Update()
    {
        for(int i = 0; i < 22; i++)
        {
            // Example: with ObjectSpin at 4 the blur is shown; once it is 3 or less the blur is
            // hidden and the sharp symbols in the next loop are shown again.
            if(MGO.ObjectSpin > 3)
                Blur_Reel2_GO[i].SetActive(true);
            else
                Blur_Reel2_GO[i].SetActive(false);
        }
        for (int i = 0; i < 11; i++)
        {
            if (MGO.ObjectSpin > 3)
                Normal_Reel2_GO[i].SetActive(false);
            else
                Normal_Reel2_GO[i].SetActive(true);
        }
    }
}
