using UnityEngine;

public class PlayerData : MonoBehaviour
{
    public static PlayerData Instance;
    public string email = string.Empty;
    public string playerName = string.Empty;
    /// <summary>
    /// Filled with the PlayFab ID after login and from account info.
    /// </summary>
    public string playerId;
    public string fbId;

    public int curr1;
    public int curr2;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
