/*
 * Connects the menu's buttons to the rest of the game. Awake subscribes to the MenuView on the
 * same object, shows the saved tickets and keeps one Player. Each ViewEvent the view raises then
 * becomes a scene load, a quit or an Sdk call, and the data argument is never read. Awake needs a
 * MenuView already on the object, because GetComponent would otherwise give null and the
 * subscription would throw.
 */
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Scripts.Instance
{
    /// <summary>
    /// Added beside MenuView: shows the player's tickets and carries out what the menu's buttons
    /// ask for.
    /// </summary>
    public class MenuViewPresenter : MonoBehaviour
    {
        // Next goes to the garage, where a car is chosen before the race.
        public const string GarageScene = "Garage";
        public const string LevelScene = "Level";
        public const string SetScene = "Set";

        private Player player;

        private void Awake()
        {
            MenuView menuView = GetComponent<MenuView>();
            menuView.ViewEventSent += OnViewEvent;
            player = new Player();
            // The tickets text is written only here, at wake, so later changes to Tickets do not
            // show until the menu wakes again.
            menuView.transform.Find(MenuView.txtTickets).GetComponent<Text>().text = player.Tickets.ToString();
        }

        private void OnViewEvent(ViewEvent viewEvent, object data)
        {
            switch (viewEvent)
            {
                case ViewEvent.Next:
                    SceneManager.LoadScene(GarageScene);
                    break;
                case ViewEvent.Level:
                    SceneManager.LoadScene(LevelScene);
                    break;
                case ViewEvent.Set:
                    SceneManager.LoadScene(SetScene);
                    break;
                case ViewEvent.Exit:
                    Application.Quit();
                    break;
                case ViewEvent.MoreGame:
                    Sdk.ShowMoreGames();
                    break;
                case ViewEvent.Rate:
                    Sdk.Rate();
                    break;
                case ViewEvent.Share:
                    Sdk.Share();
                    break;
                case ViewEvent.Rank:
                    Sdk.ShowLeaderboard();
                    break;
                case ViewEvent.Game1:
                    Sdk.OpenPromotedGame();
                    break;
                case ViewEvent.FreeCoins:
                    // Coins are added only when ShowRewardedVideo invokes the callback. As shown,
                    // it does so before returning, and the setter saves the value, so a new Player
                    // then reads 1000 + 200 = 1200 with the default tables.
                    Sdk.ShowRewardedVideo(() => player.Coins += GameData.freeCoins);
                    break;
            }
        }
    }
}
