using UnityEngine;

/// <summary>
/// Base for the handlers that Mobility builds by type name. EventManager looks up these public
/// methods by name and invokes them with the Mobility, and each one does nothing here.
/// </summary>
public abstract class MobilityEventHandler : EventHandler
{
    public void OnDeath(Mobility mobility)
    {

    }

    public void OnJump(Mobility mobility)
    {

    }

    public void OnMoveLeft(Mobility mobility)
    {

    }

    public void OnMoveRight(Mobility mobility)
    {

    }

    public void OnUpdate(Mobility mobility)
    {

    }

    public void OnStay(Mobility mobility)
    {

    }

    public void OnRespawn(Mobility mobility)
    {

    }

}
