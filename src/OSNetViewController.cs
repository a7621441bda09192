using UnityEngine;

// The online battle's messages, on the net controller object beside its PhotonView.
public class OSNetViewController : MonoBehaviour
{
    public static OSNetViewController Instance;

    // A handshake that came before the battle scene was ready for it.
    public bool HandshakeReceived;

    void Awake()
    {
        Instance = this;
    }

    public bool CheckHandshake()
    {
        return HandshakeReceived;
    }
}
