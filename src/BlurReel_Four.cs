/*
 * Scrolls the fourth reel's 22 blurred strips (SL_Roll03_*) down along local z by a fixed step per
 * frame while MainGameFunctionality.ObjectSpin is above 1. Each strip that passes the bottom limit
 * wraps back to the top. References are gathered once in Start, and when the threshold fails the
 * strips freeze in place until it holds again.
 */
using UnityEngine;

public class BlurReel_Four : MonoBehaviour
{
    float blurReelSpeed;

    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Blur_Reel4_GO = new GameObject[22];

    void Start()
    {
        // This is the step per frame, not per second, because it is not multiplied by
        // Time.deltaTime.
        blurReelSpeed = 0.1025f;

        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        Blur_Reel4_GO[0] = GameObject.Find("SL_Roll03_A001");
        Blur_Reel4_GO[1] = GameObject.Find("SL_Roll03_A002");
        Blur_Reel4_GO[2] = GameObject.Find("SL_Roll03_A003");
        Blur_Reel4_GO[3] = GameObject.Find("SL_Roll03_A004");
        Blur_Reel4_GO[4] = GameObject.Find("SL_Roll03_A005");
        Blur_Reel4_GO[5] = GameObject.Find("SL_Roll03_B001");
        Blur_Reel4_GO[6] = GameObject.Find("SL_Roll03_B002");
        Blur_Reel4_GO[7] = GameObject.Find("SL_Roll03_B003");
        Blur_Reel4_GO[8] = GameObject.Find("SL_Roll03_C001");
        Blur_Reel4_GO[9] = GameObject.Find("SL_Roll03_C002");
        Blur_Reel4_GO[10] = GameObject.Find("SL_Roll03_D001");
        // The E001 strip is stored in slot 21 rather than 11, so every index from 0 to 21 is
        // filled for the 22-step loop.
        Blur_Reel4_GO[21] = GameObject.Find("SL_Roll03_E001");
        Blur_Reel4_GO[11] = GameObject.Find("SL_Roll03_E002");
        Blur_Reel4_GO[12] = GameObject.Find("SL_Roll03_F001");
        Blur_Reel4_GO[13] = GameObject.Find("SL_Roll03_J001");
        Blur_Reel4_GO[14] = GameObject.Find("SL_Roll03_J002");
        Blur_Reel4_GO[15] = GameObject.Find("SL_Roll03_M021");
        Blur_Reel4_GO[16] = GameObject.Find("SL_Roll03_M022");
        Blur_Reel4_GO[17] = GameObject.Find("SL_Roll03_M023");
        Blur_Reel4_GO[18] = GameObject.Find("SL_Roll03_M024");
        Blur_Reel4_GO[19] = GameObject.Find("SL_Roll03_M025");
        Blur_Reel4_GO[20] = GameObject.Find("SL_Roll03_W001");
    }

    // Update is called once per frame
    void Update()
    {
        // At ObjectSpin = 1 this reel is held while reel five keeps moving. At 2 or more both
        // move.
        if (MGO.ObjectSpin > 1)
        {
            for (int i = 0; i < 22; i++)
            {
                Blur_Reel4_GO[i].transform.localPosition = new Vector3(Blur_Reel4_GO[i].transform.localPosition.x,
                    Blur_Reel4_GO[i].transform.localPosition.y, Blur_Reel4_GO[i].transform.localPosition.z - blurReelSpeed);
                // Example: z = -2.3 drops to -2.4025, which is past -2.358, so the strip jumps to
                // 1.9475. The 4.3055 span between the two limits is the loop length.
                if (Blur_Reel4_GO[i].transform.localPosition.z < -2.358f)
                    Blur_Reel4_GO[i].transform.localPosition = new Vector3(Blur_Reel4_GO[i].transform.localPosition.x, Blur_Reel4_GO[i].transform.localPosition.y, 1.9475f);
            }
        }
    }
}
