/*
 * A boss with a simple state machine that rests in Idle for a random time and then alternates
 * between a ranged Attack and a Born spawn. Update drives the Animator bools from state. Attack
 * and Born do the action and return the boss to Idle, so the boss stays in Attack or Born until
 * one of them is called. Death ends the game once and stops Update.
 */
using UnityEngine;

public class BossSpider : MonoBehaviour
{
    private Animator animator;
    private Transform player;
    private HealthScript health;

    public Transform shotPoint, bornPoint;
    public GameObject shotPrefab, bornPrefab;
    public float shotForce;

    public float minIdleTime, maxIdleTime;
    private float idleDelay, idleTimer;

    /// <summary>
    /// Chooses the next action when an idle period ends: 0 gives Attack, 1 gives Born.
    /// </summary>
    private int actionStep;
    public Collider damageCollider;

    public enum State
    {
        Idle,
        Attack,
        Born,
        Death
    }

    public State state;

    public void Awake()
    {
        animator = GetComponent<Animator>();
        health = GetComponent<HealthScript>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    private void Start()
    {
        idleDelay = Random.Range(minIdleTime, maxIdleTime);
    }

    void Update()
    {
        // Disabling the component stops later Update calls, so End runs only once; the rest of
        // this frame still sets the death bool.
        if (health.isDead)
        {
            GameController.Instance.End();
            enabled = false;
            animator.Play("DEATH");
            state = State.Death;
        }
        animator.SetBool("idle", state == State.Idle);
        animator.SetBool("born", state == State.Born);
        animator.SetBool("attack", state == State.Attack);
        animator.SetBool("death", state == State.Death);

        // The damage collider is active only while the boss is in the Born state.
        damageCollider.enabled = state == State.Born;

        if (state == State.Idle)
        {
            if(idleTimer < idleDelay)
            {
                idleTimer += Time.deltaTime;
            }
            else
            {
                idleTimer = 0;
                idleDelay = Random.Range(minIdleTime, maxIdleTime);

                if(actionStep == 1)
                {
                    state = State.Born;
                }

                if (actionStep == 0)
                {
                    state = State.Attack;
                }

                // Tracing the cycle: step 0 sets Attack and becomes 1, then step 1 sets Born and
                // wraps to 0, so the two actions alternate.
                if (actionStep < 1)
                {
                    actionStep++;
                }
                else
                    actionStep = 0;
                
            }
        }
    }

    public void Attack()
    {
        GameObject shot = Instantiate(shotPrefab, shotPoint.position, shotPoint.rotation);
        // The shot is aimed at the player's current position, so the impulse along its forward
        // axis sends it there.
        shot.transform.LookAt(player.position);
        shot.GetComponent<Rigidbody>().AddForce(shot.transform.forward * shotForce, ForceMode.Impulse);
        state = State.Idle;
    }

    public void Born()
    {
        Instantiate(bornPrefab, bornPoint.position, bornPoint.rotation);
        state = State.Idle;
    }
}
