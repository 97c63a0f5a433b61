/*
 * Program.Scene builds and starts every object before any input is read. Each line then either
 * sets the Control1 and Control2 axes and sends Update to every object, or sends the ball a
 * message. After each line the ball's position, velocity and scale and both paddle heights are
 * printed.
 */
using System;
using UnityEngine;

// The engine's part: starts the scene, then runs a frame, a paddle hit or a trigger a line of input.
Time.deltaTime = 0.02f;
GameObject[] scene = Program.Scene();
GameObject ball = scene[1];
// Starting from an empty line prints the state after Start once, before any input; the loop ends
// when ReadLine returns null.
for (string line = ""; line != null; line = Console.ReadLine())
{
    string[] axes = line.Split(' ');
    // A line like "1 x" fails to parse, so it falls through and becomes a trigger with an object
    // named "1 x".
    if (axes.Length == 2 && float.TryParse(axes[0], out float control1) && float.TryParse(axes[1], out float control2))
    {
        Input.axes["Control1"] = control1;
        Input.axes["Control2"] = control2;
        Array.ForEach(scene, item => item.SendMessage("Update"));
    }
    else if (line == "Paddle")
    {
        ball.SendMessage("OnCollisionEnter", new Collision { gameObject = scene[2] });
    }
    else if (line != "")
    {
        ball.SendMessage("OnTriggerEnter", new GameObject(line).AddComponent<Collider>());
    }
    Console.WriteLine($"ball {ball.transform.position} {ball.GetComponent<Rigidbody>().velocity} {ball.transform.localScale}"
        + $" paddles {scene[2].transform.position.y:F2} {scene[3].transform.position.y:F2}");
}

public partial class Program
{
    // SoundManager, Ball, then the Control1 and Control2 paddles.
    public static GameObject[] Scene()
    {
        GameObject[] scene = { new("SoundManager"), new("Ball"), new("Paddle"), new("Paddle") };
        scene[0].AddComponent<AudioSource>();
        scene[0].AddComponent<SoundManager>();
        scene[1].AddComponent<Rigidbody>();
        scene[1].AddComponent<Ball>();
        scene[2].AddComponent<paddle>().paddle1 = true;
        scene[3].AddComponent<paddle>();
        Array.ForEach(scene, item => item.SendMessage("Start"));
        return scene;
    }
}
