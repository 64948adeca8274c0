/*
 * Drives the fifth reel's 11 sharp symbols (SL_Roll04_*) and handles the end of a spin. While
 * ObjectSpin is above 0 it moves the symbols down 0.205 per frame with wraparound and keeps the 15
 * Colliders_ objects disabled. Once ObjectSpin is 0 or less, it re-enables the colliders every
 * frame. Whenever MGO.isLineconditionchecked is true, it has MainGameFunctionality check lines,
 * show the win and re-enable buttons, may activate ReelStop_4, then clears the flag.
 */
using UnityEngine;

public class NormalReel_Five : MonoBehaviour
{
    float speedMove;
    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    public GameObject ReelStop_4;
    bool isplayedreelstop;

    private GameObject[] normal_Object = new GameObject[11];
    private GameObject[] ColliderGO = new GameObject[15];

    void Start()
    {
        speedMove = 0.205f;
        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        normal_Object[0] = GameObject.Find("SL_Roll04_A");
        normal_Object[1] = GameObject.Find("SL_Roll04_B");
        normal_Object[2] = GameObject.Find("SL_Roll04_C");
        normal_Object[3] = GameObject.Find("SL_Roll04_D");
        normal_Object[4] = GameObject.Find("SL_Roll04_E");
        normal_Object[5] = GameObject.Find("SL_Roll04_F");
        normal_Object[6] = GameObject.Find("SL_Roll04_G");
        normal_Object[7] = GameObject.Find("SL_Roll04_H");
        normal_Object[8] = GameObject.Find("SL_Roll04_I");
        normal_Object[9] = GameObject.Find("SL_Roll04_M10");
        normal_Object[10] = GameObject.Find("SL_Roll04_M20");

        for (int i = 0; i < 15; i++)
        {
            // This finds Colliders_0 to Colliders_14. GameObject.Find needs each one active at
            // this point; each is then disabled until the reels are idle.
            ColliderGO[i] = GameObject.Find("Colliders_" + i);
            ColliderGO[i].SetActive(false);
        }
    }

    void Update()
    {
        if (MGO.ObjectSpin > 0)
        {
            for (int i = 0; i < 11; i++)
            {
                normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, normal_Object[i].transform.localPosition.z - speedMove);
                // Example: z = 0.05 becomes -0.155, which is below -0.103, so it jumps back to
                // 1.9475.
                if (normal_Object[i].transform.localPosition.z < -0.103f)
                    normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, 1.9475f);
            }
            for(int i = 0; i < 15; i++)
                ColliderGO[i].SetActive(false);
            // This is set on every moving frame and cleared only when ReelStop_4 is actually
            // activated below. If isSound is false it stays true into later stops.
            isplayedreelstop = true;
        }
        else
        {
            for (int i = 0; i < 15; i++)
                ColliderGO[i].SetActive(true);

            if (MGO.isLineconditionchecked == true)
            {
                MGO.CheckAllLineConditions();
                MGO.DisplayWonamountFun();
                // Button colliders stay off while a minigame runs or the FbShareParentGo object is
                // active.
                if(MGO.isMinigame == false && MGO.FbShareParentGo.activeSelf == false)
                    MGO.ActivebuttonsColliders();
                if (MGO.isSound == true && isplayedreelstop == true)
                {
                    ReelStop_4.SetActive(true);
                    isplayedreelstop = false;
                }
                // Clearing the flag makes this block run once per time isLineconditionchecked is
                // set true. The colliders above are still enabled every idle frame.
                MGO.isLineconditionchecked = false;
            }
        }
    }
}
