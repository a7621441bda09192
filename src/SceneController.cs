/*
 * Sets up and tears down one battle scene. Awake creates the two gentlemen, loads their
 * voice-over, resets the win/lose flags and spawns a game controller chosen by game type.
 * LoadScene then reads intro and outro dialogue from JSON resources and picks which player takes
 * each role. In network play the master loads first and waits for a handshake RPC before spawning
 * its controller and sending the roles, and the other client applies those roles before loading
 * the scene itself. Update tracks story-mode play time and switches to the win/lose scene when a
 * network match loses its opponent, while SetupGentelman binds a gentleman to the left or right UI
 * by hierarchy path.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; the getter does not search the scene, so it is null until then.
    /// </summary>
    private static SceneController _Instance;
    public static SceneController Instance { get { return _Instance; } }

    public string SceneName;
    public Intro Intro;
    public Tutorial Tutorial;
    public Fail Fail;
    public Outro Outro;

    public AudioSource InGameMusic;
    public PointsInflicted PointsPrefab;
    public AudioSource Audio;
    public AudioClip[] TestClips;

    public Indicator[] Indicators;

    public Sprite FullCup;
    public Sprite EmptyCup;

    public GameObject MainCamera;
    public PersonController[] Players;

    public SinglePlayerGameController SinglePlayerGameControllerPrefab;
    public MultiLocalGameController MultiLocalGameControllerPrefab;
    public MultiMasterGameController MultiMasterGameControllerPrefab;
    public MultiSlaveGameController MutliSlaveGameControllerPrefab;
    public TutorialGameController TutorialGameControllerPrefab;
    public PersonController GentelmanControllerPrefab;

    /// <summary>
    /// Maps role 0 and role 1 to an index into Players, always with one entry for each of the two
    /// roles.
    /// </summary>
    public Dictionary<int, int> RoleIndexToPlayerIndex;

    public bool SceneLoaded;
    private GameObject NetController;
    public PhotonView NetControllerPhotonView;
    /// <summary>
    /// Set only on the master, between loading the scene and receiving the other client's
    /// handshake.
    /// </summary>
    private bool WaitingForHandshake;
    private bool HandshakeSended;
    private bool HandshakeReceived;

    public Color RazerColor;

    /// <summary>
    /// True only once this client has both sent and received a handshake.
    /// </summary>
    public bool AreTwoPlayersInGame()
    {
        return HandshakeSended && HandshakeReceived;
    }

    void Awake()
    {
        _Instance = this;
        // RazerController.Instance is null unless Chroma is initialized, so the lighting is
        // optional.
        if (RazerController.Instance)
            RazerController.Instance.BattleStart(RazerColor);

        // Create singleton
        if (GameSettings.Instance.NewGrammar)
            NGAtomManager.CreateSingleton();
        else
            OldAtomManager.CreateSingleton();

        // Both gentlemen are created from the two ids in settings before anything below, including
        // LoadScene, reads Players.
        Players[0] = GentelmanManager.Instance.CreateGentelman(GameSettings.Instance.GentelmanOneId, true);
        Players[1] = GentelmanManager.Instance.CreateGentelman(GameSettings.Instance.GentelmanTwoId, false);

        VOManager.Instance.Load(Players[0].VoiceOverID);
        VOManager.Instance.Load(Players[1].VoiceOverID);

        AtomManager.Instance.PrepareGame();

        Audio = GetComponent<AudioSource>();

        // reset win/lose final winner
        GameSettings.Instance.FinalWinner = WinLoseController.WinLoseFinalWinner.NONE;

        // Clears rematch and fresh-opponent flags left over from an earlier match.
        GameSettings.Instance.WinLoseRematchReceived = false;
        GameSettings.Instance.WinLoseRandomRematchReceived = false;
        GameSettings.IsFreshRemoteOpponentState = false;

        GameBaseController controller;
        // Single-player and local modes load the scene at once. Network play defers loading to the
        // handshake on the master and to the roles message on the other client.
        switch (GameSettings.Instance.GameType)
        {
            case GameSettings.EGameType.SINGLEPLAYER:
                LoadScene();
                if (GameSettings.Instance.IsTutorial())
                {
                    controller = Instantiate(TutorialGameControllerPrefab, Vector3.zero, Quaternion.identity);
                }
                else
                {
                    controller = Instantiate(SinglePlayerGameControllerPrefab, Vector3.zero, Quaternion.identity);
                }
                break;

            case GameSettings.EGameType.LOCAL_MULTIPLAYER: 
                LoadScene();

                controller = Instantiate(MultiLocalGameControllerPrefab, Vector3.zero, Quaternion.identity);
                break;

            case GameSettings.EGameType.MULTIPLAYER:
                NetController = GameSettings.Instance.GetNetController();
                NetControllerPhotonView = NetController.GetComponent<PhotonView>();

                // The master returns here, skipping the shared wiring and DisableIndicators below;
                // its controller is created in OnHandshake instead.
                if (PhotonNetwork.isMasterClient)
                {
                    LoadScene();
                    WaitingForHandshake = true;
                    NetSendHandshake();
                    return;
                }

                // The other client spawns its controller immediately but loads the scene only when
                // OnSceneRoles arrives.
                controller = Instantiate(MutliSlaveGameControllerPrefab, Vector3.zero, Quaternion.identity);
                NetSendHandshake();
                break;

            default:
                // Any other game type falls back to the single-player controller without loading
                // the scene.
                controller = Instantiate(SinglePlayerGameControllerPrefab, Vector3.zero, Quaternion.identity);
                break;
        }

        // Wiring shared by every path that reaches this point.
        controller.Players = Players;
        controller.CameraController = MainCamera.GetComponent<CameraController>();
        controller.DisableKeyboardNavigation();
        controller.gameObject.SetActive(true);

        DisableIndicators();
    }

    void Start()
    {        
        SoundManager.Instance.PlaySceneAmbience(SceneName);
        // The snowflake prefab is a canvas that needs a camera: Camera.main is tried first, then
        // the camera on CameraController, and an error is logged if neither gives one.
        if (GameSettings.Instance.SnowFlakesEnabled && GameSettings.Instance.SnowFlakesPrefab)
        {
            GameObject snowFlakes = Instantiate(GameSettings.Instance.SnowFlakesPrefab);
            if (snowFlakes)
            {
                var snowCanvas = snowFlakes.GetComponent<Canvas>();
                if (snowCanvas)
                {
                    if (Camera.main)
                    {
                        snowCanvas.worldCamera = Camera.main;
                    }
                    else if (CameraController.Instance)
                    {
                        snowCanvas.worldCamera = CameraController.Instance.GetComponent<Camera>();
                    }

                    if (!snowCanvas.worldCamera)
                    {
                        Debug.LogError("snowCanvas.worldCamera = null!");
                    }
                }
            }
        }
    }

    private bool IsQuiting = false;
    /// <summary>
    /// Unity calls this before destroying objects on quit, so OnDestroy can skip its cleanup while
    /// the application is closing.
    /// </summary>
    void OnApplicationQuit()
    {
        IsQuiting = true;
    }

    void OnDestroy()
    {
        if (!IsQuiting)
        {
            Debug.Log("UnloadUnusedAssets && GC.Collect");
            // When the scene is left during play, unused assets are released and the heap
            // collected, then every loaded audio clip not marked to preload has its sample data
            // freed.
            Resources.UnloadUnusedAssets();
            System.GC.Collect();

            Debug.Log("UnloadAudioData");
            AudioClip[] audioClips = Resources.FindObjectsOfTypeAll<AudioClip>();
            if (audioClips != null)
            {
                foreach (AudioClip clip in audioClips)
                {
                    if (!clip.preloadAudioData)
                    {
                        clip.UnloadAudioData();
                    }
                }
            }
        }
    }
    void Update()
    {
        // In story mode, unpaused play time accumulates in the saved data under the first
        // gentleman's id. It uses unscaled time so time-scale changes don't affect it, and the
        // entry starts at 0 the first time.
        if (GameSettings.Instance.GameType == GameSettings.EGameType.SINGLEPLAYER &&
            GameSettings.Instance.SinglePlayerGameType == GameSettings.ESinglePlayerGameType.STORY &&
            GameBaseController.Instance &&
            !GameBaseController.Instance.Paused)
        {
            if (!GameState.Instance.GetData().GentelmanTournamentTime.ContainsKey(GameSettings.Instance.GentelmanOneId))
                GameState.Instance.GetData().GentelmanTournamentTime.Add(GameSettings.Instance.GentelmanOneId, 0.0f);
            GameState.Instance.GetData().GentelmanTournamentTime[GameSettings.Instance.GentelmanOneId] += Time.unscaledDeltaTime;
        }

        // Until GameController.GCInstance exists, a network match that has lost the connection,
        // the room or its second player is ended as a disconnect.
        if (GameSettings.Instance.GameType == GameSettings.EGameType.MULTIPLAYER &&
            !GameController.GCInstance)
        {
            if (!PhotonNetwork.connected ||
                PhotonNetwork.room == null ||
                PhotonNetwork.room.playerCount < 2)
            {
                // if we are opened after player disconnect, we did not get OnPhotonPlayerDisconnected
                GameSettings.Instance.WinLoseDisconnected = true;

                CloseScene();
                return;
            }
        }
    }

    void CloseScene()
    {
        SoundManager.Instance.StopSceneAmbience();

        // In network play the flag on the game controller makes the win/lose update and save
        // happen once even if CloseScene runs again; other game types update and save on every
        // call.
        if (GameSettings.Instance.GameType != GameSettings.EGameType.MULTIPLAYER ||
            !GameBaseController.Instance ||
            !GameBaseController.Instance.WasUpdateMultiplayerWinLoseType)
        {
            GameSettings.Instance.UpdateMultiplayerWinLoseType();

            if (GameBaseController.Instance)
            {
                GameBaseController.Instance.WasUpdateMultiplayerWinLoseType = true;
            }

            GameState.Instance.Save();
        }

        // The fade flag is set before the load, so it is already in place when the win/lose scene
        // starts.
        GameSettings.Instance.StartWithFadeIn = true;
        GameSettings.Instance.LoadScene("winlose");
    }

    /// <summary>
    /// chooseRoles is false only when the roles came from the master through OnSceneRoles, so they
    /// are not rerolled locally.
    /// </summary>
    void LoadScene(bool chooseRoles = true)
    {
        VOManager.Instance.LoadScene(Players[0].VoiceOverID, SceneName);
        VOManager.Instance.LoadScene(Players[1].VoiceOverID, SceneName);

        if (chooseRoles)
            ChooseRoles();

        if (this.Intro != null)
            LoadIntro();
        if (this.Outro != null)
        {
            this.Outro.Setup();
            LoadOutro(0);
            LoadOutro(1);
        }

        AtomManager.Instance.LoadScene(SceneName);

        // In the single-player and local paths of Awake, this runs before the controller is
        // instantiated.
        SceneLoaded = true;
    
        if(GameBaseController.Instance != null) {
            GameBaseController.Instance.OnSceneLoaded();
        }
    }

    void LoadIntro()
    {
        if (this.Intro == null) return;
        Debug.Log("LoadIntro");
        print("LoadIntro: ");

        // Reads the resource JSON/Scenes/<SceneName>/Intro/Intro; a missing file leaves file null
        // and the next line throws. Each element of the IntroRow array becomes a Sentence built
        // from its GentelmanIndex, Text and ID fields.
        TextAsset file = Resources.Load("JSON/Scenes/" + SceneName + "/Intro/Intro") as TextAsset;
        JSONObject j = new JSONObject(file.text, -2, false, false);
        
        JSONObject IntroRow = j.GetField("IntroRow");
        foreach (JSONObject row in IntroRow.list)
        {
            Sentence sentence = new Sentence((int)row.GetField("GentelmanIndex").i, row.GetField("Text").str, row.GetField("ID").str);
            Intro.AddSentence(sentence);
        }
    }

    void LoadOutro(int index)
    {
        if (this.Outro == null) return;
        print("LoadOutro: ");
        
        // For index 1 the resource is JSON/Scenes/<SceneName>/Outro1/Outro1, its rows sit in the
        // Outro1Row array, and the sentences go to outro slot 1.
        TextAsset file = Resources.Load("JSON/Scenes/" + SceneName + "/Outro" + index + "/Outro" + index) as TextAsset;
        JSONObject j = new JSONObject(file.text, -2, false, false);

        JSONObject OutroRow = j.GetField("Outro" + index + "Row");
        foreach (JSONObject row in OutroRow.list)
        {
            Sentence sentence = new Sentence((int)row.GetField("GentelmanIndex").i, row.GetField("Text").str, row.GetField("ID").str);
            Outro.AddSentence(index, sentence);
        }
    }

    public void ChooseRoles()
    {
        RoleIndexToPlayerIndex = new Dictionary<int, int>();
        // In story mode a fixed role from settings decides: a SingleStoryModeRole of 1 gives role
        // 0 to player 1 and role 1 to player 0. Otherwise role 0 goes to player 0 or 1 at random,
        // because the integer Random.Range excludes its upper bound, and role 1 gets the other
        // player.
        if (GameSettings.Instance.GameType == GameSettings.EGameType.SINGLEPLAYER &&
            GameSettings.Instance.SinglePlayerGameType == GameSettings.ESinglePlayerGameType.STORY &&
            GameSettings.Instance.SingleStoryModeRole != -1)
        {
            RoleIndexToPlayerIndex.Add(0, GameSettings.Instance.SingleStoryModeRole);
            RoleIndexToPlayerIndex.Add(1, (GameSettings.Instance.SingleStoryModeRole + 1) % 2);
        }
        else
        {
            RoleIndexToPlayerIndex.Add(0, Random.Range(0, 2));
            RoleIndexToPlayerIndex.Add(1, ((RoleIndexToPlayerIndex[0] + 1) % 2));
        }
    }

    /// <summary>
    /// Starts every indicator for the round and lights the left arrow key when index is 0, the
    /// right one otherwise.
    /// </summary>
    public void StartIndicators(int index)
    {
        for (int i = 0; i < Indicators.Length; ++i)
        {
            Indicators[i].OnRoundBegin(index);
        }
        if(RazerController.Instance)
            RazerController.Instance.OnBattleSide(index == 0);
    }

    public void SwitchIndicators()
    {
        for (int i = 0; i < Indicators.Length; ++i)
        {
            Indicators[i].Switch();
        }
        if (RazerController.Instance)
            RazerController.Instance.SwitchBattleSide();
    }

    public void DisableIndicators()
    {
        for (int i = 0; i < Indicators.Length; ++i)
        {
            Indicators[i].Disable();
        }
    }

    /// <summary>
    /// Sends OnHandshake to the other clients and marks it sent. If OSNetViewController already
    /// reports the peer's handshake, it is handled at once instead of waiting for the RPC.
    /// </summary>
    private void NetSendHandshake()
    {
        NetControllerPhotonView.RPC("OnHandshake", PhotonTargets.Others);
        HandshakeSended = true;

        if (OSNetViewController.Instance.CheckHandshake())
        {
            OnHandshake();
        }
    }

    /// <summary>
    /// Reached from the peer's RPC or directly from NetSendHandshake. The non-master answers with
    /// its own handshake. The master, if still waiting, creates its controller and sends the roles
    /// it chose in LoadScene; clearing WaitingForHandshake keeps a repeated handshake from creating
    /// a second controller.
    /// </summary>
    public void OnHandshake()
    {
        HandshakeReceived = true;

        if (!PhotonNetwork.isMasterClient)
        {
            NetSendHandshake();
        }
        else if (WaitingForHandshake)
        {
            MultiMasterGameController masterController = Instantiate(MultiMasterGameControllerPrefab, Vector3.zero, Quaternion.identity);
            masterController.Players = Players;
            masterController.CameraController = MainCamera.GetComponent<CameraController>();
            WaitingForHandshake = false;
            NetSendSceneRoles();
        }
    }

    private void NetSendSceneRoles()
    {
        // The roles travel as two ints, role 0's player then role 1's, matching the parameters of
        // OnSceneRoles.
        NetControllerPhotonView.RPC("OnSceneRoles", PhotonTargets.Others, RoleIndexToPlayerIndex[0], RoleIndexToPlayerIndex[1]);
    }

    /// <summary>
    /// Runs on the receiving client. It replaces any local roles with the master's, then loads the
    /// scene without choosing new ones.
    /// </summary>
    public void OnSceneRoles(int roleOnePlayerIndex, int roleTwoPlayerIndex)
    {
        Debug.Log("OnSceneRoles");
        RoleIndexToPlayerIndex = new Dictionary<int, int>();
        RoleIndexToPlayerIndex.Add(0, roleOnePlayerIndex);
        RoleIndexToPlayerIndex.Add(1, roleTwoPlayerIndex);
        LoadScene(false);
    }

    public void SetupGentelman(PersonController gentelman, bool onLeft)
    {
        // Every lookup below builds a fixed hierarchy path from Left or Right. GameObject.Find
        // returns null for a missing path, so the GetComponent call after it throws.
        string posTag = onLeft ? "Left" : "Right";

        HandButton handButton;

        handButton = GameObject.Find("/InGameUI/" + posTag + "Cards/HandAndTea/Hand/Button").GetComponent<HandButton>();
        handButton.onClick.AddListener(() => { gentelman.OnHandButton(0); });
        gentelman.Hand[0] = handButton;

        handButton = GameObject.Find("/InGameUI/" + posTag + "Cards/HandAndTea/Hand/Button2").GetComponent<HandButton>();
        handButton.onClick.AddListener(() => { gentelman.OnHandButton(1); });
        gentelman.Hand[1] = handButton;


        Debug.Log("/InGameUI/" + posTag + "Cards/Pass");
        // The pass and tea buttons each get two listeners: the gentleman's action runs first, then
        // the button marks itself used.
        GentelmanButton passButton = GameObject.Find("/InGameUI/" + posTag + "Cards/Pass").GetComponent<GentelmanButton>();
        passButton.onClick.AddListener(() => { gentelman.OnPassed(); });
        passButton.onClick.AddListener(() => { passButton.OnUsed(); });
        gentelman.Pass = passButton;

        GentelmanButton teaButton = GameObject.Find("/InGameUI/" + posTag + "Cards/HandAndTea/Tea").GetComponent<GentelmanButton>();
        teaButton.onClick.AddListener(() => { gentelman.OnDrinkTea(); });
        teaButton.onClick.AddListener(() => { teaButton.OnUsed(); });
        gentelman.CupButton = teaButton;

        gentelman.CardsUI = GameObject.Find("/InGameUI/" + posTag + "Cards").GetComponent<CardsUI>();
        gentelman.Cup = GameObject.Find("tea" + posTag + "GFX");
        gentelman.HPBar = GameObject.Find("/InGameUI/HPBar" + posTag + "/HPBar").GetComponent<RectTransform>();
        gentelman.HPBarBonus = GameObject.Find("/InGameUI/HPBar" + posTag + "/HPBarBonus").GetComponent<RectTransform>();
        // The destination marker and the points spawn point are taken from the opposite side's UI.
        gentelman.HPDestMarker = GameObject.Find("/InGameUI/HPBar" + (onLeft ? "Right" : "Left") + "/Marker");
        gentelman.GentelmanNameUI = GameObject.Find("/InGameUI/HPBar" + posTag + "/Name").GetComponent<UnityEngine.UI.Text>();

        gentelman.SentenceUI = GameObject.Find("/InGameUI/SpeechBubbles/" + posTag).GetComponent<SentenceUI>();
        gentelman.PointsSpawn = GameObject.Find("/InGameUI/SpeechBubbles/" + (onLeft ? "Right" : "Left") + "/Notifier");
        gentelman.SideNotifierUI = GameObject.Find("/InGameUI/" + posTag + "SideNotifiers").GetComponent<SideNotifierUIController>();
        // Index 0 is the left gentleman and 1 the right.
        gentelman.Index = onLeft ? 0 : 1;

        gentelman.transform.position = GameObject.Find(posTag + "GentelmanPosition").transform.position;
    }
}
