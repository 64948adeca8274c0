/*
 * Scrolls the third reel's 22 blurred strips (SL_Roll02_*) down along local z while
 * MainGameFunctionality.ObjectSpin is above 2. Any strip that passes the bottom limit wraps back
 * to the top, so the band loops. Start finds the objects once; Update moves them each frame or
 * leaves them frozen when the threshold fails.
 */
using UnityEngine;

public class BlurReel_Three : MonoBehaviour
{
    float blurReelSpeed;

    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Blur_Reel3_GO = new GameObject[22];

    void Start()
    {
        // This is a fixed offset per frame; it is not scaled by Time.deltaTime.
        blurReelSpeed = 0.1025f;

        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        Blur_Reel3_GO[0] = GameObject.Find("SL_Roll02_A001");
        Blur_Reel3_GO[1] = GameObject.Find("SL_Roll02_A002");
        Blur_Reel3_GO[2] = GameObject.Find("SL_Roll02_B001");
        Blur_Reel3_GO[3] = GameObject.Find("SL_Roll02_B002");
        Blur_Reel3_GO[4] = GameObject.Find("SL_Roll02_C001");
        Blur_Reel3_GO[5] = GameObject.Find("SL_Roll02_C002");
        Blur_Reel3_GO[6] = GameObject.Find("SL_Roll02_C003");
        Blur_Reel3_GO[7] = GameObject.Find("SL_Roll02_C004");
        Blur_Reel3_GO[8] = GameObject.Find("SL_Roll02_D001");
        Blur_Reel3_GO[9] = GameObject.Find("SL_Roll02_D002");
        Blur_Reel3_GO[10] = GameObject.Find("SL_Roll02_E001");
        // E002 sits in slot 21, out of order, so all 22 slots are filled before the Update loop
        // dereferences them.
        Blur_Reel3_GO[21] = GameObject.Find("SL_Roll02_E002");
        Blur_Reel3_GO[11] = GameObject.Find("SL_Roll02_F001");
        Blur_Reel3_GO[12] = GameObject.Find("SL_Roll02_F002");
        Blur_Reel3_GO[13] = GameObject.Find("SL_Roll02_J001");
        Blur_Reel3_GO[14] = GameObject.Find("SL_Roll02_J002");
        Blur_Reel3_GO[15] = GameObject.Find("SL_Roll02_M021");
        Blur_Reel3_GO[16] = GameObject.Find("SL_Roll02_M022");
        Blur_Reel3_GO[17] = GameObject.Find("SL_Roll02_M023");
        Blur_Reel3_GO[18] = GameObject.Find("SL_Roll02_M024");
        Blur_Reel3_GO[19] = GameObject.Find("SL_Roll02_M025");
        Blur_Reel3_GO[20] = GameObject.Find("SL_Roll02_W001");
    }

    void Update()
    {
        // At ObjectSpin = 2 reels one to three are held and reels four and five move. At 3 or more
        // this reel moves too.
        if (MGO.ObjectSpin > 2)
        {
            for (int i = 0; i < 22; i++)
            {
                Blur_Reel3_GO[i].transform.localPosition = new Vector3(Blur_Reel3_GO[i].transform.localPosition.x,
                    Blur_Reel3_GO[i].transform.localPosition.y, Blur_Reel3_GO[i].transform.localPosition.z - blurReelSpeed);
                // Example: a strip at -2.3 steps to -2.4025, crosses -2.358, and is set to 1.9475.
                // The amount it went past the limit is not kept.
                if(Blur_Reel3_GO[i].transform.localPosition.z < -2.358f)
                    Blur_Reel3_GO[i].transform.localPosition = new Vector3(Blur_Reel3_GO[i].transform.localPosition.x, Blur_Reel3_GO[i].transform.localPosition.y, 1.9475f);
            }
        }
    }
}
