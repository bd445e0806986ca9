/*
 * Turns clicks on the main menu's buttons into view events. Buttons are recognised by their
 * GameObject name, so each constant below must match a scene object's name exactly. The base class
 * gets the first chance at each click, and a MenuViewPresenter is attached when the view starts.
 */
using Assets.Scripts.Instance;
using Assets.Scripts.Utils;
using Assets.Scripts.View;
using UnityEngine;
using UnityEngine.UI;

public class MenuView : ViewMono
{
    /// <summary>
    /// These strings are compared with btn.name in HandButton, so renaming a button in the scene
    /// without updating its constant makes that button do nothing.
    /// </summary>
    public const string btnMore = "btnMore";
    public const string btnPlay = "btnPlay";
    public const string btnExit = "btnExit";
    public const string btnRate = "btnRate";
    public const string btnShare = "btnShare";
    public const string btnRank = "btnRank";
    public const string btnLevel = "btnLevel";
    public const string btnSet = "btnSet";
    public const string btnGetFree = "btnGetFree";
    public const string btnGame1 = "btnGame1";
    public const string txtTickets = "txtTickets";

    protected override void Awake()
    {
        base.Awake();

    }

    private void Start()
    {
        gameObject.AddComponent<MenuViewPresenter>();
      }

    protected override void InitPanel()
    {
        base.InitPanel();
        // Sets normal time speed whenever the panel initialises, so the menu runs normally even if
        // time was slowed or stopped earlier.
        Time.timeScale = 1;
    }

    protected override bool HandButton(GameObject btn)
    {
        // A click the base class already handled stops here, so no menu event is sent as well.
        if (base.HandButton(btn))
            return true;

        switch (btn.name)
        {
            case btnMore:
                OnSendMessage(ViewEvent.MoreGame, null);
                break;
            case btnPlay:
                OnSendMessage(ViewEvent.Next, null);
                // Play hides the menu right after asking for the next view.
                ViewObject.SetActive(false);
                break;
            case btnExit:
                OnSendMessage(ViewEvent.Exit, null);
                break;
            case btnRate:
                OnSendMessage(ViewEvent.Rate, null);
                break;
            case btnShare:
                OnSendMessage(ViewEvent.Share, null);

                break;
            case btnRank:
                OnSendMessage(ViewEvent.Rank, null);
                break;
            case btnLevel:
                OnSendMessage(ViewEvent.Level, null);
                break;
            case btnSet:
                OnSendMessage(ViewEvent.Set, null);
                break;
            case btnGetFree:
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            case btnGame1:
                OnSendMessage(ViewEvent.Game1, null);
                break;
        }

        // Every click reaching this point counts as handled, including names that match no case.
        return true;
    }
}
