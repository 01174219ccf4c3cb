// Stand-in for the OpenFeint social SDK (sign-in, achievements, leaderboards), which is not
// rebuilt: each call prints what it was given and is kept in Calls for the tests to read.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OpenFeint
{
	public class OpenFeint
	{
		public enum NotificationPosition
		{
			TopLeft
		}

		public enum OpenFeintNotificationPosition
		{
			OpenFeintNotificationTopLeft
		}

		/// <summary>
		/// Only this stub has this list, and Engine.Reset does not clear it, so it keeps every call
		/// since the process started.
		/// </summary>
		public static readonly List<string> Calls = new List<string>();

		static void Record(string call)
		{
			Calls.Add(call);
			Console.WriteLine("[OpenFeint] " + call);
		}

		public static void Initialize(string productKey, string productSecret, string displayName, NotificationPosition position, Color color)
		{
			Record("Initialize(" + productKey + ", " + productSecret + ", " + displayName + ", " + position + ", " + color + ")");
		}

		public static void TemporarilyDisableUserNotifications()
		{
			Record("TemporarilyDisableUserNotifications()");
		}

		public static void ReenableUserNotifications()
		{
			Record("ReenableUserNotifications()");
		}

		public static void LaunchDashboard()
		{
			Record("LaunchDashboard()");
		}

		public static void UnlockAchievement(OFAchievement achievement)
		{
			Record("UnlockAchievement(" + achievement.Id + ", " + achievement.PercentComplete + "%)");
		}

		public static void SubmitHighScore(OFHighScore highScore)
		{
			Record("SubmitHighScore(board " + highScore.BoardId + ", score " + highScore.Score + ", text " + highScore.DisplayText + ")");
		}
	}

	public class OFAchievement
	{
		public readonly string Id;
		public double PercentComplete;

		public OFAchievement(string id)
		{
			Id = id;
		}
	}

	public class OFHighScore
	{
		public readonly string BoardId;
		public readonly long Score;
		public readonly string DisplayText;

		public OFHighScore(string boardId, long score) : this(boardId, score, null)
		{
		}

		public OFHighScore(string boardId, long score, string displayText)
		{
			BoardId = boardId;
			Score = score;
			DisplayText = displayText;
		}
	}
}
