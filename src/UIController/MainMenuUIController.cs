/*
 * Holds inspector-assigned references to garage texts and buttons; its Start and Update are empty,
 * so it does nothing on its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIController
{
    public class MainMenuUIController : MonoBehaviour
    {

        /// <summary>
        /// Nothing in this class reads or writes these fields.
        /// </summary>
        public Text AccelerationText;
        public Text TopSpeedText;
        public Text ControlText;
        public Text CoinsText;
        public Text LevelOfUpgradeText;
        public Text LockedText;
        public Text PriceText;

        public Button BuyBtn;
        public Button UpgradeBtn;

        public Button NextCarBtn;
        public Button PrevCarBtn;

        public Button SettingsBtn;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
