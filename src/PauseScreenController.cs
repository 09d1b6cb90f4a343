/*
 * On start, writes the reward for each place into the rank labels. Label i shows the reward for
 * place i + 1, so the first label holds first place's reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseScreenController : MonoBehaviour
{


        public  Text[] ranks;
        private RewardSystem rewardSystem;

        // Use this for initialization
        void Start ()
        {
                rewardSystem = FindObjectOfType<RewardSystem> ();
                showPositions ();
        }

        private void showPositions ()
        {
                for (int i = 0; i < ranks.Length; i++) {
                        ranks [i].text = rewardSystem.GetRewardForPlace (i + 1) + string.Empty;
                }
        }
}
