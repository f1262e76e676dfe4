/*
 * Runs one campaign level of a brick-breaking shooter. Each frame it counts active balls and
 * bricks by tag, marks the level complete when no bricks remain, and ends a turn once a fired
 * volley has fully left play. It also turns a single-finger drag into an aim line and a volley.
 * InstantiateBall spawns the volley and then, through ChangeFlagValue, sets isLoadNextLevel; that
 * flag both blocks new shots and arms the turn-end check. Progress is read from
 * SingletonManager.instance.campaignLevelId, and level unlocks are stored in PlayerPrefs under
 * keys of the form level plus id.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using GooglePlayGames;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MinigameGameManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake with no duplicate check, so the last instance to wake wins.
    /// </summary>
    public static MinigameGameManager instance = null;
    mLevelStats templevelStats;
    void Awake()
    {
        instance = this;
    }
    public Vector3 pos = new Vector3(0, -2.823f, 0);
    public int ballCount = 1;
    public int levelId = 1;
    public Transform parentOfAllBrick;
    public Transform firePos;
    public Vector3 camPos2MousePos;
    public List<Vector3> sixPointsSelected;
    public List<Vector3> finalSpawingPoints;
    public List<mLevelStats> levelStats = new List<mLevelStats>();
    private bool gameStartedOnce = true;

    public Vector2 ballVelocity;
    private Vector3 point;

    private int totalNumberOfBoxesInRow;
    public float increamentInyPos;
    public float ballXsPos;
    public float _tempBallPosX;
    public float ballSpeed;
    private float delayTime;
    public bool ballFreez;
    public bool isLoadNextLevel;
    /// <summary>
    /// Latches true on the first frame with no bricks. After that, the completion branch, the
    /// last-level button check and the turn-end check no longer run.
    /// </summary>
    bool useOnce;
    GameObject[] ballsInPlay;
    GameObject[] brickCount;
    public GameObject[] trianglesObject;
    public GameObject ballPreFab;
    public Camera camera;
    public GameObject characterImage;
    public Animator characterAnimation;
    public LineRenderer line;
    public GUIText level;
    public TextMesh ballCountLabel;
    public BoxCollider2D col;

    public UnityEngine.UI.Text turnsCount;
    /// <summary>
    /// Remaining turns per level, indexed by campaignLevelId - 1 and decremented in place. It needs
    /// an entry for every id campaignLevelId can reach, including the id after a cleared level,
    /// because the label update reads it every frame.
    /// </summary>
    public int[] textTurnsCountValue;
    public GameObject[] levelsDesigned;
    // Use this for initialization

    void Start()
    {
        level.text = levelId.ToString();
        // campaignLevelId is 1-based, so level 1 activates element 0.
        levelsDesigned[SingletonManager.instance.campaignLevelId - 1].SetActive(true);
        Vector2 ball2DirectionVector = new Vector2(camPos2MousePos.x, camPos2MousePos.y) - new Vector2(ballXsPos, -2.832f);

        ballVelocity = ball2DirectionVector.normalized * ballSpeed;


        SingletonManager.instance.isFireBall = false;
        SingletonManager.instance.isThroughBall = false;
    }
    void Update()
    {
        delayTime += Time.deltaTime;


        // FindGameObjectsWithTag returns only active objects, so a ball that is still inactive
        // during the spawn delay is not counted.
        ballsInPlay = GameObject.FindGameObjectsWithTag("ball");
        brickCount = GameObject.FindGameObjectsWithTag("Brick");

        if (brickCount.Length == 0 && !useOnce)
        {
            useOnce = true;
            Debug.Log(SingletonManager.instance.campaignLevelId);
            Debug.Log("LEvel Updated");

            // Level 15 is treated as the last: the id stays at 15 and the same key is set again.
            // Otherwise the next level is unlocked; for example, clearing level 3 sets level4 to
            // 1.
            if (SingletonManager.instance.campaignLevelId != 15)
            {
                SingletonManager.instance.campaignLevelId += 1;
            }
            PlayerPrefs.SetInt("level" + SingletonManager.instance.campaignLevelId.ToString(), 1);

            MainGameUIManager.instance.levelCompleteUI.SetActive(true);

            foreach (GameObject tempBalls in ballsInPlay)
                Destroy(tempBalls);
        }
        // On level 15 the next-level button is disabled every frame until useOnce latches.
        if (SingletonManager.instance.campaignLevelId == 15 && !useOnce)
        {
            MainGameUIManager.instance.nextLevelBtn.interactable = false;

        }

        // isLoadNextLevel is set shortly after a volley is fired; once every ball is gone the turn
        // ends here, once per volley, until the level is cleared.
        if (ballsInPlay.Length == 0 && isLoadNextLevel && !useOnce)
        {
            isLoadNextLevel = false;
            ballXsPos = _tempBallPosX;

            firePos.position = new Vector3(ballXsPos, -2.848f, 0);

            // One turn is spent per finished volley; reaching exactly zero opens the failure
            // screen.
            textTurnsCountValue[SingletonManager.instance.campaignLevelId - 1]--;

            if (textTurnsCountValue[SingletonManager.instance.campaignLevelId - 1] == 0)
            {
                Debug.Log("GameOver");
                MainGameUIManager.instance.levelFailedUI.SetActive(true);
                Resources.UnloadUnusedAssets();

            }
        }

        // Aiming only works with exactly one touch and no balls in play.
        if (Input.touchCount > 0 && Input.touchCount < 2 && ballsInPlay.Length == 0)
        {
            Touch touch = Input.GetTouch(0);
            camPos2MousePos = camera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0));
            // The aim target mirrors the touch through the origin with x stretched fivefold, so
            // dragging down-left aims up-right. For example, a touch at world (0.2, -3) with
            // ballXsPos 0 gives target (-1, 3) and vector (-1, 5.832).
            Vector2 ball2DirectionVector = new Vector2(-camPos2MousePos.x * 5, -camPos2MousePos.y) - new Vector2(ballXsPos, -2.832f);


            switch (touch.phase)
            {
                case TouchPhase.Began:

                    break;
                case TouchPhase.Moved:
                    // The y > 0.5 test rejects flat or downward shots. The line is hidden whenever
                    // any condition fails, including while a volley is still being fired.
                    if (!isLoadNextLevel && col.OverlapPoint(camPos2MousePos) && !MainGameUIManager.instance.UIFlagActive() && ball2DirectionVector.y > 0.5f)
                    {
                        line.gameObject.SetActive(true);

                        line.SetPosition(1, new Vector3(-camPos2MousePos.x * 5f, -camPos2MousePos.y, 0f));
                    }
                    else
                    {
                        line.gameObject.SetActive(false);
                    }

                    break;
                case TouchPhase.Ended:

                    if (!isLoadNextLevel && col.OverlapPoint(camPos2MousePos) && !MainGameUIManager.instance.UIFlagActive() && ball2DirectionVector.y > 0.5f)
                    {

                        if (col.OverlapPoint(camPos2MousePos) && !isLoadNextLevel)
                        {
                            ballFreez = false;
                            // StartCoroutine runs InstantiateBall up to its first yield, so the
                            // first ball already exists, still inactive, when ballVelocity is set
                            // on the next line.
                            StartCoroutine(InstantiateBall());
                            ballVelocity = ball2DirectionVector.normalized * ballSpeed;
                            line.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        line.gameObject.SetActive(false);
                    }
                    break;
            }
        }
        // The line's start follows ballXsPos, which the turn-end branch moves to _tempBallPosX.
        line.SetPosition(0, new Vector3(ballXsPos, -2.823f, 0f));
        ballCountLabel.text = ballCount.ToString() + "x";
        turnsCount.text = textTurnsCountValue[SingletonManager.instance.campaignLevelId - 1].ToString();

    }
    IEnumerator InstantiateBall()
    {

        if (!isLoadNextLevel)
        {
            characterAnimation.ResetTrigger("back");
            characterAnimation.ResetTrigger("fire");
            characterAnimation.SetTrigger("fire");
            // Spawns campaignLevelId balls, 0.04 s apart; for example, level 5 releases five balls
            // over 0.2 s.
            for (int i = 0; i < SingletonManager.instance.campaignLevelId; i++)
            {
                GameObject tempBall = Instantiate(ballPreFab) as GameObject;

                // Each ball is positioned while inactive and only activated after the wait.
                tempBall.SetActive(false);
                tempBall.transform.localPosition = new Vector3(ballXsPos, -2.8f, 0f);
                yield return new WaitForSeconds(0.04f);
                tempBall.SetActive(true);

            }
            characterAnimation.SetTrigger("back");
        }
        // Runs after the last ball is active, so isLoadNextLevel turns true only then and the
        // turn-end check cannot fire partway through a volley.
        Invoke("ChangeFlagValue", 0.01f);
    }
    void ChangeFlagValue()
    {

        isLoadNextLevel = true;
    }
}
