// Does the engine's part: lays a scene out, feeds the scripts frames, mouse input and contacts.
using System;
using System.Linq;
using UnityEngine;

// Builds a tagged object with a collider, centred at half its height so its bottom rests on y 0.
// The stub raycast reads the same position ± localScale / 2 box, so a 0.5 cube's top sits at 0.5,
// above the flat board's top at 0.
Collider Box(string tag, float x, float z, Vector3 scale)
{
    var box = new GameObject { tag = tag };
    box.transform.position = new Vector3(x, scale.y / 2, z);
    box.transform.localScale = scale;
    return box.AddComponent<Collider>();
}

// Squares lie at whole x and z from 0 to 7.
Box("Board", 3.5f, 3.5f, new Vector3(8, 0, 8));
// Two 8-wide strips, one along z 7 and one along z 0, which Move treats as the rows a piece can
// touch.
Collider[] rows = { Box("Selectable1", 3.5f, 7, new Vector3(8, 0, 1)), Box("Selectable2", 3.5f, 0, new Vector3(8, 0, 1)) };
var blue = Box("Blue", 1, 6, new Vector3(0.5f, 0.5f, 0.5f)).gameObject;
var red = Box("Red", 6, 1, new Vector3(0.5f, 0.5f, 0.5f)).gameObject;
blue.AddComponent<KingMeBlue>().Start();
red.AddComponent<KingMeRed>().Start();
// Each piece's Renderer starts with a material named after its tag, which shows in the printout
// whether the drag has swapped it.
var drags = new[] { blue, red }.Select(piece =>
{
    piece.AddComponent<Rigidbody>();
    piece.AddComponent<Renderer>().material = new Material { name = piece.tag };
    var drag = piece.AddComponent<Drag>();
    drag.liftAmount = 0.5f;
    drag.Start();
    return drag;
}).ToArray();

void Frame(string step, GameObject piece, float x, float z, bool held, bool pressed, bool released)
{
    Input.mousePosition = new Vector3(x, z, 0);
    (Input.held, Input.pressed, Input.released) = (held, pressed, released);
    // Every Drag sees every frame, not just the moved piece, so each script must tell from the
    // press itself whether it was picked.
    foreach (var drag in drags) drag.Update();
    Console.WriteLine($"{piece.tag} {step}: at {piece.transform.position}, material {piece.GetComponent<Renderer>().material.name}, gravity {piece.GetComponent<Rigidbody>().useGravity}");
}

void Move(GameObject piece, float x, float z)
{
    var from = piece.transform.position;
    // The press lands on the piece's own x and z, because the stub camera maps pixel (x, y) to
    // world (x, z). Blue at (1, 6) gives a ray at (1, 6), whose highest box is blue (top 0.5), not
    // the board (top 0).
    Frame("pressed", piece, from.x, from.z, true, true, false);
    Frame("carried", piece, x, z, true, false, false);
    Frame("released", piece, x, z, false, false, true);
    // Contact is faked: a row counts when the piece's z is within 0.5 of the row's. Blue ending at
    // z 7 meets Selectable1, and red ending at z 0 meets Selectable2.
    foreach (var row in rows)
        if (Math.Abs(piece.transform.position.z - row.transform.position.z) < 0.5f)
        {
            // Only the crowning script the piece carries gets called; the other lookup gives null.
            piece.GetComponent<KingMeBlue>()?.OnTriggerEnter(row);
            piece.GetComponent<KingMeRed>()?.OnTriggerEnter(row);
            Console.WriteLine($"{piece.tag} on {row.tag}: scale {piece.transform.localScale}");
        }
}

Move(blue, 0, 7);
Move(red, 7, 0);

var menu = new GameObject().AddComponent<MenuController>();
foreach (var button in new Action[] { menu.MainMenu, menu.Chess, menu.Checkers, menu.GoToY8 })
{
    button();
    Console.WriteLine($"{button.Method.Name}: scene {Application.loadedLevel}, opened {Application.openedURL}");
}
