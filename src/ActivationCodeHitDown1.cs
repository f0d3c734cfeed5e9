/*
 * Same proximity switch as ActivationCodeHitDown, but with an 8-unit trigger range, and it also
 * clears MSPFps.isfire a second later.
 */
using UnityEngine;

public class ActivationCodeHitDown1 : MonoBehaviour
{
    public PatrolBehavior PatrolBehaviorVar;
    public MarineTroopHitDownToRun TestingAI_stand_var;
	public Transform player; 
	public Transform enemy;
    public float dis;
    float ZombiActivation = 8.0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        dis = Vector3.Distance(player.position, enemy.position);
        if (dis <= ZombiActivation)
        {
            PatrolBehaviorVar.enabled = false;
            TestingAI_stand_var.enabled = true;
            // Invoke is scheduled again on every frame the player stays within range, so isfire
            // keeps getting cleared one second after each of those frames.
            Invoke("showme", 1.0f);
        }
    }
    void showme()
    {
        MSPFps.isfire = false;
    }
}
