/*
 * Displays one achievement row whose title and description keys are built from its id, and pushes
 * its progress and reward values to bound UI through OnBindablePropertyChanged. RefreshAchi
 * restyles the row once when progress reaches 100 and reveals the reward button if the reward is
 * still unclaimed. RewardButtonAction then credits the reward, reports it, marks it collected and
 * saves the profile.
 */
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Components;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
	public class AchievementItem : BindableModel
	{
		[SerializeField] private RectTransform _transform;
		[SerializeField] private GameObject _rewardButton;
		[SerializeField] private Image _background;
		[SerializeField] private Image _trophy;
		[SerializeField] private TextBinder _title;
		[SerializeField] private TextBinder _description;
		[SerializeField] private TextMeshProUGUI _percent;

		public string AchiId { get; private set; }
		public bool Completed { get; private set; }

		private decimal _bindProgress;
		[BindableProperty] public decimal Bind_Progress
		{
			get
			{
				return _bindProgress;
			}
			set
			{
				_bindProgress = value;
				OnBindablePropertyChanged("Bind_Progress", value);
			}
		}

		private int _bindReward;
		[BindableProperty] public int Bind_Reward
		{
			get
			{
				return _bindReward;
			}
			set
			{
				_bindReward = value;
				OnBindablePropertyChanged("Bind_Reward", value);
			}
		}

		public void Initialize(string achiId, RectTransform parent, int rewardValue)
		{
			AchiId = achiId;
			Bind_Reward = rewardValue;

			_title.SetTranslationCode("achi_" + achiId + "_t");
			_description.SetTranslationCode("achi_" + achiId + "_d");

			_title.enabled = true;
			_description.enabled = true;
			
			_transform.SetParent(parent);
			_transform.localPosition = Vector3.zero;
			_transform.localScale = Vector3.one;
			_rewardButton.SetActive(false);
		}
		
		public void RefreshAchi(decimal progress)
		{
			// Completed guards the restyle so it runs only once; progress must equal exactly 100,
			// and nothing here reverts a completed row's look.
			if(!Completed && progress == 100)
			{
				_trophy.sprite = InterfaceSettings.Instance.AchiTrophy;
				_background.color = InterfaceSettings.Instance.AchiBack;
				_title.GetComponent<TextMeshProUGUI>().color = InterfaceSettings.Instance.AchiTitle;
				_description.GetComponent<TextMeshProUGUI>().color = InterfaceSettings.Instance.AchiDescription;
				_percent.color = InterfaceSettings.Instance.AchiTitle;

				if(AchievementsManager.IsAchiRewardUnclaimed(AchiId))
				{
					_rewardButton.SetActive(true);
				}
				Completed = true;
			}
			Bind_Progress = progress;
		}

		/// <summary>
		/// Hides the button first so it cannot be clicked again while the reward is processed. The
		/// reward goes into the third UpdateInventory argument and CollectAchievement's second, and
		/// the profile is saved last so it includes the collected mark.
		/// </summary>
		public void RewardButtonAction()
		{
			_rewardButton.SetActive(false);
			GameConfig.Instance.UpdateInventory(0, 0, Bind_Reward, 0);
			Progress.ReportProgress(new CollectAchievement(0, Bind_Reward));
			AchievementsManager.CollectReward(AchiId);
			GameConfig.SaveProfile();
		}
	}
}
