// Stand-in for the FPS kit that holds the player and its guns: plain holders for the player's
// scripts, and guns that count the rounds fired since the last reload and print each call.
using UnityEngine;

public class playercontroller : MonoBehaviour
{
    public float MyTime;
    public bool PlayerInput_Val;
}

public class playerrotate : MonoBehaviour { }

public class camerarotate : MonoBehaviour { }

public class weaponselector : MonoBehaviour
{
    public Transform[] Weapons;
}

public abstract class FpsGun : MonoBehaviour
{
    public int roundsFired;

    public void fire()
    {
        roundsFired++;
        Engine.Print("fire: " + name);
    }

    public void reload()
    {
        Engine.Print("reload: " + name + " after " + roundsFired + " rounds");
        roundsFired = 0;
    }
}

public class genericShooter : FpsGun { }

public class shotgun : FpsGun { }

public class sniper : FpsGun { }

public class Thumper : FpsGun { }

public class minigun : FpsGun { }

public class slugger : FpsGun { }
