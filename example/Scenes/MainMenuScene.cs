/*
 * Builds the main menu's objects and wires the references its components read: camera, canvas,
 * button panel with its horizontal pair and hands, option panels, credits, achievements screen,
 * confirm box, fader and start controller. Every object comes from Add, which makes a GameObject,
 * parents it, sets its local position and adds one component. Label, TextButton, MenuButton and
 * Slider stack Add calls to give a component its child texts and icon. Panels shown later are
 * built and then deactivated, so the menu opens with them hidden. Host.Load runs Build and then
 * adds the objects every scene holds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    // The main menu: the splash, the logo, the column of four buttons (0-3) with the horizontal pair
    // (4 Settings, 5 Stats) in button 2's place, the hands, the sound and Twitch options that slide in,
    // the credits, the achievements screen (its title), the confirm box, the camera (with its fader),
    // the event system and the start controller.
    [Scene("mainmenu")]
    public static class MainMenuScene
    {
        public static void Build()
        {
            Camera camera = Add<Camera>(null, "Main Camera", 0, 0);
            camera.tag = "MainCamera";
            // Kept in a local because its Fader is assigned only once the canvas exists.
            CameraController cameraController = camera.gameObject.AddComponent<CameraController>();

            // ConfirmBox.Get reaches the box through this controller's static Instance and its
            // ConfirmBox field, which is set when the box is built.
            CanvasController canvas = Add<CanvasController>(null, "Canvas", 0, 0);
            // Add attaches just one component, so the Canvas is added to the same object
            // separately.
            canvas.gameObject.AddComponent<Canvas>();
            Transform ui = canvas.transform;
            MainMenuButtonPanel panel = Add<MainMenuButtonPanel>(ui, "MainMenuPanel", 0, 0);
            // Column buttons sit at y = 150 - 100 * i, which gives 150, 50, -50 and -150 for
            // buttons 0 to 3.
            for (int i = 0; i < 4; i++)
                panel.Buttons[i] = MenuButton(panel.transform, "Button" + i, 0, 150 - 100 * i, true);
            // At y -50, the same height as Button2, so the Settings/Stats pair takes that button's
            // row.
            panel.HorizontalButtonsPanel = Add<MainMenuHorizontalButtonPanel>(panel.transform, "HorizontalButtons", 0, -50);
            // The same objects fill slots 4 and 5 of Buttons and the pair's Left and Right. They
            // get no Text label, only an icon.
            panel.Buttons[4] = panel.HorizontalButtonsPanel.Left = MenuButton(panel.HorizontalButtonsPanel.transform, "Settings", -60, 0, false);
            panel.Buttons[5] = panel.HorizontalButtonsPanel.Right = MenuButton(panel.HorizontalButtonsPanel.transform, "Stats", 60, 0, false);
            // Placed at y -700, far below the column. Both hand images start inactive.
            panel.Hands = Add<MainMenuHands>(panel.transform, "Hands", 0, -700);
            panel.Hands.LeftHand = Add<Image>(panel.Hands.transform, "LeftHand", -150, 0).gameObject;
            panel.Hands.RightHand = Add<Image>(panel.Hands.transform, "RightHand", 150, 0).gameObject;
            panel.Hands.LeftHand.SetActive(false);
            panel.Hands.RightHand.SetActive(false);
            // Rises from 0 to 1 at time 0.5 and falls back to 0 at time 1.
            panel.ShakeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
            panel.Logo = Add<RectTransform>(ui, "Logo", 0, 300);
            panel.Logo.gameObject.AddComponent<Image>();

            // At y 400, above the logo at y 300. Within it the Music row sits at y 100 and the
            // Sounds row at y 50.
            panel.SoundOptions = Add<RectTransform>(ui, "SoundOptions", 0, 400);
            Slider(panel.SoundOptions, "Music", 100);
            Slider(panel.SoundOptions, "Sounds", 50);
            panel.FullScreenSection = Add<RectTransform>(panel.SoundOptions, "FullScreen", 0, 0).gameObject;
            panel.OptionsFullscreenButton = TextButton<Button>(panel.FullScreenSection.transform, "FullScreenButton", "Full screen", 0, 0);

            TwitchPanel twitch = Add<TwitchPanel>(ui, "TwitchOptions", 0, 400);
            panel.TwitchOptions = twitch.GetComponent<RectTransform>();
            // The toggle is shared by the Twitch panel and the menu panel, which both hold a
            // reference to the same button.
            panel.TwitchOptionsToggleButton = twitch.ToggleButton = TextButton<Button>(twitch.transform, "Toggle", "", 0, 50);
            // Finds the "Text" label that TextButton created under the toggle.
            twitch.ToggleText = twitch.ToggleButton.GetComponentInChildren<Text>();
            twitch.Channel = Add<InputField>(twitch.transform, "Channel", 0, 0);

            panel.CreditsPanel = Add<CreditsScreen>(ui, "Credits", 0, 100);
            Label(panel.CreditsPanel.transform, "Text", "Oh...Sir!! The Insult Simulator");
            panel.CreditsPanel.gameObject.SetActive(false);
            AchieveThat achievements = Add<AchieveThat>(ui, "AchieveThat", 0, 0);
            // AchievementsScreen.Display activates this label, so it starts inactive.
            achievements.Achievements.Screen = Label(achievements.transform, "Screen", "Achievements").gameObject;
            achievements.Achievements.Screen.SetActive(false);

            // The box is stored on the canvas controller, where ConfirmBox.Get looks for it. Show
            // fills Message and activates the box, Close hides it, and it starts hidden.
            ConfirmBox box = canvas.ConfirmBox = Add<ConfirmBox>(ui, "ConfirmBox", 0, 0);
            box.Message = Label(box.transform, "Message", "");
            box.AcceptButton = TextButton<Button>(box.transform, "Yes", "Yes", -60, -50);
            box.DeclineButton = TextButton<Button>(box.transform, "No", "No", 60, -50);
            box.gameObject.SetActive(false);

            // FadeIn activates this image and deactivates it after delay + FadeTime.
            cameraController.Fader = Add<Image>(ui, "Fader", 0, 0).gameObject;
            cameraController.Fader.SetActive(false);
            Add<EventSystem>(null, "EventSystem", 0, 0);
            NewStartController start = Add<NewStartController>(null, "NewStartController", 0, 0);
            start.SplashScreenBackground = Add<Image>(ui, "Splash", 0, 0).gameObject;
            // The tutorials are single-player battles in the example's battle scene.
            start.TutorialScene = start.AdvancedTutorialScene = "game";
        }

        /// <summary>
        /// SetParent runs before localPosition is set, so (x, y) is measured from the parent. With
        /// a null parent the object stays at the scene root and the position is a world position.
        /// </summary>
        private static T Add<T>(Transform parent, string name, float x, float y) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent);
            go.transform.localPosition = new Vector3(x, y);
            return go.AddComponent<T>();
        }

        private static Text Label(Transform parent, string name, string text)
        {
            // The label sits at its parent's origin.
            Text label = Add<Text>(parent, name, 0, 0);
            label.text = text;
            return label;
        }

        private static T TextButton<T>(Transform parent, string name, string text, float x, float y) where T : Button
        {
            // The label is always named "Text"; lookups such as GetComponentInChildren<Text> find
            // it.
            T button = Add<T>(parent, name, x, y);
            Label(button.transform, "Text", text);
            return button;
        }

        private static MainMenuButton MenuButton(Transform parent, string name, float x, float y, bool withText)
        {
            MainMenuButton button = Add<MainMenuButton>(parent, name, x, y);
            // Only the column buttons (withText true) get a Text; every menu button gets an Icon
            // 80 units to its left.
            if (withText) button.Text = Label(button.transform, "Text", "");
            button.Icon = Add<Image>(button.transform, "Icon", -80, 0);
            return button;
        }

        // An options row: a button that hands the selection to the slider beside it.
        private static void Slider(Transform parent, string name, float y)
        {
            // The row's button shows the row's name at the row origin, with the slider 150 units
            // to the right.
            MainMenuSlider row = Add<MainMenuSlider>(parent, name, 0, y);
            row.Button = TextButton<Button>(row.transform, "Button", name, 0, 0);
            row.Slider = Add<Slider>(row.transform, "Slider", 150, 0);
        }
    }
}
