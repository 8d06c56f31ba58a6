// The start: the engine's part for the scripts in src/ and no more. It builds the scene,
// sends Start, then runs a frame a line of standard input.
using System;
using UnityEngine;
using UnityEngine.UI;

var sound = new GameObject("SoundManager");
sound.AddComponent<AudioSource>();
sound.AddComponent<SoundManager>();
var paddle1 = new GameObject("Paddle");
paddle1.AddComponent<paddle>().paddle1 = true;
var paddle2 = new GameObject("Paddle");
paddle2.AddComponent<paddle>();
var ballObject = new GameObject("Ball");
ballObject.AddComponent<Rigidbody>();
var ball = ballObject.AddComponent<Ball>();
ball.scoreTxt = new GameObject("Score").AddComponent<Text>();
GameObject[] scene = { sound, paddle1, paddle2, ballObject };
Array.ForEach(scene, o => o.SendMessage("Start"));

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    if (words.Length == 2)
    {
        Input.axes[words[0]] = float.Parse(words[1]);
    }
    else if (line == "Paddle")
    {
        ballObject.SendMessage("OnCollisionEnter", new Collision { gameObject = paddle1 });
    }
    else if (line != "")
    {
        ballObject.SendMessage("OnTriggerEnter", new GameObject(line).AddComponent<Collider>());
    }
    Array.ForEach(scene, o => o.SendMessage("Update"));
    // The physics' part
    ball.transform.position += ball.rb.velocity * Time.deltaTime;
    Console.WriteLine($"ball {ball.transform.position} scale {ball.transform.localScale} velocity {ball.rb.velocity}"
        + $" score {ball.scoreTxt.text} paddles {paddle1.transform.position} {paddle2.transform.position}");
}
