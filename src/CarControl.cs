/*
 * Drives the player's car on an endless road. Each frame Update refreshes the HUD and, while the
 * GameManager is in PLAY, fills nitro and tracks distance. It then turns a mouse or touch hold
 * into stepped acceleration or deceleration, and moves and steers the car. Trigger contacts award
 * pass and near-miss points, start the magnet timer or fill the nitro bar, and an Enemy collision
 * starts the crash sequence that freezes time and switches to GAMEOVER, which Repair undoes. Awake
 * publishes the instance in a static field that CarEnemyControl reads in its Start, so the
 * player's Awake must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarControl : MonoBehaviour {

    /// <summary>
    /// Index read from PlayerPrefs "PLAYCAR". It selects the model in carList, the effect in
    /// nitroList and the stats row in CarListData.CAR_LIST.carList, so all three need an entry at
    /// that index.
    /// </summary>
    private int carId;
    [SerializeField]
    private LevelManager LM;
    [SerializeField]
    private GameObject[] carList;
    [SerializeField]
    private GameObject[] nitroList;
    [SerializeField]
    private GameObject[] lifeList;
    /// <summary>
    /// Nitro flame created from nitroList in Start. It is shown while accelerating or boosted, and
    /// hidden on release, on each deceleration step and on a crash.
    /// </summary>
    private GameObject NitroGO;
    /// <summary>
    /// Current speed in game units. Move advances speed/2 units per second, and SpeedDown keeps it
    /// at or above minSpeed.
    /// </summary>
    public float speed = 1f;
    public float minSpeed = 60f;
    public float maxSpeed = 100f;
    /// <summary>
    /// Seconds between +1 speed steps while held. GetCarInfo derives it from the car's
    /// inCreaseSpeed stat, so a higher stat gives faster acceleration.
    /// </summary>
    public float timeSpeedUpFactor = 0.1f;
    /// <summary>
    /// Seconds between -1 speed steps, derived from the car's brake stat in the same way.
    /// </summary>
    public float timeSpeedDownFactor = 0.03f;
    public float turnFactor = 30f;
    public int gear = 1;

    public int score = 0;
    public int coin = 0;
    public int life = 3;

    public bool isDead = false;

    public bool isMagnetic = false;
    public bool isUseSpeedItem = false;
    public float speedOfSpeedItem = 240f;

    [SerializeField]
    private GameManager gameManager;
    [SerializeField]
    private GenCarEnemy genCarEnemy;
    [SerializeField]
    private GenCoin genCoin;

    /// <summary>
    /// Pool of floating near-miss texts. Each near miss takes entry 0, so the pool must not be
    /// empty when a NearMiss trigger fires.
    /// </summary>
    public List<GameObject> addMoreScoreText3dList;
    /// <summary>
    /// Texts currently on screen; they return to the pool once they become inactive.
    /// </summary>
    private List<GameObject> addMoreScoreText3dDisable = new List<GameObject>();

    [SerializeField]
    private UILabel scoreLable;
    [SerializeField]
    private UILabel speedLable;
    [SerializeField]
    private UILabel gearLable;
    [SerializeField]
    private UILabel coinLable;
    [SerializeField]
    private UISlider speedBar;
    [SerializeField]
    private UILabel kilometLable;
    [SerializeField]
    private UISprite speedUp;
    [SerializeField]
    public UILabel repairLable;
    public UILabel gasLable;
    public UILabel lampLable;
    public GameObject speedUpEffect;

    public GameObject collisionEffect;

    /// <summary>
    /// Time of the last speed step, press or release. SpeedUp and SpeedDown compare Time.time
    /// against it to pace their steps.
    /// </summary>
    [HideInInspector]
    public float startMouseDownTime;

    public bool isMouseDown = false;

    private Animator anim;

    /// <summary>
    /// Transform z scaled by 1.5 and truncated; CheckOneKm counts kilometres from it.
    /// </summary>
    private float currentDistance;
    private float pointGetScore;

    private int speedUpIndex;

    private int[] speedUpDistance = { 1500, 3000, 6000, 10000 };
    /// <summary>
    /// Value of currentDistance at the last kilometre event.
    /// </summary>
    private float kmCheckPoint;
    [HideInInspector]
    public int km = 0;
    [HideInInspector]
    public int nearmiss = 0;

    [HideInInspector]
    public float timeOnRoad;
    public float timeRace = 0;
    private bool isShowEventKm;

    private GameObject sound_speedup;
    private GameObject sound_speednomal;
    public AudioClip Sound_SpeedUp;
    public AudioClip Sound_SpeedNormal;
    public AudioClip Sound_Brake;
    public AudioClip Sound_Crash;

    int gameOver = 0;

    /// <summary>
    /// Set from the frame speed reaches maxSpeed until the next SpeedDown call; while it is set,
    /// overTimeRunMaxSpeed accumulates time spent at max.
    /// </summary>
    private bool isMaxSpeed = false;
    [HideInInspector]
    public float startTimeRunMaxSpeed;
    [HideInInspector]
    public float overTimeRunMaxSpeed;

    private Rigidbody CarRigidbody;

    /// <summary>
    /// Seconds left on the speed item. Update counts it down and shows it on NitroSlider as a
    /// fraction of 8.
    /// </summary>
    public float TimeCountNitro = 8;
    [HideInInspector]
    public int numberPassingCar = 0;

    /// <summary>
    /// Set in Awake; enemy cars find the player through it, so only the last awakened CarControl is
    /// seen.
    /// </summary>
    public static CarControl PlayerCarControl;

    public UISlider NitroSlider;
    /// <summary>
    /// Speed forced every frame while the speed item is active; GetCarInfo sets it equal to
    /// maxSpeed.
    /// </summary>
    public float maxNitroSpeed;
    public GameObject nitroTut;
    public GameObject fingerNitro;
    private const string saveNitroTut = "NITROTUTED";
    public GamePlay2DManager GP2M;

    private void Awake()
    {
        PlayerCarControl = this;
		Application.targetFrameRate = 60;
    }

    void Start()
    {
        // Writes 0 to the nitro tutorial flag on every start.
        PlayerPrefs.SetInt(saveNitroTut, 0);

        timeOnRoad = 0;
        nearmiss = 0;

        // Must run before the nitro effect is created, because carId is assigned here.
        GetCarInfo();

        NitroGO = Instantiate(nitroList[carId], transform, false);

        anim = GetComponentInChildren<Animator>();

        NGUITools.PlaySound(Sound_SpeedNormal, true);
        isMagnetic = false;

        CarRigidbody = GetComponent<Rigidbody>();

        // A stored value of 0 selects the first tutorial text; any other value selects the English
        // one.
        if (PlayerPrefs.GetInt("0000000x33") == 0)
        {
            nitroTut.GetComponentInChildren<UILabel>().text = "Bình năng lượng đã đầy, bấm vào để nhận hiệu ứng đặc biệt!";
        }
        else
        {
            nitroTut.GetComponentInChildren<UILabel>().text = "Your nitro bar is full. Click to nitro bar to get super speed effect !";
        }
    }

    /// <summary>
    /// Spawns the chosen model as a child while life is non-zero, keeping the prefab's local
    /// position, then derives handling from the car's stats. Example: a maxSpeed stat of 3 gives 80
    /// + 30 = 110, brake 2 gives 0.1 s per deceleration step, and inCreaseSpeed 2 gives 0.03 s per
    /// acceleration step.
    /// </summary>
    private void GetCarInfo()
    {
        if (life != 0)
        {
            carId = PlayerPrefs.GetInt("PLAYCAR");
            GameObject instanceCar = Instantiate(carList[carId]);
            Vector3 transformPosition = instanceCar.transform.localPosition;
            instanceCar.transform.parent = this.transform;
            instanceCar.transform.localPosition = transformPosition;
        }
        maxSpeed = 80 + CarListData.CAR_LIST.carList[carId].maxSpeed * 10;
        maxNitroSpeed   = maxSpeed;
        timeSpeedDownFactor = 0.2f / CarListData.CAR_LIST.carList[carId].brake;
        timeSpeedUpFactor = 0.06f / CarListData.CAR_LIST.carList[carId].inCreaseSpeed;
        turnFactor = CarListData.CAR_LIST.carList[carId].turnFactor;
    }

    /// <summary>
    /// Reverses the crash state left by OnCollisionEnter and WaitToGameOver. It restores time,
    /// animation and camera follow, stores the current coins in gameManager.repairSaveCoin and
    /// returns the game to PLAY.
    /// </summary>
    public void Repair()
    {
        Time.timeScale = 1;
        isDead = false;
        isMagnetic = false;
        anim.enabled = true;

        Camera.main.GetComponent<FollowCamera>().isFollow = true;
        gameManager.repairSaveCoin = coin;
        gameManager.gameState = GameState.PLAY;

        GetCarInfo();
        NGUITools.PlaySound(Sound_SpeedNormal, true);
    }

    void Update()
    {
        ShowUI();

        if (gameManager.gameState == GameState.PLAY)
        {
            CheckNitro();
            CheckDistanceAndScore();
            CheckOneKm();
        }

        // A press in WAITING only marks the button as held. A press in PLAY also starts the boost
        // sound and nitro flame and restarts the step timer.
        if (!isUseSpeedItem)
        {
            if (Input.GetKeyDown(KeyCode.Mouse0) && gameManager.gameState == GameState.WAITING)
            {
                isMouseDown = true;
            }
            if (Input.GetKeyDown(KeyCode.Mouse0) && gameManager.gameState == GameState.PLAY && !isDead)
            {
                NGUITools.PlaySound(Sound_SpeedUp, true);
                NitroGO.SetActive(true);
                startMouseDownTime = Time.time;
                isMouseDown = true;
            }

            // Release restarts the step timer in any state, so the first deceleration step waits a
            // full timeSpeedDownFactor.
            if (Input.GetKeyUp(KeyCode.Mouse0))
            {
                if (gameManager.gameState == GameState.PLAY)
                {
                    NGUITools.PlaySound(Sound_Brake);
                    NGUITools.PlaySound(Sound_SpeedNormal, true);
                    NGUITools.PlaySound(Sound_Brake);
                    NitroGO.SetActive(false);
                    StartCoroutine(WaitBrakeSound());
                }

                startMouseDownTime = Time.time;
                isMouseDown = false;
            }

            // Speed rises only while held in PLAY; every other case falls to SpeedDown, which
            // stops at minSpeed.
            if (isMouseDown && gameManager.gameState == GameState.PLAY && speed <= maxSpeed)
            {
                SpeedUp();
            }
            else
            {
                SpeedDown();
            }
        }
        else
        {
            // During the speed item, input only tracks the held flag so WaitEndSpeedUpEffect knows
            // the button state when the boost ends; speed is pinned each frame. Example: 6 seconds
            // left shows 0.75 on the slider.
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                isMouseDown = true;
            }
            else if (Input.GetKeyUp(KeyCode.Mouse0))
            {
                isMouseDown = false;
            }

            TimeCountNitro -= Time.deltaTime;
            NitroSlider.value = TimeCountNitro / 8;
            speedUpEffect.SetActive(true);
            speed = maxNitroSpeed;
            NitroGO.SetActive(true);
        }

        if (!isDead && gameManager.gameState != GameState.GAMEOVER)
        {
            // Rotation is reset every frame while alive, so physics contacts cannot leave the car
            // turned.
            transform.rotation = Quaternion.Euler(0, 0, 0);

            if (transform.position.x < 1.25f)
            {
                timeOnRoad += Time.deltaTime;
            }

            timeRace += Time.deltaTime;
            Move();
            TurnLeftRight();
        }
    }

    /// <summary>
    /// Ends the speed item 8 seconds after it starts, hiding the effect and clearing
    /// isUseSpeedItem. If the button is still held, the step timer restarts so normal acceleration
    /// carries on; otherwise the flame is hidden.
    /// </summary>
    public IEnumerator WaitEndSpeedUpEffect()
    {

        yield return new WaitForSeconds(8f);

        speedUpEffect.SetActive(false);
        isUseSpeedItem = false;

        if (isMouseDown)
        {
            startMouseDownTime = Time.time;
        }
        else
        {
            NitroGO.SetActive(false);
        }
    }

    /// <summary>
    /// Brings back the engine loop half a second after braking, unless no lives remain.
    /// </summary>
    IEnumerator WaitBrakeSound()
    {
        yield return new WaitForSeconds(0.5f);
        if (life != 0)
        {
            NGUITools.PlaySound(Sound_SpeedNormal, true);
        }
    }

    /// <summary>
    /// Clears the magnet 10 seconds after the pickup that started it, even if a later pickup
    /// followed.
    /// </summary>
    private IEnumerator WaitMagneticEffect()
    {
        yield return new WaitForSeconds(10f);
        isMagnetic = false;
    }

    /// <summary>
    /// Adds 0.005 per second, so an empty bar fills on its own in 200 seconds; SpeedUp adds 0.01
    /// per second on top. The BoxCollider on the slider's parent acts as a flag. When the bar is
    /// full and the collider is still disabled, it is enabled and GP2M.OnNitroBtn is called, so the
    /// call happens once per fill.
    /// </summary>
    private void CheckNitro()
    {
        if (NitroSlider.value < 1)
        {
            NitroSlider.value += Time.deltaTime * 0.005f;
        }
        else if (!NitroSlider.GetComponentInParent<BoxCollider>().enabled)
        {
            NitroSlider.GetComponentInParent<BoxCollider>().enabled = true;
            GP2M.OnNitroBtn();
        }
    }

    /// <summary>
    /// Passing an enemy scores +10 once per car through its PassThisCar flag. A Magnetic pickup
    /// starts the magnet and hides the pickup, a Nitro pickup fills the bar at once, and a NearMiss
    /// trigger gives +50 with a floating text.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Requires a CarEnemyControl on the Pass trigger or one of its parents.
        if (other.transform.CompareTag("Pass") && !other.GetComponentInParent<CarEnemyControl>().PassThisCar)
        {
            other.GetComponentInParent<CarEnemyControl>().PassThisCar = true;
            score += 10;
            LM.pushPoint(10);

            Vector3 additionPosition = new Vector3(other.transform.position.x, transform.position.y, transform.position.z);

            numberPassingCar = numberPassingCar + 1;
        }

        if (other.transform.CompareTag("Magnetic"))
        {
            isMagnetic = true;
            StartCoroutine(WaitMagneticEffect());

            other.gameObject.SetActive(false);
        }

        if (other.gameObject.CompareTag("Nitro"))
        {
            // GetComponentInParent checks the object itself first, so this destroys the trigger's
            // own object.
            Destroy(other.gameObject.GetComponentInParent<Transform>().gameObject);
            NitroSlider.value = 1;
            NitroSlider.GetComponentInParent<BoxCollider>().enabled = true;
            GP2M.OnNitroBtn();
        }

        if (other.transform.CompareTag("NearMiss"))
        {
            // A quaternion y of exactly 1 is a 180° turn about Y, so near misses are not scored
            // against cars with that orientation.
            if (other.transform.rotation.y != 1)
            {
                Vector3 additionPosition = new Vector3(other.transform.position.x, transform.position.y, transform.position.z);
                addMoreScoreText3dList[0].SetActive(true);
                addMoreScoreText3dList[0].transform.position = additionPosition;
                addMoreScoreText3dList[0].transform.rotation = Camera.main.transform.rotation;
                addMoreScoreText3dDisable.Add(addMoreScoreText3dList[0]);
                addMoreScoreText3dList.RemoveAt(0);
                // Moves texts that have deactivated back to the pool; i-- re-checks the element
                // that slid into the removed slot.
                for (int i = 0; i < addMoreScoreText3dDisable.Count; i++)
                {
                    if (!addMoreScoreText3dDisable[i].activeInHierarchy)
                    {
                        addMoreScoreText3dList.Add(addMoreScoreText3dDisable[i]);
                        addMoreScoreText3dDisable.RemoveAt(i);
                        i--;
                    }
                }
                nearmiss++;
                LM.pushNearMiss(1);
                score += 50;
                LM.pushPoint(50);
            }
        }
    }

    private IEnumerator callDisableNitroTut()
    {
        yield return new WaitForSeconds(5f);
        nitroTut.SetActive(false);
        fingerNitro.SetActive(false);
    }

    /// <summary>
    /// The isDead check makes this run once per life. The push at the first contact is (relative
    /// velocity + (1,1,1)) times the current speed, so faster crashes throw the car harder.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (!isDead && other.transform.CompareTag("Enemy"))
        {
            Instantiate(collisionEffect, other.contacts[0].point, Quaternion.identity);
            CarRigidbody.useGravity = true;
            NitroGO.SetActive(false);
            NGUITools.PlaySound(Sound_Crash);
            isDead = true;
            anim.enabled = false;
            Camera.main.GetComponent<FollowCamera>().isFollow = false;

            ContactPoint contactPoint = other.contacts[0];
        
            CarRigidbody.AddForceAtPosition((other.relativeVelocity+Vector3.one)*speed, contactPoint.point);

            NGUITools.Speed.Stop ();
            StartCoroutine(WaitToGameOver());
        }
    }

    /// <summary>
    /// After 0.4 s of scaled time, freezes time and switches to GAMEOVER. It then bumps a counter
    /// in encrypted prefs (an empty value starts it at 1) and writes "0" once it reaches 2, so
    /// successive game overs store 1, 0, 1, 0 and so on.
    /// </summary>
    IEnumerator WaitToGameOver()
    {
        Debug.Log("1111111111111");
        yield return new WaitForSeconds(0.4f);
        Time.timeScale = 0;
        NGUITools.Speed.Stop ();
        gameManager.gameState = GameState.GAMEOVER;
        gameManager.showGameOver();

        if (PlayerPrefEncryption.GetString("000000x18").Equals(string.Empty))
            gameOver = 1;
        else
        {
            gameOver = PlayerPrefEncryption.GetInt("000000x18") + 1;
        }
        PlayerPrefEncryption.SetString("000000x18", gameOver.ToString());

        int times = PlayerPrefEncryption.GetInt("000000x18");
        if (times == 2)
        {
            PlayerPrefEncryption.SetString("000000x18", "0");
            gameOver = 0;
        }
    }

    /// <summary>
    /// Pins the height at 0.52 and moves forward speed/2 units per second, for example 50 units per
    /// second at speed 100.
    /// </summary>
    void Move()
    {
        transform.position = new Vector3(transform.position.x, 0.52f, transform.position.z);
        transform.Translate(Vector3.forward * speed / 2 * Time.deltaTime);
    }

    /// <summary>
    /// Adds one speed point each time timeSpeedUpFactor seconds have passed since the last step.
    /// This is at most one step per frame, so a factor shorter than a frame is limited by the 60
    /// fps target. On reaching maxSpeed the speed is clamped and max-speed timing begins.
    /// </summary>
    void SpeedUp()
    {
        NitroSlider.value += Time.deltaTime * 0.01f;

        if ((startMouseDownTime <= (Time.time - timeSpeedUpFactor)) && (speed < maxSpeed))
        {
            startMouseDownTime = Time.time;
            speed += 1;
        }

        if (speed >= maxSpeed && !isMaxSpeed)
        {
            isMaxSpeed = true;
            speed = maxSpeed;
            startTimeRunMaxSpeed = Time.time;
        }

        if (isMaxSpeed)
        {
            overTimeRunMaxSpeed += Time.deltaTime;
        }
    }

    /// <summary>
    /// Every timeSpeedDownFactor seconds removes one speed point and hides the flame, stopping at
    /// minSpeed. The final clamp also lifts a speed below minSpeed, such as the default 1, on the
    /// first call.
    /// </summary>
    void SpeedDown()
    {
        if (isMaxSpeed)
        {
            isMaxSpeed = false;
        }

        if ((startMouseDownTime <= (Time.time - timeSpeedDownFactor)) && (speed > minSpeed))
        {
            startMouseDownTime = Time.time;

            speed -= 1;
            NitroGO.SetActive(false);
        }


        if (speed < minSpeed)
        {
            speed = minSpeed;
        }
    }

    /// <summary>
    /// Steers only in PLAY. On Android and iPhone, the x tilt moves the car sideways at up to
    /// turnFactor units per second, since dir is normalized when longer than 1. Axis input moves it
    /// at (turnFactor - 23), for example 7 units per second at full input with turnFactor 30. The
    /// Turn animation is zeroed at the edges and x is clamped to [-4.9, 3.9].
    /// </summary>
    void TurnLeftRight()
    {
        if (gameManager.gameState == GameState.PLAY)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {

                Vector3 dir = Vector3.zero;
                dir.x = Input.acceleration.y;
                dir.z = -Input.acceleration.x;
                if (dir.sqrMagnitude > 1)
                {
                    dir.Normalize();
                }

                if (transform.position.x > -4.9f)
                {
                    if (transform.position.x < 3.9f)
                    {
                        anim.SetFloat("Turn", Input.acceleration.x);
                    }
                    else
                    {
                        anim.SetFloat("Turn", 0);
                    }
                }
                else
                {
                    anim.SetFloat("Turn", 0);
                }
                transform.Translate(Vector3.left * dir.z * turnFactor * Time.deltaTime);
            }

            float turn = Input.GetAxis("Horizontal");
            if (turn != 0)
            {
                if (transform.position.x > -4.9f)
                {
                    if (transform.position.x < 3.9f)
                    {
                        anim.SetFloat("Turn", turn);
                    }
                    else
                    {
                        anim.SetFloat("Turn", 0);
                    }
                }
                else
                {
                    anim.SetFloat("Turn", 0);
                }
                transform.Translate(Vector3.right * turn * (turnFactor - 23) * Time.deltaTime);
            }
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -4.9f, 3.9f), transform.position.y, transform.position.z);
        }

    }

    void ShowUI()
    {
        scoreLable.text = score.ToString();

        speedLable.text = speed.ToString();
        gearLable.text = gear.ToString() + "/5";
        coinLable.text = coin.ToString();

        // Example: speed 85 with min 60 and max 110 fills the bar to 0.5.
        speedBar.value = (speed - minSpeed) / (maxSpeed - minSpeed);
    }

    void CheckDistanceAndScore()
    {
        // 1000 distance units, one kilometre event, is about 667 units of z.
        currentDistance = (int)(transform.position.z * 1.5f);
        if (currentDistance - pointGetScore >= 10)
        {
        }
    }

    /// <summary>
    /// Every 1000 distance units, increments km, updates the label and reports to LM. While the
    /// event flag is set, the label slides in and a 2-second WaitShowKmEvent is started each frame;
    /// the earliest one clears the flag and the label slides back out.
    /// </summary>
    void CheckOneKm()
    {
        if (currentDistance - kmCheckPoint >= 1000)
        {
            kmCheckPoint = currentDistance;

            isShowEventKm = true;
            kilometLable.text = (++km).ToString() + "KM";
            LM.pushRaceKm(1);
        }
        if (isShowEventKm)
        {
            ShowKm();
            StartCoroutine(WaitShowKmEvent());
        }
        else
        {
            HideKm();
        }
    }

    /// <summary>
    /// Slides the label left until its local x reaches 460, then holds it there.
    /// </summary>
    void ShowKm()
    {
        Vector3 st = new Vector3(460f, -200f, 0);
        if (kilometLable.gameObject.transform.localPosition.x > 460f)
        {
            kilometLable.gameObject.transform.Translate(Vector3.left * 3 * Time.deltaTime);
        }
        else
        {
            kilometLable.gameObject.transform.localPosition = st;
        }
    }

    /// <summary>
    /// Slides the label right until its local x reaches 500, then holds it there.
    /// </summary>
    void HideKm()
    {
        Vector3 st = new Vector3(500, -200f, 0);
        if (kilometLable.gameObject.transform.localPosition.x < 500f)
        {
            kilometLable.gameObject.transform.Translate(Vector3.right * 3 * Time.deltaTime);
        }
        else
        {
            kilometLable.gameObject.transform.localPosition = st;
        }
    }

    IEnumerator WaitShowKmEvent()
    {
        yield return new WaitForSeconds(2f);
        isShowEventKm = false;
    }

    IEnumerator WaitSpeedUpEffect()
    {
        yield return new WaitForSeconds(2f);
        speedUp.enabled = false;
    }
}
