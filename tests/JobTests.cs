/*
 * Drives the game through Program.Run commands and checks the status lines it returns and the
 * console log. xUnit builds a new instance for each test, and the constructor sends Console output
 * to that instance's own StringWriter. It also resets the static timeScale and pause flag that an
 * earlier test may have left changed, then loads the menu and clicks into level1. Every test
 * therefore starts on a freshly built level1. Count reads back that captured log.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    readonly StringWriter log = new StringWriter();

    public JobTests()
    {
        System.Console.SetOut(log);
        Time.timeScale = 1f;
        PauseMenuScript.GameIsPaused = false;
        Program.Start();
        Run("click MainMenuScript.PlayGame");
    }

    /// <summary>
    /// Runs the commands in order and returns only the last command's status; the earlier statuses
    /// are dropped.
    /// </summary>
    static string Run(params string[] commands) => commands.Aggregate("", (status, command) => Program.Run(command));

    static Vector3 Ball => GameObject.FindObjectOfType<PlayerMovement>().rb.position;

    int Count(string line) => log.ToString().Split('\n').Count(l => l == line);

    [Theory]
    [InlineData("d", 1, 0)]
    [InlineData("a", -1, 0)]
    [InlineData("w", 0, 1)]
    [InlineData("s", 0, -1)]
    public void KeysPushTheBall(string key, int x, int z)
    {
        // 20 frames of holding the key; only the signs of x and z are compared, not distances.
        Run("hold " + key + " 20");
        Assert.Equal((x, z), (System.Math.Sign(Ball.x), System.Math.Sign(Ball.z)));
    }

    [Fact]
    public void CameraAndReadoutsFollowTheBall()
    {
        string status = Run("hold d 30", "hold s 30");
        Assert.Contains($"X Y Z: {Ball.x} {Ball.y} {Ball.z} | camera {Ball + new Vector3(0f, 2f, -5f)}", status);
    }

    [Fact]
    public void FallingEndsTheGameOnceAndTheLevelLoadsAgain()
    {
        // 300 frames, which is 6 seconds, of holding a end with the lost panel shown, and the log
        // holds the message once. Wait 5 is 250 frames, after which no panel is shown.
        Assert.EndsWith("shown: lost", Run("hold a 300"));
        Assert.Equal(1, Count("Game oVER"));
        Assert.EndsWith("shown: ", Run("wait 5"));
    }

    [Fact]
    public void OnlyTheBallHittingTheObstacleEndsTheGameAndMistakesChangeNothing()
    {
        string status = Run("hold d 10");
        Assert.Equal(status, Run("hit Obstacol Poarta"));
        Assert.Equal(Program.Commands, Run("jump"));
        Assert.Equal(Program.Commands, Run("hit Nobody"));
        // 4.9 seconds, or 245 frames, after the hit the lost panel is still up; 5 more frames
        // reach 5 seconds and it is gone.
        Assert.EndsWith("shown: lost", Run("hit Obstacol", "wait 4.9"));
        Assert.EndsWith("shown: ", Run("wait 0.1"));
    }

    [Fact]
    public void OnlyTheFourthGoalCompletesALevel()
    {
        // Three goals leave level1 active. The fourth shows complete, and level2 is active 5
        // seconds later.
        Assert.StartsWith("level1", Run("enter Poarta", "enter Poarta", "enter Poarta"));
        Assert.Matches("^level1 .* shown: complete$", Run("enter Poarta", "wait 4.9"));
        Assert.StartsWith("level2", Run("wait 0.1"));
        Assert.StartsWith("Meniu", Run("enter Poarta", "enter Poarta", "enter Poarta", "enter Poarta", "wait 5"));
        // The eight enter commands across both levels give eight matching log lines.
        Assert.Equal(8, Count("Bila Eliminata !"));
    }

    [Fact]
    public void LoadNextLevelLoadsLevel2()
    {
        Assert.StartsWith("level2", Run("click LevelComplete.LoadNextLevel"));
    }

    [Fact]
    public void MainMenuButtons()
    {
        Program.Start();
        Assert.StartsWith("SettingsMenu", Run("click MainMenuScript.GoToSettingsMenu"));
        Assert.StartsWith("Meniu", Run("click MainMenuScript.GoToMainMenu"));
        Run("click MainMenuScript.QuitGame");
        Assert.True(Program.quit);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        string paused = Run("hold d 10", "press escape");
        Assert.Matches("timeScale 0 .* shown: pause$", paused);
        Assert.Equal(paused, Run("hold d 50"));
        Assert.Matches("timeScale 1 .* shown: $", Run("press escape"));
        Assert.Matches("timeScale 1 .* shown: $", Run("press escape", "click PauseMenuScript.Resume"));
        Run("click PauseMenuScript.QuitGame");
        Assert.True(Program.quit);
    }

    [Fact]
    public void FirstEscapeAfterLeavingAPausedLevelPauses()
    {
        // Leaving a paused level through LoadMenu returns timeScale to 1. The next escape in a new
        // level then pauses rather than resumes.
        Assert.StartsWith("Meniu | timeScale 1", Run("press escape", "click PauseMenuScript.LoadMenu"));
        Assert.EndsWith("shown: pause", Run("click MainMenuScript.PlayGame", "press escape"));
    }

    [Fact]
    public void GameWonLogsAndBallFallLogsOnce()
    {
        Run("click GameManager.gameWon", "click GameManager.BallFall", "click GameManager.BallFall");
        Assert.Equal((1, 1), (Count("Game Won !"), Count("O minge a cazut")));
    }
}
