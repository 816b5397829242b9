/*
 * Applies a penalty the first time an object tagged "Player" collides with this cone; the _broken
 * flag then blocks any further penalty from the same cone.
 */
using CarParkingGame.Game.Stages;
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class ObstacleCone : MonoBehaviour
    {
        private bool _broken;

        private void OnCollisionEnter(Collision collision)
        {
            if (_broken) return;
            if (collision.gameObject.tag.Equals("Player"))
            {
                _broken = true;
                AbstractStageManager.Instance.PenaltyOnConeHit();
            }
        }
    }
}
