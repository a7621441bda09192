using UnityEngine;

// The online battle's messages, on the net controller object beside its PhotonView: sends this side's
// and receives the other side's, handing them on to SceneController (handshake, roles) and the battle.
public class OSNetViewController : MonoBehaviour
{
    public static OSNetViewController Instance;

    // A handshake that came before the battle scene was ready for it.
    public bool HandshakeReceived;

    void Awake()
    {
        Instance = this;
    }

    // Whether a handshake came before the scene was ready; it is answered once.
    public bool CheckHandshake()
    {
        bool received = HandshakeReceived;
        HandshakeReceived = false;
        return received;
    }

    public void Send(string rpc, params object[] args)
    {
        GetComponent<PhotonView>().RPC(rpc, PhotonTargets.Others, args);
    }

    private static void Received(string rpc, params object[] args)
    {
        Debug.Log("Received " + rpc + "(" + string.Join(", ", args) + ")");
    }

    [PunRPC]
    public void OnHandshake()
    {
        Received("OnHandshake");
        if (SceneController.Instance)
            SceneController.Instance.OnHandshake();
        else
            HandshakeReceived = true;
    }

    [PunRPC]
    public void OnSceneRoles(int roleOnePlayerIndex, int roleTwoPlayerIndex)
    {
        Received("OnSceneRoles", roleOnePlayerIndex, roleTwoPlayerIndex);
        SceneController.Instance.OnSceneRoles(roleOnePlayerIndex, roleTwoPlayerIndex);
    }

    // The master's deal of a round: the board's atom IDs, then each player's hand ("" for none).
    [PunRPC]
    public void OnDeal(string[] atoms)
    {
        Received("OnDeal", string.Join(" ", atoms));
        ((MultiSlaveGameController)GameController.GCInstance).OnDeal(atoms);
    }

    [PunRPC]
    public void OnPick(bool hand, int index)
    {
        Received("OnPick", hand, index);
        GameController.GCInstance.OnPick(hand, index);
    }

    [PunRPC]
    public void OnPass(int player)
    {
        Received("OnPass", player);
        GameController.GCInstance.OnPassed(player);
    }

    // To the master, the other side's player drinks tea; from the master, the new hand.
    [PunRPC]
    public void OnTea(string[] hand)
    {
        Received("OnTea", string.Join(" ", hand));
        MultiSlaveGameController slave = GameController.GCInstance as MultiSlaveGameController;
        if (slave)
            slave.OnTea(hand);
        else
            GameController.GCInstance.OnTeaDrinking();
    }

    [PunRPC]
    public void OnFail(int player)
    {
        Received("OnFail", player);
        GameController.GCInstance.OnTimeOut(player);
    }
}
