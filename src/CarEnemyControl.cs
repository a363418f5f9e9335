/*
 * Controls one traffic car. Each time the car is enabled, it resets its flags, picks a speed and a
 * target lane next to its current one, then drives forward while within 135 units ahead of the
 * player. Each physics step casts rays ahead to slow behind other Enemy cars, sometimes picking a
 * new lane. It starts the sideways move once the player is within 25 units, and passes its id to
 * GenCarEnemy.ins.disableCar once 7 units behind. While the player's isUseSpeedItem is set, the
 * car's collider is off and lane changes pause.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class CarEnemyControl : MonoBehaviour
{
    public string name;
    public int id;
    public float speed = 15;
    public float speedMin = 10;
    public float speedMax = 20;
    public float speedTurn = 10;
    public float turnPercent = 5;
    /// <summary>
    /// Set by the player's trigger so a pass scores only once per enable.
    /// </summary>
    public bool PassThisCar = false;
    /// <summary>
    /// x offsets the side forward rays; y offsets ray origins ahead of and behind the car's
    /// position.
    /// </summary>
    public Vector2 carSize = new Vector2(0.8f, 1.5f);
    public float limitLeftPosX = -4.9f;
    public float limitRightPosX = 3.9f;
    public bool canRun = true;
    public bool checkListEnable = false;

    public GenCarEnemy GENCAR;

    private GameObject player;
    private CarControl playerControl;
    /// <summary>
    /// Cruise speed picked in OnEnable; CheckFront restores speed to it whenever nothing is ahead.
    /// </summary>
    private float currentSpeed;

    public bool canTurn = false;
    public bool neverTurn = false;
    /// <summary>
    /// isTurn latches once the player is close; isTurnDone marks that targetPosX was reached.
    /// </summary>
    private bool isTurn = false;
    private bool isTurnDone = false;

    private float targetPosX;

    /// <summary>
    /// Lane x positions indexed by CheckLand, which reaches 3, so at least four entries are needed.
    /// </summary>
    public float[] carPosX;

    private Transform transPlayer;
    private Transform transformEnemy;

    /// <summary>
    /// Current lane index 0 to 3. OnEnable does not reset it, so a re-enabled car picks a lane next
    /// to its last one.
    /// </summary>
    public int CheckLand = 0;

    public int CheckPrefab;
    
    private BoxCollider thisCollider;

    /// <summary>
    /// Relies on CarControl.Awake having set the static player reference.
    /// </summary>
    void Start()
    {
        player = CarControl.PlayerCarControl.gameObject;
        playerControl = CarControl.PlayerCarControl;
        transPlayer = CarControl.PlayerCarControl.transform;
        transformEnemy = transform;
    }

    /// <summary>
    /// Random.Range(38, 42) with ints gives 38 to 41. Lanes 0 and 3 always move inward, and lanes 1
    /// and 2 pick either neighbour with equal odds, since Random.Range(0, 2) returns 0 or 1.
    /// </summary>
    void OnEnable()
    {
        PassThisCar = false;
        checkListEnable = false;

        isTurn = false;
        isTurnDone = false;

        thisCollider = gameObject.GetComponent<BoxCollider>();

        speed = Random.Range(38, 42);
        currentSpeed = speed;

        switch (CheckLand)
        {
            case 0:
                targetPosX = carPosX[1];
                CheckLand = 1;
                break;
            case 1:
                if (Random.Range(0, 2) > 0)
                {
                    targetPosX = carPosX[0];
                    CheckLand = 0;
                }
                else
                {
                    targetPosX = carPosX[2];
                    CheckLand = 2;
                }
                break;
            case 2:
                if (Random.Range(0, 2) > 0)
                {
                    targetPosX = carPosX[1];
                    CheckLand = 1;
                }
                else
                {
                    targetPosX = carPosX[3];
                    CheckLand = 3;
                }
                break;
            case 3:
                targetPosX = carPosX[2];
                CheckLand = 2;
                break;
            default:
                break;
        }
    }

    void Update()
    {
        // While the player's speed item is active, the collider is off so the player drives
        // through.
        if (playerControl.isUseSpeedItem)
        {
            thisCollider.enabled = false;
        }
        else
        {
            thisCollider.enabled = true;
        }

        Move();
    }

    void FixedUpdate()
    {
        CheckFront();

        if (canTurn && !neverTurn)
        {
            if (!playerControl.isUseSpeedItem)
            {
                SetTurn();
                if (isTurn && !isTurnDone)
                {
                    Turn();
                }
            }
        }

        DestroyCar();
    }

    /// <summary>
    /// Moves speed/3 units per second, about 13.3 at speed 40, while the player covers at least 30
    /// per second at minSpeed 60.
    /// </summary>
    void Move()
    {
        if (transformEnemy.position.z - transPlayer.position.z < 135 && canRun == true)
        {
            transformEnemy.Translate(Vector3.forward * speed / 3 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Latches only once per lane choice; OnEnable or SpeedDownOrStop clear it.
    /// </summary>
    void SetTurn()
    {
        if (!isTurn)
        {
            if (transformEnemy.position.z - transPlayer.position.z <= 25)
            {
                isTurn = true;
            }
        }
    }

    /// <summary>
    /// Casts three 10-unit rays forward from just ahead of the nose: centre, then right and left by
    /// carSize.x. The first ray that hits anything decides, and speed returns to currentSpeed as
    /// soon as all three miss.
    /// </summary>
    void CheckFront()
    {
        RaycastHit hit;
        if (Physics.Raycast(new Vector3(transformEnemy.position.x, transformEnemy.position.y, transformEnemy.position.z + carSize.y + 0.5f), Vector3.forward, out hit, 10))
        {
            SpeedDownOrStop(hit);
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x + carSize.x, transformEnemy.position.y, transformEnemy.position.z + carSize.y + 0.5f), Vector3.forward, out hit, 10))
        {
            SpeedDownOrStop(hit);
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x - carSize.x, transformEnemy.position.y, transformEnemy.position.z + carSize.y + 0.5f), Vector3.forward, out hit, 10))
        {
            SpeedDownOrStop(hit);
        }
        else
        {
            speed = currentSpeed;
        }
    }

    /// <summary>
    /// Only Enemy hits within 7 units, centre to centre, slow the car. Each physics step removes 5
    /// speed, clamped at speedMin, so a blocked car drops to speedMin within a few steps. With 30%
    /// chance (70 to 99 out of 0 to 99) it also picks an adjacent lane and clears both turn flags,
    /// so SetTurn and Turn begin a new lane change.
    /// </summary>
    void SpeedDownOrStop(RaycastHit hit)
    {
        if (hit.transform.CompareTag("Enemy"))
        {
            if (Vector3.Distance(transformEnemy.position, hit.transform.position) < 7)
            {
                speed -= 5;
                if (Random.Range(0, 100) >= 70)
                {
                    switch (CheckLand)
                    {
                        case 0:
                            targetPosX = carPosX[1];
                            CheckLand = 1;
                            break;
                        case 1:
                            if (Random.Range(0, 2) > 0)
                            {
                                targetPosX = carPosX[0];
                                CheckLand = 0;
                            }
                            else
                            {
                                targetPosX = carPosX[2];
                                CheckLand = 2;
                            }
                            break;
                        case 2:
                            if (Random.Range(0, 2) > 0)
                            {
                                targetPosX = carPosX[1];
                                CheckLand = 1;
                            }
                            else
                            {
                                targetPosX = carPosX[3];
                                CheckLand = 3;
                            }
                            break;
                        case 3:
                            targetPosX = carPosX[2];
                            CheckLand = 2;
                            break;
                        default:
                            break;
                    }
                    isTurnDone = false;
                    isTurn = false;
                }

                if (speed < speedMin)
                {
                    speed = speedMin;
                }
            }
            else if (Vector3.Distance(transformEnemy.position, hit.transform.position) <= 0.5f && Vector3.Distance(transformEnemy.position, hit.transform.position) >= 0)
            {
                speed = 0;
            }
        }
    }

    /// <summary>
    /// Casts 3-unit rays left from the centre, rear and front. A later ray is tried only when the
    /// earlier ones hit nothing, and the result is true only if the first thing hit is tagged
    /// Enemy.
    /// </summary>
    bool CheckLeft()
    {
        RaycastHit hit;
        if (Physics.Raycast(transformEnemy.position, Vector3.left, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x, transformEnemy.position.y, transformEnemy.position.z - carSize.y), Vector3.left, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x, transformEnemy.position.y, transformEnemy.position.z + carSize.y), Vector3.left, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A car whose rotation y is exactly 1 (turned 180° about Y) stops when the player hits it. It
    /// no longer moves forward, its animator is off and its velocity is zeroed.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.transform.CompareTag("Player"))
        {
            if (transform.rotation.y == 1)
            {
                canRun = false;
                ContactPoint contactPoint = other.contacts[0];

                gameObject.GetComponentInChildren<Animator>().enabled = false;


                GetComponent<Rigidbody>().velocity = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Same checks as CheckLeft, toward +x.
    /// </summary>
    bool CheckRight()
    {
        RaycastHit hit;
        if (Physics.Raycast(transformEnemy.position, Vector3.right, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x, transformEnemy.position.y, transformEnemy.position.z - carSize.y), Vector3.right, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        else if (Physics.Raycast(new Vector3(transformEnemy.position.x, transformEnemy.position.y, transformEnemy.position.z + carSize.y), Vector3.right, out hit, 3))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Moves toward targetPosX and snaps onto it on the frame it reaches or passes it, marking the
    /// turn done. If a side check blocks the move, it simply tries again on the next physics step.
    /// </summary>
    void Turn()
    {
        if (!isTurnDone)
        {
            if (transformEnemy.position.x < targetPosX)
            {
                TurnRight();
                if (transformEnemy.position.x >= targetPosX)
                {
                    isTurnDone = true;
                    transformEnemy.position = new Vector3(targetPosX, transformEnemy.position.y, transformEnemy.position.z);
                }
            }
            else if (transformEnemy.position.x > targetPosX)
            {
                TurnLeft();
                if (transformEnemy.position.x <= targetPosX)
                {
                    isTurnDone = true;
                    transformEnemy.position = new Vector3(targetPosX, transformEnemy.position.y, transformEnemy.position.z);
                }
            }
        }

    }

    void TurnLeft()
    {
        if (CheckLeft())
        {
            return;
        }
        transformEnemy.Translate(Vector3.left * speedTurn * Time.deltaTime);
    }

    void TurnRight()
    {
        if (CheckRight())
        {
            return;
        }
        transformEnemy.Translate(Vector3.right * speedTurn * Time.deltaTime);
    }

    /// <summary>
    /// Once the player is 7 or more units past this car, its id is passed to the generator's
    /// disableCar.
    /// </summary>
    void DestroyCar()
    {
        if (player != null)
        {
            if (transPlayer.position.z - transformEnemy.position.z >= 7)
            {
                GenCarEnemy.ins.disableCar(id);
            }
        }
    }
}
