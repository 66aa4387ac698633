// The host's part: builds scenes, plays a frame per typed line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// enemy and coin are templates that Instantiate copies. gate is one shared object that Build
    /// puts in every playing scene, and Play reports it only while it is still in Engine.objects.
    /// </summary>
    public static GameObject gate = new(), enemy = new(new Collider2D(), new Pew()), coin = new(new Collider2D(), new Pew(), new Destroyy()) { tag = "coin" };
    static Sprite ship = new(), shield = new();

    public static void Main()
    {
        Engine.Load(0);
        // Stops at the end of input, or once Application.Quit clears isPlaying.
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;)
            Console.WriteLine(Play(line));
    }

    public static GameObject[] Build(int index)
    {
        // Scene 0 is the menu alone. Every other index builds the same six-object playing scene.
        if (index == 0)
            return new[] { new GameObject(new MainMenu()) };
        var player = new GameObject(new SpriteRenderer { sprite = ship }, new Text(), new Collider2D(), new Move { sprite1 = ship, sprite2 = shield }) { tag = "Player", transform = { position = new(5, 0.5f, -1) } };
        player.transform.Rotate(90, 0, 0);
        return new[] { player, new(new Create { obj = enemy }), new(new Create { obj = coin }), gate, new(new buttons()),
            new(new Collider2D(), new GateOpen { gate = gate }) { transform = { position = new(0, 0.5f, 0) } } };
    }

    public static string Play(string line)
    {
        var words = line.Split();
        // Each typed word is sent as a message to every object, so "PlayGame" calls any PlayGame
        // method. The list is copied first so that those calls may add or remove objects.
        Engine.objects.ToList().ForEach(obj => Array.ForEach(words, button => obj.Send(button)));
        Engine.Frame(words);
        var player = GameObject.FindGameObjectWithTag("Player");
        return $"frame {Engine.frame} scene {Engine.level} money {Destroyy.money} objects {Engine.objects.Count}"
            + (player == null ? "" : $" player {player.transform.position.y:F2}" + (player.GetComponent<SpriteRenderer>().sprite == shield ? " shield" : ""))
            + (Engine.objects.Contains(gate) ? " gate" : "");
    }
}
