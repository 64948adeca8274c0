/*
 * Scrolls the second reel's 22 blurred strips (SL_Roll01_*) down along local z while
 * MainGameFunctionality.ObjectSpin is above 3, wrapping each one from the bottom limit back to the
 * top. Ad_ReelTwo shows these strips under the same threshold, so they move whenever they are
 * visible. Lookups happen once in Start.
 */
using UnityEngine;

public class BlurReel_Two : MonoBehaviour
{
    float blurReelSpeed;

    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Blur_Reel2_GO = new GameObject[22];

    void Start()
    {
        // This is a per-frame step with no Time.deltaTime scaling, so the speed follows the frame
        // rate.
        blurReelSpeed = 0.1025f;

        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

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
        // Slot 21 receives E002, out of sequence, so the loop over all 22 indices finds no empty
        // entry.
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

    void Update()
    {
        // At ObjectSpin = 4 this reel moves and reel one is held. At 3 or less this reel is held
        // as well.
        if (MGO.ObjectSpin > 3)
        {
            for (int i = 0; i < 22; i++)
            {
                Blur_Reel2_GO[i].transform.localPosition = new Vector3(Blur_Reel2_GO[i].transform.localPosition.x,
                    Blur_Reel2_GO[i].transform.localPosition.y, Blur_Reel2_GO[i].transform.localPosition.z - blurReelSpeed);
                // Example: -2.3 becomes -2.4025, which is less than -2.358, so z resets to 1.9475
                // and the overshoot is dropped.
                if (Blur_Reel2_GO[i].transform.localPosition.z < -2.358f)
                    Blur_Reel2_GO[i].transform.localPosition = new Vector3(Blur_Reel2_GO[i].transform.localPosition.x, Blur_Reel2_GO[i].transform.localPosition.y, 1.9475f);
            }
        }
    }
}
