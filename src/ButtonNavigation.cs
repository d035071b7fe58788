/*
 * Moves a menu cursor one slot per W or S press and, on Return, loads the scene or quits for the
 * selected slot; index and the cursor's position change together, so they stay in step.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ButtonNavigation : MonoBehaviour
{
    public int totalLevels = 6;
    public int index = 0;
    public float yOffset = 0.7f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The bound keeps index within 0 to totalLevels - 1; with the default of 6, that is 0 to
        // 5, matching the six Return cases.
        if (Input.GetKeyDown(KeyCode.S) && index < totalLevels - 1)
        {
            index += 1;
            Vector2 pos = transform.position;
            pos.y -= yOffset;
            transform.position = pos;
        }
        if (Input.GetKeyDown(KeyCode.W) && index > 0)
        {
            index -= 1;
            Vector2 pos = transform.position;
            pos.y += yOffset;
            transform.position = pos;
        }
        // An index with no matching case does nothing, which can happen if totalLevels is set
        // above 6.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            if (index == 0)
            {
                SceneManager.LoadScene("Arkanoid");
            }
            if (index == 1)
            {
                SceneManager.LoadScene("Pong");
            }
            if (index == 2)
            {
                SceneManager.LoadScene("Snake");
            }
            if (index == 3)
            {
                SceneManager.LoadScene("SpaceInvaders");
            }
            if (index == 4)
            {
                SceneManager.LoadScene("Credits");
            }
            if (index == 5)
            {
                Application.Quit();
            }
        }
    }
}
