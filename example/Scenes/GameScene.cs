using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    // The battle in the pet shop ("petstore"), with a board of 12 atom buttons. Arguments `<mode> [left] [right]`: mode single, story,
    // tutorial or local (default single), the two gentlemen by GentelmenList row (default John, Margaret),
    // set in GameSettings as the selection screen would. Each side has its cards (two hand atoms, Tea,
    // Pass), HP bar and name, speech bubble, notifier, cup and turn indicator. `online master|slave [left] [right]`:
    // the online battle, connected in a room of two, as the master or the other side; the scene holds the
    // net controller ("NetController": PhotonView and OSNetViewController).
    [Scene("game")]
    public static class GameScene
    {
        public static void Build()
        {
            string[] args = Host.Args;
            // Started with arguments, the scene sets GameSettings as the selection screen would; loaded
            // from the menu, it keeps what the menu set.
            GameSettings settings = GameSettings.Instance;
            if (args.Length > 0)
            {
                string mode = args[0];
                if (!new[] { "single", "story", "tutorial", "local", "online" }.Contains(mode))
                    Debug.LogError("Unknown mode " + mode + " (single, story, tutorial, local, online): playing single");
                settings.GameType = mode == "local" ? GameSettings.EGameType.LOCAL_MULTIPLAYER : GameSettings.EGameType.SINGLEPLAYER;
                if (mode == "online")
                {
                    settings.GameType = GameSettings.EGameType.MULTIPLAYER;
                    PhotonNetwork.connected = true;
                    PhotonNetwork.room = new Room { playerCount = 2 };
                    PhotonNetwork.isMasterClient = args.Length < 2 || args[1] != "slave";
                    args = args.Skip(1).ToArray();
                    Add<PhotonView>(null, "NetController").gameObject.AddComponent<OSNetViewController>();
                }
                settings.SinglePlayerGameType = mode == "story" ? GameSettings.ESinglePlayerGameType.STORY : GameSettings.ESinglePlayerGameType.INSTANT;
                settings.Tutorial = mode == "tutorial";
                settings.GentelmanOneId = args.Length > 1 ? args[1] : "John";
                settings.GentelmanTwoId = args.Length > 2 ? args[2] : "Margaret";
            }

            SceneController scene = Add<SceneController>(null, "SceneController");
            scene.gameObject.AddComponent<AudioSource>();
            scene.SceneName = "petstore";
            scene.RazerColor = new Color(0.2f, 0.6f, 0.2f);
            scene.Intro = scene.gameObject.AddComponent<Intro>();
            scene.Outro = scene.gameObject.AddComponent<Outro>();
            scene.Fail = scene.gameObject.AddComponent<Fail>();
            scene.FullCup = new Sprite { name = "FullCup" };
            scene.EmptyCup = new Sprite { name = "EmptyCup" };
            scene.Players = new PersonController[2];

            Camera camera = Add<Camera>(null, "Main Camera");
            camera.tag = "MainCamera";
            camera.gameObject.AddComponent<CameraController>();
            scene.MainCamera = camera.gameObject;

            Transform ui = Add<Canvas>(null, "InGameUI").transform;
            Transform bubbles = Add<RectTransform>(ui, "SpeechBubbles");
            scene.Indicators = new Indicator[2];
            for (int i = 0; i < 2; i++)
            {
                string side = i == 0 ? "Left" : "Right";
                Transform cards = Add<CardsUI>(ui, side + "Cards").transform;
                Transform handAndTea = Add<RectTransform>(cards, "HandAndTea");
                Transform hand = Add<RectTransform>(handAndTea, "Hand");
                Button<HandButton>(hand, "Button", "");
                Button<HandButton>(hand, "Button2", "");
                Button<GentelmanButton>(handAndTea, "Tea", "Tea");
                Button<GentelmanButton>(cards, "Pass", "Pass");

                Transform hp = Add<RectTransform>(ui, "HPBar" + side);
                Add<RectTransform>(hp, "HPBar").sizeDelta = new Vector2(300, 20);
                Add<RectTransform>(hp, "HPBarBonus");
                Add<RectTransform>(hp, "Marker");
                Label(hp, "Name", "");

                SentenceUI bubble = Add<SentenceUI>(bubbles, side);
                bubble.Text = Label(bubble.transform, null, "");
                Add<RectTransform>(bubble.transform, "Notifier");
                SideNotifierUIController notifier = Add<SideNotifierUIController>(ui, side + "SideNotifiers");
                notifier.Text = Label(notifier.transform, null, "");

                Add<Image>(null, "tea" + side + "GFX").sprite = scene.FullCup;
                Add<RectTransform>(null, side + "GentelmanPosition").position = new Vector3(i == 0 ? -5 : 5, 0);
                scene.Indicators[i] = Label(ui, side + "Indicator", "Your turn").gameObject.AddComponent<Indicator>();
                scene.Indicators[i].PlayerIndex = i;
            }
            Transform board = Add<RectTransform>(ui, "Board");
            for (int i = 0; i < 12; i++)
                Button<CloudButton>(board, "Cloud" + i, "").Index = i;
            Timer timer = Add<Timer>(ui, "Timer");
            timer.Text = Label(timer.transform, null, "");
            scene.Tutorial = Add<Tutorial>(ui, "Tutorial");
            scene.Tutorial.Text = Label(scene.Tutorial.transform, null, "");
            scene.Tutorial.gameObject.SetActive(false);
            Add<EventSystem>(null, "EventSystem");

            PointsInflicted points = Add<PointsInflicted>(null, "PointsInflicted");
            points.Text = Label(points.transform, null, "");
            scene.PointsPrefab = Engine.Prefab(points);
            scene.GentelmanControllerPrefab = Engine.Prefab(Add<PersonController>(null, "Gentelman"));
            scene.SinglePlayerGameControllerPrefab = Engine.Prefab(Add<SinglePlayerGameController>(null, "SinglePlayerGameController"));
            scene.TutorialGameControllerPrefab = Engine.Prefab(Add<TutorialGameController>(null, "TutorialGameController"));
            scene.MultiLocalGameControllerPrefab = Engine.Prefab(Add<MultiLocalGameController>(null, "MultiLocalGameController"));
            scene.MultiMasterGameControllerPrefab = Engine.Prefab(Add<MultiMasterGameController>(null, "MultiMasterGameController"));
            scene.MutliSlaveGameControllerPrefab = Engine.Prefab(Add<MultiSlaveGameController>(null, "MultiSlaveGameController"));
        }

        // A new object under `parent` holding a T.
        private static T Add<T>(Transform parent, string name) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent);
            return go.AddComponent<T>();
        }

        // A Text on a new object, or on `parent` itself when no name is given.
        private static Text Label(Transform parent, string name, string text)
        {
            Text label = name == null ? parent.gameObject.AddComponent<Text>() : Add<Text>(parent, name);
            label.text = text;
            return label;
        }

        private static T Button<T>(Transform parent, string name, string text) where T : Component
        {
            T button = Add<T>(parent, name);
            Label(button.transform, "Text", text);
            return button;
        }
    }
}
