using UnityEngine;

namespace CarParkingGame.Game.Scenes
{
    /// <summary>
    /// Scene manager.
    /// </summary>
    public abstract class AbstractSceneManager:MonoBehaviour
    {
    }
}
