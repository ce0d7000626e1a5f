/*
 * Button handlers that load scenes by build index (0 menu, 1 chess, 2 checkers) or open a website
 * in the browser.
 */
using UnityEngine;

[System.Serializable]
public class MenuController : MonoBehaviour
{
    public MenuController()
    {
    }

    public virtual void MainMenu()
    {
        Application.LoadLevel(0);
    }

    public virtual void Chess()
    {
        Application.LoadLevel(1);
    }

    public virtual void Checkers()
    {
        Application.LoadLevel(2);
    }

    public virtual void GoToY8()
    {
        Application.OpenURL("http://www.y8.com/");
    }

    public virtual void Main()
    {
    }
}
