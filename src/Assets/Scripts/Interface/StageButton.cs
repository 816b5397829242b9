/*
 * Button for one stage on the stage picker. It is locked while the player's level is below the
 * stage's minimum, greyed out with a lock icon, and then clicks only play an error sound. Unlocked
 * clicks go to StagePickerScreen.PickStage, and SelectStage shows this stage's level list only
 * when its id is the selected one. The bronze, silver, gold and total counts are set from outside
 * and pushed to bound UI through property change notifications.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class StageButton : BindableModel, IPointerClickHandler
    {
        [SerializeField] private int _stageId;
        /// <summary>
        /// Compared with Inventory.LevelReadOnly: a minimum of 5 with player level 4 is locked, and
        /// level 5 unlocks it.
        /// </summary>
        [SerializeField] private int _minPlayerLevel;

        [SerializeField] private GameObject _levelsHolder;
        [SerializeField] private Image _selectedBack;
        [SerializeField] private Image _stageImage;
        [SerializeField] private GameObject _lock;


        /// <summary>
        /// Written only through the Bind_ setters so that every change raises
        /// OnBindablePropertyChanged.
        /// </summary>
        private int _bronzeLevels;
        private int _silverLevels;
        private int _goldLevels;
        private int _totalLevels;


        public int StageId
        {
            get { return _stageId; }
        }

        public GameObject LevelsHolder
        {
            get { return _levelsHolder; }
        }


        [BindableProperty]
        public int Bind_Bronze
        {
            get
            {
                return _bronzeLevels;
            }
            set
            {
                _bronzeLevels = value;
                // The name passed must match the property's name for bound UI to update.
                OnBindablePropertyChanged("Bind_Bronze", value);
            }
        }

        [BindableProperty]
        public int Bind_Silver
        {
            get
            {
                return _silverLevels;
            }
            set
            {
                _silverLevels = value;
                OnBindablePropertyChanged("Bind_Silver", value);
            }
        }

        [BindableProperty]
        public int Bind_Gold
        {
            get
            {
                return _goldLevels;
            }
            set
            {
                _goldLevels = value;
                OnBindablePropertyChanged("Bind_Gold", value);
            }
        }

        [BindableProperty]
        public int Bind_Total
        {
            get
            {
                return _totalLevels;
            }
            set
            {
                _totalLevels = value;
                OnBindablePropertyChanged("Bind_Total", value);
            }
        }

        /// <summary>
        /// Has no setter, so no change notification is raised for it.
        /// </summary>
        [BindableProperty]
        public int Bind_MinPlayerLevel
        {
            get
            {
                return _minPlayerLevel;
            }
        }


        public void Refresh()
        {
            if (_minPlayerLevel > GameConfig.Instance.Profile.Inventory.LevelReadOnly)
            {
                _stageImage.color = Color.gray;
                _lock.SetActive(true);
            }
            else
            {
                _stageImage.color = Color.white;
                _lock.SetActive(false);
            }
        }

        /// <summary>
        /// Every stage button gets the selected id, so exactly the matching one shows its levels
        /// and the selected background color.
        /// </summary>
        public void SelectStage(int stageId)
        {
            if (stageId == _stageId)
            {
                _levelsHolder.SetActive(true);
                _selectedBack.color = UisManager.Get<StagePickerScreen>().SceneButtonSelectedBackColor;
            }
            else
            {
                _levelsHolder.SetActive(false);
                _selectedBack.color = UisManager.Get<StagePickerScreen>().SceneButtonBackColor;
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // This is the same lock test as in Refresh, checked again at click time against the
            // current player level.
            if (_minPlayerLevel > GameConfig.Instance.Profile.Inventory.LevelReadOnly)
            {
                AudioManager.PlayButtonClickError();
                return;
            }

            UisManager.Get<StagePickerScreen>().PickStage(_stageId);
        }
    }
}
