using UnityEngine;

/////////////////////////////////
// OpenFeintManager            //
/////////////////////////////////
public class OpenFeintManager : MonoBehaviour {
	private static OpenFeintManager _instance;
	
	private bool _initialized = false;
	private bool _notificationsEnabled = false;
	
	public void InitializeOpenFeint()
	{
#if UNITY_IPHONE
        if (!_initialized)
		{
			OpenFeint.OpenFeint.Initialize("YOUR_OPENFEINT_PRODUCT_KEY",
                                  "YOUR_OPENFEINT_PRODUCT_SECRET",
                                  "Ninja_Eat_Sam",
				                  (OpenFeint.OpenFeint.NotificationPosition)OpenFeint.OpenFeint.OpenFeintNotificationPosition.OpenFeintNotificationTopLeft,
                                  new Color(1.0f, 0.0f, 0.0f, 1.0f));
			_initialized = true;
		}
#endif
	}
	
	public void ToggleNotifications(bool useNotifications)
	{
#if UNITY_IPHONE	
		if (!useNotifications && _notificationsEnabled)
		{
			OpenFeint.OpenFeint.TemporarilyDisableUserNotifications();
			_notificationsEnabled = false;
		} else {
			if (useNotifications && !_notificationsEnabled)
			{
				OpenFeint.OpenFeint.ReenableUserNotifications();
				_notificationsEnabled = true;
			}
		}
#endif	
	}
	
	public void LaunchDashboard()
	{
#if UNITY_IPHONE
        if (_initialized)
        {
            OpenFeint.OpenFeint.LaunchDashboard();
        }
#endif		
	}
	
	public void UnlockAchievement(string achievementId)
	{
#if UNITY_IPHONE	
		if (_initialized)
		{
			OpenFeint.OFAchievement achievement = new OpenFeint.OFAchievement(achievementId);
			achievement.PercentComplete = 100;
			OpenFeint.OpenFeint.UnlockAchievement(achievement);
		}
#endif
	}
	
	public void SubmitHighScore(int score, string boardId)
	{
#if UNITY_IPHONE	
		OpenFeint.OFHighScore highScore = new OpenFeint.OFHighScore(boardId, score);
		OpenFeint.OpenFeint.SubmitHighScore(highScore);
#endif
	}
	
	public void SubmitHighScore(int score, string displayedText, string boardId)
	{
#if UNITY_IPHONE	
		OpenFeint.OFHighScore highScore = new OpenFeint.OFHighScore(boardId, score, displayedText);
		OpenFeint.OpenFeint.SubmitHighScore(highScore);
#endif
	}
}
