using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's static state, so they run one after another.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this empties the scene list before each test.
    /// Without it, Raycast would still find objects left over from earlier tests. Input and
    /// Application are not reset here.
    /// </summary>
    public JobTests() => GameObject.scene.Clear();

    /// <summary>
    /// With the default scale of 1, the piece's box spans 0.5 to 1.5 in y, which puts its top above
    /// the floor's top at 0.5.
    /// </summary>
    static Drag Piece(string tag, float x)
    {
        var piece = new GameObject { tag = tag };
        piece.transform.position = new Vector3(x, 1, 0);
        piece.AddComponent<Collider>();
        piece.AddComponent<Rigidbody>();
        piece.AddComponent<Renderer>().material = new Material { name = tag };
        var drag = piece.AddComponent<Drag>();
        drag.liftAmount = 2;
        drag.Start();
        return drag;
    }

    [Fact]
    public void DragCarriesOnlyThePieceUnderTheCursor()
    {
        new GameObject().AddComponent<Collider>().transform.localScale = new Vector3(8, 1, 8);
        Drag blue = Piece("Blue", 0), other = Piece("Blue", 2);
        var body = blue.GetComponent<Rigidbody>();
        void Frame(float x, float z, bool held, bool pressed, bool released)
        {
            Input.mousePosition = new Vector3(x, z, 0);
            (Input.held, Input.pressed, Input.released) = (held, pressed, released);
            blue.Update();
            other.Update();
        }

        // This press at (3, 3) lands only on the floor, so neither piece may pick up. The next
        // press at (0, 0) hits blue, whose box spans x -0.5 to 0.5; the other piece spans 1.5 to
        // 2.5 and is missed.
        Frame(3, 3, true, true, false);
        Frame(0, 0, true, true, false);
        Assert.Equal("Gray", blue.GetComponent<Renderer>().material.name);
        Frame(3, -2, true, false, false);
        // The expected y of 3 is the starting y of 1 plus the liftAmount of 2, while x and z
        // follow the cursor to (3, -2).
        Assert.Equal(new Vector3(3, 3, -2), blue.transform.position);
        Assert.Equal((false, RigidbodyConstraints.FreezePositionY), (body.useGravity, body.constraints));
        Frame(3, -2, false, false, true);
        Assert.Equal((true, RigidbodyConstraints.None), (body.useGravity, body.constraints));
        Assert.Equal("Blue", blue.GetComponent<Renderer>().material.name);
        // The other piece, never under a press, stays where it was built.
        Assert.Equal(new Vector3(2, 1, 0), other.transform.position);
    }

    [Fact]
    public void EachKingRowCrownsOnlyItsOwnSide()
    {
        Collider Row(string tag) => new GameObject { tag = tag }.AddComponent<Collider>();
        var blue = new GameObject().AddComponent<KingMeBlue>();
        var red = new GameObject().AddComponent<KingMeRed>();

        // Each script first meets the opposite side's row, and its scale must stay 1.
        blue.OnTriggerEnter(Row("Selectable2"));
        red.OnTriggerEnter(Row("Selectable1"));
        Assert.Equal((1f, 1f), (blue.transform.localScale.x, red.transform.localScale.x));
        blue.OnTriggerEnter(Row("Selectable1"));
        red.OnTriggerEnter(Row("Selectable2"));
        // Only x and z shrink to 0.75; y keeps 1.
        Assert.Equal(new Vector3(0.75f, 1, 0.75f), blue.transform.localScale);
        Assert.Equal(new Vector3(0.75f, 1, 0.75f), red.transform.localScale);
    }

    [Fact]
    public void MenuLoadsScenesAndOpensThePortal()
    {
        var menu = new GameObject().AddComponent<MenuController>();
        menu.Chess();
        Assert.Equal(1, Application.loadedLevel);
        menu.Checkers();
        Assert.Equal(2, Application.loadedLevel);
        menu.MainMenu();
        Assert.Equal(0, Application.loadedLevel);
        menu.GoToY8();
        Assert.Equal("http://www.y8.com/", Application.openedURL);
    }
}
