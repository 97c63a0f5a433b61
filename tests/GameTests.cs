/*
 * xUnit makes a new GameTests for each test, so each test gets a freshly started scene and its own
 * StringWriter as console output. Printed sounds and win messages are checked as text there. The
 * helpers act on the ball, scene[1], as the example's input loop does.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: its tests share static state, so they run one at a time.
public class GameTests
{
    StringWriter output = new();
    GameObject[] scene = Program.Scene();

    /// <summary>
    /// Field initializers run first, so anything the scene's Start prints goes to the earlier
    /// writer, not into output.
    /// </summary>
    public GameTests() => Console.SetOut(output);

    Vector3 Velocity => scene[1].GetComponent<Rigidbody>().velocity;

    void Touch(string name) => scene[1].SendMessage("OnTriggerEnter", new GameObject(name).AddComponent<Collider>());

    void Hit(GameObject other) => scene[1].SendMessage("OnCollisionEnter", new Collision { gameObject = other });

    [Fact]
    public void ServeIsDiagonalAtSpeed()
    {
        Assert.Equal((10f, 10f), (Math.Abs(Velocity.x), Math.Abs(Velocity.y)));
    }

    [Fact]
    public void PaddleHitSpeedsUpAndClacksAndOtherNamesChangeNothing()
    {
        Vector3 served = Velocity;
        Hit(scene[2]);
        Hit(new("Wall"));
        SoundManager.PlaySound("other");
        // One paddle hit scales velocity by 1.15; the wall hit and PlaySound("other") must print
        // nothing.
        Assert.Equal((served * 1.15f, "clack\n"), (Velocity, output.ToString()));
    }

    [Fact]
    public void PowerUpsStackUntilTheNextGoal()
    {
        Vector3 served = Velocity;
        Touch("Pw1");
        Touch("Pw1");
        Touch("Pw2");
        Assert.Equal((new Vector3(2, 2, 2), served * 3.15f), (scene[1].transform.localScale, Velocity));
        Touch("L-goal");
        Assert.Equal(new Vector3(1, 1, 1), scene[1].transform.localScale);
    }

    [Fact]
    public void GoalsScoreAndServeAndTheEleventhPointWins()
    {
        Ball ball = scene[1].GetComponent<Ball>();
        ball.transform.position = new Vector3(3, 4, 0);
        Touch("R-goal");
        Assert.Equal((1, 0, Vector3.zero, new Vector3(10, -10, 0)), (ball.Lscore, ball.Rscore, ball.transform.position, Velocity));
        Touch("L-goal");
        Assert.Equal((1, 1, new Vector3(-10, 10, 0)), (ball.Lscore, ball.Rscore, Velocity));
        // From 1-1, ten L-goals lift Rscore to 11 and reset both scores, then eleven R-goals lift
        // Lscore to 11 and reset them again.
        for (int i = 0; i < 21; i++)
        {
            Touch(i < 10 ? "L-goal" : "R-goal");
        }
        Assert.Equal((0, 0), (ball.Lscore, ball.Rscore));
        Assert.Matches("Right-side wins!(.|\n)*Left-side wins!", output.ToString());
    }

    [Fact]
    public void EachPaddleMovesByItsOwnAxis()
    {
        Input.axes["Control1"] = 1;
        Input.axes["Control2"] = -0.5f;
        Time.deltaTime = 0.5f;
        scene[2].SendMessage("Update");
        scene[3].SendMessage("Update");
        // Both heights equal axis × deltaTime × 5 from a start of 0.
        Assert.Equal((2.5f, -1.25f), (scene[2].transform.position.y, scene[3].transform.position.y));
    }
}
