/*
 * Each frame measures the distance from the player to the enemy. Within 20 units it disables the
 * patrol component and enables the MarineTroopHitDownToRun component. Nothing here switches them
 * back, so once triggered the swap stays in place.
 */
using UnityEngine;

public class ActivationCodeHitDown : MonoBehaviour
{
    public PatrolBehavior PatrolBehaviorVar;
    public MarineTroopHitDownToRun TestingAI_stand_var;
    public Transform enemy;
    public Transform Player;
    public float dis;
    float ZombiActivation = 20.0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        dis = Vector3.Distance(Player.position, enemy.position);
        if (dis <= ZombiActivation)
        {
            PatrolBehaviorVar.enabled = false;
            TestingAI_stand_var.enabled = true;
        }
    }
    void showme()
    {
        MSPFps.isfire = false;
    }
}
