using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static Ball Serve()
    {
        var ballObject = new GameObject("Ball");
        ballObject.AddComponent<Rigidbody>();
        var ball = ballObject.AddComponent<Ball>();
        ball.scoreTxt = new GameObject("Score").AddComponent<Text>();
        // Rigidbody and Score text are attached before Start is sent, so Ball's Start finds them.
        ballObject.SendMessage("Start");
        return ball;
    }

    static void Enter(Ball ball, string trigger) => ball.gameObject.SendMessage("OnTriggerEnter", new GameObject(trigger).AddComponent<Collider>());
    static void Hit(Ball ball, string name) => ball.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(name) });

    [Fact]
    public void ServesOnADiagonalAtSpeed()
    {
        var v = Serve().rb.velocity;
        // Signs are dropped, so only a speed of 10 on x and y is fixed, with z at 0.
        Assert.Equal(new Vector3(10, 10, 0), new Vector3(Math.Abs(v.x), Math.Abs(v.y), v.z));
    }

    [Fact]
    public void PaddleHitSpeedsUpAndClacks()
    {
        var sound = new GameObject("SoundManager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManager>();
        sound.SendMessage("Start");
        var ball = Serve();
        var v = ball.rb.velocity;
        var output = new StringWriter();
        Console.SetOut(output);
        // Output is captured first. A hit by anything not named Paddle must leave velocity
        // unchanged.
        Hit(ball, "Wall");
        Assert.Equal(v, ball.rb.velocity);
        Hit(ball, "Paddle");
        Assert.Equal(v * 1.15f, ball.rb.velocity);
        Assert.Contains("clack", output.ToString());
    }

    [Fact]
    public void PowerUpsGrowAndSpeedUp()
    {
        var ball = Serve();
        var v = ball.rb.velocity;
        Enter(ball, "Pw1");
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), ball.transform.localScale);
        Enter(ball, "Pw2");
        // For example, a (10, 10) serve becomes (251.5, 251.5).
        Assert.Equal(v * 25.15f, ball.rb.velocity);
    }

    [Fact]
    public void GoalsScoreResetAndServe()
    {
        var ball = Serve();
        Enter(ball, "Pw1");
        ball.transform.position = new Vector3(3, 4, 0);
        Enter(ball, "R-goal");
        Assert.Equal("1-0", ball.scoreTxt.text);
        // The scale growth and the moved position must be undone, and the serve goes +x, -y after
        // an R-goal but -x, +y after an L-goal.
        Assert.Equal((Vector3.zero, new Vector3(1, 1, 1), new Vector3(10, -10, 0)), (ball.transform.position, ball.transform.localScale, ball.rb.velocity));
        Enter(ball, "L-goal");
        Assert.Equal("1-1", ball.scoreTxt.text);
        Assert.Equal(new Vector3(-10, 10, 0), ball.rb.velocity);
    }

    [Theory]
    [InlineData("R-goal", "11-0")]
    [InlineData("L-goal", "0-11")]
    public void EleventhGoalWinsAndStartsAgain(string goal, string shown)
    {
        var ball = Serve();
        for (int i = 0; i < 11; i++)
        {
            Enter(ball, goal);
        }
        Assert.Equal(shown, ball.scoreTxt.text);
        // The text keeps the winning score while both counters are back at 0.
        Assert.Equal((0, 0), (ball.Lscore, ball.Rscore));
    }

    [Fact]
    public void EachPaddleFollowsItsOwnAxis()
    {
        var first = new GameObject("Paddle").AddComponent<paddle>();
        var second = new GameObject("Paddle").AddComponent<paddle>();
        first.paddle1 = true;
        Input.axes["Control1"] = 1;
        Input.axes["Control2"] = -1;
        first.gameObject.SendMessage("Update");
        second.gameObject.SendMessage("Update");
        // With deltaTime 0.02, the expected moves are +0.1 and -0.1.
        Assert.Equal((5f * Time.deltaTime, -5f * Time.deltaTime), (first.transform.position.y, second.transform.position.y));
    }
}
