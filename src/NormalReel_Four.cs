/*
 * Moves the fourth reel's 11 sharp symbols (SL_Roll03_*) down 0.205 per frame while
 * MainGameFunctionality.ObjectSpin is above 1. A symbol below -0.103 is reset to 1.9475, so the
 * strip loops. When the reel halts, it activates ReelStop_3 at most once, tracked by
 * isplayedreelstop.
 */
using UnityEngine;

public class NormalReel_Four : MonoBehaviour
{
    float speedMove;
    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    public GameObject ReelStop_3;
    bool isplayedreelstop;

    private GameObject[] normal_Object = new GameObject[11];

    void Start()
    {
        speedMove = 0.205f;
        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        normal_Object[0] = GameObject.Find("SL_Roll03_A");
        normal_Object[1] = GameObject.Find("SL_Roll03_B");
        normal_Object[2] = GameObject.Find("SL_Roll03_C");
        normal_Object[3] = GameObject.Find("SL_Roll03_D");
        normal_Object[4] = GameObject.Find("SL_Roll03_E");
        normal_Object[5] = GameObject.Find("SL_Roll03_F");
        normal_Object[6] = GameObject.Find("SL_Roll03_G");
        normal_Object[7] = GameObject.Find("SL_Roll03_H");
        normal_Object[8] = GameObject.Find("SL_Roll03_I");
        normal_Object[9] = GameObject.Find("SL_Roll03_M10");
        normal_Object[10] = GameObject.Find("SL_Roll03_M20");
    }

    void Update()
    {
        // Reel four moves at ObjectSpin 2 and above. At 1 only reel five still moves.
        if (MGO.ObjectSpin > 1)
        {
            for (int i = 0; i < 11; i++)
            {
                normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, normal_Object[i].transform.localPosition.z - speedMove);
                // Example: z = 0.05 steps to -0.155, crosses -0.103, and is set back to 1.9475.
                if (normal_Object[i].transform.localPosition.z < -0.103f)
                    normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, 1.9475f);
            }
            isplayedreelstop = true;
        }
        else
        {
            // ReelStop_3 is activated only if the first idle frame sees ObjectSpin exactly 1 with
            // isSound true. If ObjectSpin goes straight from 2 to 0, or sound is off, nothing is
            // activated for that stop.
            if(MGO.ObjectSpin == 1 && MGO.isSound == true && isplayedreelstop == true)
                ReelStop_3.SetActive(true);
            // The flag is cleared on every idle frame whether or not ReelStop_3 was activated, so
            // a later idle frame cannot activate it for the same stop.
            isplayedreelstop = false;
        }
    }
}
