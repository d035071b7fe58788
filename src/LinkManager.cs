using UnityEngine;

public class LinkManager : MonoBehaviour
{

    public string Url;
    public void Open()
    {
        // Opens Url with the platform's default handler, usually the browser.
        Application.OpenURL(Url);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
