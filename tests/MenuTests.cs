/*
 * Drives the menu by pressing its buttons. Each test gets a fresh panel and cleared PlayerPrefs,
 * captures console output to check what was logged, and records the ViewEvents the view raises.
 * Open subscribes only after the view has woken and started, so only later presses are recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Instance;
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class MenuTests : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter log = new StringWriter();
    private readonly List<ViewEvent> sent = new List<ViewEvent>();
    private readonly GameObject panel = SceneBuilder.BuildPanel();

    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
        // Debug.Log writes to the console, so its lines land in log. Dispose puts the real console
        // back for later tests.
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    private void Open()
    {
        SceneBuilder.OpenMenu(panel).ViewEventSent += (viewEvent, data) => sent.Add(viewEvent);
    }

    private void Press(string name)
    {
        panel.transform.Find(name).GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void PlaySendsNextLoadsTheGarageAndHidesTheMenu()
    {
        Open();

        Press(MenuView.btnPlay);

        Assert.Equal(new[] { ViewEvent.Next }, sent);
        Assert.Equal(MenuViewPresenter.GarageScene, SceneManager.GetActiveScene().name);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void TheOtherButtonsLeaveTheMenuShownAndReachTheirAction()
    {
        Open();

        Press(MenuView.btnExit);
        Press(MenuView.btnGetFree);
        Press(MenuView.btnRank);

        Assert.Equal(new[] { ViewEvent.Exit, ViewEvent.FreeCoins, ViewEvent.Rank }, sent);
        Assert.Contains("Application.Quit", log.ToString());
        // The free-coins reward is saved, so a new Player reads 1000 + 200 = 1200.
        Assert.Equal(GameData.defaultCoins + GameData.freeCoins, new Player().Coins);
        Assert.Contains("Sdk.ShowLeaderboard", log.ToString());
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void AButtonWhoseNameMenuViewDoesNotKnowSendsNothing()
    {
        // The button is added before Open so that the view's wake finds and hooks it along with
        // the known buttons.
        new GameObject("btnUnknown").AddComponent<Button>().transform.SetParent(panel.transform);
        Open();

        Press("btnUnknown");

        Assert.Empty(sent);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void OpeningTheMenuPutsTheTimeScaleBackAndShowsTheTickets()
    {
        // Both values are changed before Open, so the assertions show that opening resets
        // timeScale to 1 and that the presenter reads the saved tickets.
        Time.timeScale = 0;
        new Player().Tickets = 7;

        Open();

        Assert.Equal(1, Time.timeScale);
        Assert.Equal("7", panel.transform.Find(MenuView.txtTickets).GetComponent<Text>().text);
    }
}

public class CarContainerRotateTests
{
    [Fact]
    public void OneUpdateTurnsBySpeedTimesDeltaTimeAboutTheUpAxis()
    {
        GameObject turntable = SceneBuilder.BuildTurntable(90);
        Time.deltaTime = 0.5f;

        turntable.SendMessage("Update");

        // Speed 90 over a deltaTime of 0.5 turns 90 × 0.5 = 45 degrees about y.
        Assert.Equal(new Vector3(0, 45, 0), turntable.transform.eulerAngles);
    }
}
